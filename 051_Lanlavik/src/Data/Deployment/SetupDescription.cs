using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lanlavik.Platform;

namespace Lanlavik.Data.Deployment
{
    /// <summary>
    /// Description d'un package d'installation : son application, sa version, les systèmes, versions et dates où
    /// il s'applique, et les packages qu'il contient.
    /// </summary>
    [Serializable]
    public class SetupDescription
    {
        public SetupDescription()
        {
            OSVersions = new Collection<string>();
            PackagesDescriptions = new List<SetupDescription>();
            Properties = new Dictionary<string, string>();
        }

        public Guid? Id { get; set; }

        public string Title { get; set; }

        public string Information { get; set; }

        public string ApplicationName { get; set; }

        public string Version { get; set; }

        public SetupPackageType PackageDataType { get; set; }

        /// <summary>
        /// Vrai pour une installation complète, faux pour une mise à jour.
        /// </summary>
        public bool FullSetup { get; set; }

        public OSPlatformEnum Platform { get; set; }

        public SetupUpdateLevel UpdateType { get; set; }

        /// <summary>
        /// Vrai pour un package produit par le poste lui-même.
        /// </summary>
        public bool IsGenerated { get; set; }

        /// <summary>
        /// Systèmes où le package s'applique ; vide pour tous.
        /// </summary>
        public Collection<string> OSVersions { get; set; }

        /// <summary>
        /// Plus petite version de l'application à laquelle le package s'applique, vide pour toutes.
        /// </summary>
        public string VersionMin { get; set; }

        /// <summary>
        /// Plus grande version de l'application à laquelle le package s'applique, vide pour toutes.
        /// </summary>
        public string VersionMax { get; set; }

        /// <summary>
        /// Première date de validité, la valeur par défaut pour aucune.
        /// </summary>
        public DateTime ValidityMinDate { get; set; }

        /// <summary>
        /// Dernière date de validité, la valeur par défaut pour aucune.
        /// </summary>
        public DateTime ValidityMaxDate { get; set; }

        /// <summary>
        /// Packages contenus.
        /// </summary>
        public List<SetupDescription> PackagesDescriptions { get; set; }

        public Dictionary<string, string> Properties { get; set; }
    }
}
