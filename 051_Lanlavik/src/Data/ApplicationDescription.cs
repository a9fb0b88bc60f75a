using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Description d'une application installée : son nom, son emplacement, sa version et les versions de base
    /// qu'elle accepte.
    /// </summary>
    [Serializable]
    public class ApplicationDescription
    {
        public string ApplicationName { get; set; }

        /// <summary>
        /// Radical de l'application.
        /// </summary>
        public string ApplicationRadical { get; set; }

        /// <summary>
        /// Répertoire de l'application.
        /// </summary>
        public string ApplicationPath { get; set; }

        /// <summary>
        /// Version de l'application.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Version de la base de données courante.
        /// </summary>
        public string CurrentBaseVersion { get; set; }

        /// <summary>
        /// Plus petite version de base acceptée.
        /// </summary>
        public string VersionBaseMin { get; set; }

        /// <summary>
        /// Plus grande version de base acceptée.
        /// </summary>
        public string VersionBaseMax { get; set; }

        /// <summary>
        /// Date d'expiration de l'application : elle ne démarre plus après cette date.
        /// </summary>
        public DateTime ExpiryDate { get; set; }

        /// <summary>
        /// Plus petite version de l'application que l'activation accepte.
        /// </summary>
        public Version ActivationMinVersion { get; set; }

        /// <summary>
        /// Nom de l'application d'installation complète.
        /// </summary>
        public string SetupApplicationName { get; set; }

        /// <summary>
        /// Nom de l'application des patchs.
        /// </summary>
        public string PatchApplicationName { get; set; }

        /// <summary>
        /// Culture de l'installation.
        /// </summary>
        public string SetupCulture { get; set; }

        /// <summary>
        /// Indique si l'application est hébergée.
        /// </summary>
        public bool IsHosted { get; set; }
    }
}
