using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Indique si une propriété de vue se propose comme critère de recherche.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class CriterionVisibleAttribute : Attribute
    {
        /// <summary>
        /// La propriété se propose comme critère
        /// </summary>
        public bool Showable { get; set; } = true;
    }
}
