using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Lanlavik.Deployment
{
    /// <summary>
    /// Description d'une installation ou d'un paquet, telle que l'échange le contrat V1 du service de mise à jour.
    /// </summary>
    [Serializable]
    public class SetupDescriptionV1
    {
        public SetupDescriptionV1()
        {
            OSVersions = new Collection<string>();
            PackagesDescriptions = new Collection<SetupDescriptionV1>();
            Properties = new Dictionary<string, string>();
        }

        /// <summary>
        /// Identifiant de l'installation ; vide pour un regroupement de paquets.
        /// </summary>
        public Guid Id { get; set; }

        public string Title { get; set; }

        public string Information { get; set; }

        /// <summary>
        /// Nom de l'application concernée.
        /// </summary>
        public string ApplictionName { get; set; }

        public string Version { get; set; }

        public string VersionMin { get; set; }

        public string VersionMax { get; set; }

        /// <summary>
        /// Type de paquet (valeur de <see cref="Lanlavik.Data.Deployment.SetupPackageType"/>).
        /// </summary>
        public int PackageDataType { get; set; }

        public bool FullSetup { get; set; }

        /// <summary>
        /// Plate-forme visée (valeur de <see cref="Lanlavik.Platform.OSPlatformEnum"/>).
        /// </summary>
        public int Platform { get; set; }

        /// <summary>
        /// Niveau de mise à jour (valeur de <see cref="Lanlavik.Data.Deployment.SetupUpdateLevel"/>).
        /// </summary>
        public int UpdateType { get; set; }

        public bool IsGenerated { get; set; }

        public DateTime ValidityMinDate { get; set; }

        public DateTime ValidityMaxDate { get; set; }

        public Collection<string> OSVersions { get; set; }

        public Collection<SetupDescriptionV1> PackagesDescriptions { get; set; }

        public Dictionary<string, string> Properties { get; set; }

        /// <summary>
        /// Emplacement du fichier d'installation, sous la forme "Protocole:Adresse".
        /// </summary>
        public string FileLocationServiceDeployment { get; set; }
    }
}
