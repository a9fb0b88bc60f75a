namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Origine d'une sauvegarde ou d'une restauration.
    /// </summary>
    public enum BackupTriggerType
    {
        /// <summary>
        /// Demandée par l'utilisateur.
        /// </summary>
        User,

        /// <summary>
        /// Au démarrage de l'application.
        /// </summary>
        ApplicationStart,

        /// <summary>
        /// À la fermeture de l'application.
        /// </summary>
        ApplicationExit,

        /// <summary>
        /// Par un traitement en arrière-plan.
        /// </summary>
        BackgroundProcess,

        /// <summary>
        /// Manuelle, en ligne de commande.
        /// </summary>
        Manual,

        /// <summary>
        /// Manuelle, depuis le logiciel.
        /// </summary>
        ManualSoftware
    }
}
