namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Sorte d'emplacement d'une sauvegarde.
    /// </summary>
    public enum BackupLocationKind
    {
        /// <summary>
        /// Dossier local du poste.
        /// </summary>
        Local,

        /// <summary>
        /// Emplacement Edid.
        /// </summary>
        Edid,

        /// <summary>
        /// Serveur FTP.
        /// </summary>
        Ftp,

        /// <summary>
        /// Emplacement web.
        /// </summary>
        WebLocation,

        /// <summary>
        /// Serveur de l'application (configuration réseau).
        /// </summary>
        Server
    }
}
