/*
 * Marker attribute that can only be placed on methods. It holds no data, so only its presence
 * carries meaning.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class DynatraceAttribute : Attribute
    {
        /// <summary>
        /// Constructor of DynatraceAttribute
        /// </summary>
        public DynatraceAttribute() : base()
        {
        }
    }
}
