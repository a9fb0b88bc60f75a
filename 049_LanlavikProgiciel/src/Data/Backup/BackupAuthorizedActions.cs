using System;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Actions de sauvegarde autorisées par les réglages d'un domaine (combinables).
    /// </summary>
    [Flags]
    public enum BackupAuthorizedActions
    {
        /// <summary>
        /// Sauvegarde à la fermeture du domaine.
        /// </summary>
        BackupEndDomain = 1
    }
}
