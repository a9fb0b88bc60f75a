using System;
using System.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views
{
    /// <summary>
    /// Nom affiché d'une propriété, lu dans les ressources de l'application
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="cleRessource">Clé de la ressource du nom affiché</param>
        public LocalizedDisplayNameAttribute(string cleRessource)
            : base(cleRessource)
        {
            CleRessource = cleRessource;
        }

        /// <summary>
        /// Clé de la ressource du nom affiché
        /// </summary>
        public string CleRessource { get; private set; }

        /// <summary>
        /// Nom affiché : texte de la ressource (la clé si la ressource n'existe pas)
        /// </summary>
        public override string DisplayName
        {
            get { return Lanlavik.ApplicationResources.Instance.GetString(CleRessource); }
        }
    }
}
