namespace Lanlavik.Progiciel.Backup
{
    using Lanlavik.Rights;

    /// <summary>
    /// Fonctions soumises à droits des sauvegardes ; sans droit accordé par l'application, elles sont refusées.
    /// </summary>
    public static class BackupFunctions
    {
        /// <summary>
        /// Accès aux sauvegardes.
        /// </summary>
        public static readonly Function BackupFunction = new Function { Id = "Backup", RightType = RightType.None };

        /// <summary>
        /// Génération d'une sauvegarde.
        /// </summary>
        public static readonly Function RightGenerateBackupFunction = new Function { Id = "Backup.Generate", RightType = RightType.None };

        /// <summary>
        /// Génération d'une sauvegarde vers l'extranet.
        /// </summary>
        public static readonly Function RightGenerateBackupToExtranetFunction = new Function { Id = "Backup.GenerateToExtranet", RightType = RightType.None };

        /// <summary>
        /// Réglages des sauvegardes.
        /// </summary>
        public static readonly Function RightManageBackupSettingsFunction = new Function { Id = "Backup.ManageSettings", RightType = RightType.None };

        /// <summary>
        /// Restauration d'une sauvegarde dans le domaine courant.
        /// </summary>
        public static readonly Function RightRestoreBackupFuntion = new Function { Id = "Backup.Restore", RightType = RightType.None };

        /// <summary>
        /// Restauration d'une sauvegarde dans un nouveau domaine.
        /// </summary>
        public static readonly Function RightRestoreBackupNewDomainFunction = new Function { Id = "Backup.RestoreNewDomain", RightType = RightType.None };
    }
}
