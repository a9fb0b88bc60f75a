namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Suivi d'une sauvegarde ou d'une restauration.
    /// </summary>
    public enum BackupMonitoringType
    {
        /// <summary>
        /// Suivi non précisé : sans affichage.
        /// </summary>
        Unknow,

        /// <summary>
        /// Sans affichage.
        /// </summary>
        WithoutDisplay,

        /// <summary>
        /// Suivi dans la console.
        /// </summary>
        Console,

        /// <summary>
        /// Suivi de la sauvegarde.
        /// </summary>
        Backup
    }
}
