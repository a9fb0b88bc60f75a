using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.Package;
using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Filtre des sauvegardes d'un domaine : l'application, le client et le domaine doivent être les siens, la base et
    /// le serveur SQL de la sauvegarde pas plus récents que les siens ; un autre jeu de données ne donne qu'un avertissement.
    /// </summary>
    [DataContract]
    public class BackupFilter : PackageFilter
    {
        /// <summary>
        /// Domaine dont les sauvegardes passent le filtre.
        /// </summary>
        [DataMember]
        public DomainFilter DomainFilter { get; set; }

        /// <summary>
        /// Condition supplémentaire posée par l'application sur les sauvegardes à restaurer.
        /// </summary>
        [IgnoreDataMember]
        public Predicate<BackupDescription> RestoreBackupPredicate { get; set; }

        /// <summary>
        /// Contrôle une description de paquet : seule une sauvegarde peut passer.
        /// </summary>
        public override BusinessResult PassFilter(ContainerRootDescription description)
        {
            BackupDescription backupDescription = description as BackupDescription;
            if (backupDescription == null)
            {
                return base.PassFilter(null);
            }

            return PassFilter(backupDescription);
        }

        /// <summary>
        /// Contrôle la sauvegarde <paramref name="description"/>.
        /// </summary>
        public BusinessResult PassFilter(BackupDescription description)
        {
            BusinessResult result = base.PassFilter(description);
            if (!result.IsSuccess || DomainFilter == null)
            {
                return result;
            }

            if (description.RadicalApplication != DomainFilter.RadicalApplication)
            {
                result.AddError(BusinessErrorKinds.BackupServices.BackupToRestoreInvalidateError, ResourceTypes.Framework, "Backup.Filter.OtherApplication", description.RadicalApplication);
            }

            if (!string.IsNullOrEmpty(DomainFilter.ClientIdentity) && !string.IsNullOrEmpty(description.ClientIdentity)
                && !string.Equals(DomainFilter.ClientIdentity, description.ClientIdentity, StringComparison.OrdinalIgnoreCase))
            {
                result.AddError(BusinessErrorKinds.BackupServices.BackupToRestoreInvalidateError, ResourceTypes.Framework, "Backup.Filter.OtherClient", description.ClientIdentity);
            }

            if (DomainFilter.IdDomain > 0 && description.IdDomain != DomainFilter.IdDomain)
            {
                result.AddError(BusinessErrorKinds.BackupServices.BackupToRestoreInvalidateError, ResourceTypes.Framework, "Backup.Filter.OtherDomain", description.IdDomain);
            }

            if (DomainFilter.VersionApplication != null && description.BaseVersion != null && description.BaseVersion > DomainFilter.VersionApplication)
            {
                result.AddError(BusinessErrorKinds.BackupServices.BackupToRestoreInvalidateError, ResourceTypes.Framework, "Backup.Filter.NewerBaseVersion", description.BaseVersion);
            }

            if (DomainFilter.SqlServerVersion != null && description.VersionSqlServer != null && description.VersionSqlServer > DomainFilter.SqlServerVersion)
            {
                result.AddError(BusinessErrorKinds.BackupServices.BackupToRestoreInvalidateError, ResourceTypes.Framework, "Backup.Filter.NewerSqlServerVersion", description.VersionSqlServer);
            }

            if (RestoreBackupPredicate != null && !RestoreBackupPredicate(description))
            {
                result.AddError(BusinessErrorKinds.BackupServices.BackupToRestoreInvalidateError, ResourceTypes.Framework, "Backup.Filter.RefusedByApplication");
            }

            if (!string.IsNullOrEmpty(DomainFilter.DatasetLabel) && !string.IsNullOrEmpty(description.BaseLabel)
                && !string.Equals(DomainFilter.DatasetLabel, description.BaseLabel, StringComparison.InvariantCultureIgnoreCase))
            {
                result.AddWarning(BusinessErrorKinds.BackupServices.BackupFilterWarning, ResourceTypes.Framework, "Backup.Filter.OtherDataSetLabel", description.BaseLabel);
            }

            return result;
        }
    }
}
