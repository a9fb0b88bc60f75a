using System;
using System.Collections.Generic;

namespace Lanlavik.Deployment
{
    /// <summary>
    /// Réglages du service de mise à jour pour une application installée (contrat V1) : planification,
    /// identité du client et du modèle, révisions installées, applications liées.
    /// </summary>
    [Serializable]
    public class ApplicationUpdaterSettingsV1
    {
        public ApplicationUpdaterSettingsV1(string applicationName, string applicationPath)
        {
            ApplicationName = applicationName;
            ApplicationPath = applicationPath;
            PlanningSettings = new UpdaterPlanningSettingsV1();
            ClientIds = new List<string>();
            ModelIds = new List<string>();
            LinkedApplications = new Dictionary<string, string>();
            NotifyAddresses = new List<string>();
        }

        public string ApplicationName { get; set; }

        public string ApplicationPath { get; set; }

        /// <summary>
        /// Planification des recherches, téléchargements et installations.
        /// </summary>
        public UpdaterPlanningSettingsV1 PlanningSettings { get; set; }

        /// <summary>
        /// Les mises à jour recommandées sont installées.
        /// </summary>
        public bool RecommendedUpdates { get; set; }

        /// <summary>
        /// Nom du programme de l'application (sans extension).
        /// </summary>
        public string BinaryName { get; set; }

        public bool DownloadEnabled { get; set; }

        /// <summary>
        /// Mode d'identification (valeur de IdentificationKind).
        /// </summary>
        public int IdentificationKind { get; set; }

        public Version CurrentVersion { get; set; }

        public Version FrameworkVersion { get; set; }

        /// <summary>
        /// Serveur de téléchargement ("Centralized" pour le serveur centralisé).
        /// </summary>
        public string DownloadServer { get; set; }

        public bool IsUsingCentralizedServer { get; set; }

        public int ClientLayerRevision { get; set; }

        public int ServiceLayerRevision { get; set; }

        /// <summary>
        /// L'application est hébergée (FAH).
        /// </summary>
        public bool IsFah { get; set; }

        public List<string> ClientIds { get; set; }

        public List<string> ModelIds { get; set; }

        /// <summary>
        /// Applications liées : nom et chemin.
        /// </summary>
        public Dictionary<string, string> LinkedApplications { get; set; }

        /// <summary>
        /// Adresses à prévenir des mises à jour.
        /// </summary>
        public List<string> NotifyAddresses { get; set; }
    }
}
