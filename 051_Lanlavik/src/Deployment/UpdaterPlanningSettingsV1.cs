using System;

namespace Lanlavik.Deployment
{
    /// <summary>
    /// Planification du service de mise à jour pour une application (contrat V1).
    /// </summary>
    [Serializable]
    public class UpdaterPlanningSettingsV1
    {
        /// <summary>
        /// Délai, en secondes, avant la première recherche de mises à jour.
        /// </summary>
        public int DelayBeforeFirstUpdates { get; set; }

        /// <summary>
        /// Période, en secondes, entre deux recherches.
        /// </summary>
        public int UpdatePeriodicity { get; set; }

        /// <summary>
        /// Heure des téléchargements, en minutes depuis minuit.
        /// </summary>
        public int DownloadScheduledTime { get; set; }

        /// <summary>
        /// Heure des mises à jour de paramètres, en minutes depuis minuit.
        /// </summary>
        public int ParamUpdateScheduledTime { get; set; }

        /// <summary>
        /// Heure des correctifs, en minutes depuis minuit.
        /// </summary>
        public int PatchUpdateScheduledTime { get; set; }
    }
}
