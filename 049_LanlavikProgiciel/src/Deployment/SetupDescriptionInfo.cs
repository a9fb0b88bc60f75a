using System.Collections.Generic;
using Lanlavik.Data.Deployment;

namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Installation (ou groupe de paquets) proposée par le déploiement : sa description, l'emplacement
    /// de son fichier et, une fois obtenue, l'exécutable qui l'installe avec ses options.
    /// </summary>
    public class SetupDescriptionInfo
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SetupDescriptionInfo"/>.
        /// </summary>
        public SetupDescriptionInfo()
        {
            PackagesDescriptions = new List<SetupDescriptionInfo>();
        }

        /// <summary>
        /// Description de l'installation ; null quand aucune n'est retenue.
        /// </summary>
        public SetupDescription Description { get; set; }

        /// <summary>
        /// Emplacement du fichier de l'installation.
        /// </summary>
        public SetupFileLocation FileLocationInfo { get; set; }

        /// <summary>
        /// Paquets regroupés par cette installation.
        /// </summary>
        public List<SetupDescriptionInfo> PackagesDescriptions { get; private set; }

        /// <summary>
        /// Chemin de l'exécutable de l'installation, une fois celle-ci obtenue et dépaquetée.
        /// </summary>
        public string ExecutablePath { get; set; }

        /// <summary>
        /// Options de la ligne de commande de l'exécutable.
        /// </summary>
        public string Options { get; set; }

        /// <summary>
        /// Indique si l'installation porte des correctifs (paquet de type <see cref="SetupPackageType.PATCH"/>).
        /// </summary>
        public bool IsPatchCarrier
        {
            get { return Description != null && Description.PackageDataType == SetupPackageType.PATCH; }
        }
    }
}
