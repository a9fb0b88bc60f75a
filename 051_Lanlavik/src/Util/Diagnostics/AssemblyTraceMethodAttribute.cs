using System;

namespace Lanlavik.Util.Diagnostics
{
    /// <summary>
    /// Marque une méthode de service dont les appels sont tracés au niveau indiqué.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = false)]
    public sealed class AssemblyTraceMethodAttribute : Attribute
    {
        /// <param name="traceLevel">Niveau de trace (valeur d'énumération de l'application).</param>
        public AssemblyTraceMethodAttribute(object traceLevel)
        {
            TraceLevel = traceLevel;
        }

        /// <summary>
        /// Niveau de trace des appels.
        /// </summary>
        public object TraceLevel { get; private set; }
    }
}
