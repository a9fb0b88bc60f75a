using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Désigne le rôle d'une propriété de vue auprès des autres propriétés (format d'affichage, ...).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class PropertyAliasAttribute : Attribute
    {
        /// <summary>
        /// Initialise l'attribut.
        /// </summary>
        /// <param name="kind">Rôle de la propriété</param>
        public PropertyAliasAttribute(PropertyAliasKind kind)
        {
            this.Kind = kind;
        }

        /// <summary>
        /// Rôle de la propriété
        /// </summary>
        public PropertyAliasKind Kind { get; private set; }
    }
}
