namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Destination choisie par l'utilisateur pour une sauvegarde, en plus de son emplacement.
    /// </summary>
    public enum BackupUserDestination
    {
        /// <summary>
        /// Aucune destination utilisateur.
        /// </summary>
        None
    }
}
