using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Désigne la ressource du texte (libellé) d'une propriété de vue.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class ResourceTextFormatAttribute : Attribute
    {
        /// <summary>
        /// Initialise l'attribut.
        /// </summary>
        /// <param name="resourceFile">Fichier de ressources</param>
        /// <param name="resourceReference">Clé de la ressource dans ce fichier</param>
        public ResourceTextFormatAttribute(string resourceFile, string resourceReference)
        {
            this.ResourceFile = resourceFile;
            this.ResourceReference = resourceReference;
        }

        /// <summary>
        /// Fichier de ressources
        /// </summary>
        public string ResourceFile { get; private set; }

        /// <summary>
        /// Clé de la ressource
        /// </summary>
        public string ResourceReference { get; private set; }
    }
}
