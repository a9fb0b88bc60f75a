using System;

namespace Lanlavik.Data.Deployment
{
    /// <summary>
    /// Ce que l'extracteur natif d'un package exécute une fois le package extrait.
    /// </summary>
    [Serializable]
    public class PackageExecutionInfos
    {
        /// <summary>
        /// Description de l'application installée.
        /// </summary>
        public string ApplicationDescription { get; set; }

        /// <summary>
        /// Commande lancée après l'extraction.
        /// </summary>
        public string CommandLine { get; set; }

        /// <summary>
        /// Version du package.
        /// </summary>
        public string Version { get; set; }
    }
}
