using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Décrit la colonne de grille d'une propriété de vue.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class GridColumnDescriptorAttribute : Attribute
    {
        /// <summary>
        /// Largeur de la colonne
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// La colonne peut être triée
        /// </summary>
        public bool Sortable { get; set; } = true;
    }
}
