namespace Lanlavik.Progiciel.Backup
{
    using Lanlavik.Data;
    using Lanlavik.Data.Backup;
    using Lanlavik.Rights;

    /// <summary>
    /// Contrat pour les contrôleurs backup/restore.
    /// </summary>
    public interface IBackupController
    {
        /// <summary>
        /// Gets le moniteur de la sauvegarde.
        /// </summary>
        IBackupProcessMonitor ProcessMonitor
        {
            // Lets callers follow the progress of a running backup or restore.
            get;
        }

        /// <summary>
        /// Methode de génération de sauvegarde.
        /// </summary>
        /// <param name="args">Args de génération.</param>
        /// <returns>Indicateur de réussite.</returns>
        BusinessResult<bool> GenerateArgs(GenerateArgs args);

        /// <summary>
        /// Methode de restoration de Backup.
        /// </summary>
        /// <param name="args">Args de restoration.</param>
        /// <returns>Indicateur de réussite.</returns>
        BusinessResult<bool> RestoreArgs(RestoreArgs args);

        /// <summary>
        /// Affichage de la page de paramétrage de la sauvegarde.
        /// </summary>
        /// <param name="rights">Droit sur le Backup.</param>
        /// <returns>Resultat de validation.</returns>
        BusinessResult ManageBackupSettings(RightType rights);

        /// <summary>
        /// Lance une exception résultant de la validation métier.
        /// </summary>
        /// <param name="br">Résultat de validation métier.</param>
        void ThrowBusinessResult(BusinessResult br);
    }
}
