namespace Lanlavik.Progiciel.Data.ServiceModel
{
    /// <summary>
    /// Contenu d'une sauvegarde.
    /// </summary>
    public enum BackupContentType
    {
        /// <summary>
        /// Sauvegarde des données du domaine.
        /// </summary>
        Backup
    }
}
