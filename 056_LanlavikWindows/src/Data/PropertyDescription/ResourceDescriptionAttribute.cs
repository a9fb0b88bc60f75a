using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Décrit la ressource d'une propriété de vue, ou indique qu'elle ne s'affiche pas.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class ResourceDescriptionAttribute : Attribute
    {
        /// <summary>
        /// Nom de la propriété décrite
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Nature de la ressource
        /// </summary>
        public ResourceKinds ResourceKind { get; set; }

        /// <summary>
        /// Fichier de ressources
        /// </summary>
        public string ResourceFile { get; set; }

        /// <summary>
        /// Clé de la ressource
        /// </summary>
        public string ResourceReference { get; set; }

        /// <summary>
        /// La propriété peut être affichée
        /// </summary>
        public bool CanDisplay { get; set; } = true;
    }
}
