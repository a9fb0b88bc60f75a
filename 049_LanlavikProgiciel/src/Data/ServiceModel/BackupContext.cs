using System;
using Lanlavik.Progiciel.Data.Backup;
using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.Progiciel.Data.ServiceModel
{
    /// <summary>
    /// Contexte d'une sauvegarde ou d'une restauration : le domaine concerné et, pour une restauration,
    /// la condition que doit remplir une sauvegarde pour être proposée.
    /// </summary>
    public class BackupContext
    {
        /// <summary>
        /// Domaine sauvegardé ou restauré.
        /// </summary>
        public DomainFilter DomainFilter { get; set; }

        /// <summary>
        /// Condition qu'une sauvegarde doit remplir pour être restaurée ; null pour toutes.
        /// </summary>
        public Predicate<BackupDescription> RestoreBackupPredicate { get; set; }
    }
}
