using System;
using System.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views
{
    /// <summary>
    /// Description d'une propriété, lue dans les ressources de l'application
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="cleRessource">Clé de la ressource de la description</param>
        public LocalizedDescriptionAttribute(string cleRessource)
            : base(cleRessource)
        {
            CleRessource = cleRessource;
        }

        /// <summary>
        /// Clé de la ressource de la description
        /// </summary>
        public string CleRessource { get; private set; }

        /// <summary>
        /// Description : texte de la ressource (la clé si la ressource n'existe pas)
        /// </summary>
        public override string Description
        {
            get { return Lanlavik.ApplicationResources.Instance.GetString(CleRessource); }
        }
    }
}
