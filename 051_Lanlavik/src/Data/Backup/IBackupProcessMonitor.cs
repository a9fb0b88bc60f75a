using System;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Suivi d'un traitement de sauvegarde ou de restauration.
    /// </summary>
    public interface IBackupProcessMonitor
    {
        /// <summary>
        /// Levé avant le démarrage du traitement.
        /// </summary>
        event EventHandler Starting;

        /// <summary>
        /// Démarre le suivi du traitement <paramref name="label"/>.
        /// </summary>
        void Start(string label);

        /// <summary>
        /// Signale l'état <paramref name="message"/> du traitement.
        /// </summary>
        void Progress(string message);

        /// <summary>
        /// Termine le suivi avec le résultat <paramref name="result"/>.
        /// </summary>
        void End(BusinessResult result);
    }
}
