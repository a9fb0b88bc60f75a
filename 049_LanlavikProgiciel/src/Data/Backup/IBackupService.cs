using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Data.Backup;
using Lanlavik.Data.Package;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Data.ServiceModel;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Service des sauvegardes du progiciel : l'historique, les réglages et les contrôles des sauvegardes d'un domaine.
    /// </summary>
    [ServiceContract]
    public interface IBackupService : IBackupBaseService
    {
        /// <summary>
        /// Historique des sauvegardes du domaine.
        /// </summary>
        [OperationContract]
        BusinessResult<Collection<BackupFileInfo>> GetHistory(DomainFilter domainFilter);

        /// <summary>
        /// Inscrit l'état <paramref name="statusInfo"/> de la sauvegarde <paramref name="backup"/> dans l'historique.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> UpdateHistory(BackupFileInfo backup, BackupStatusInfo statusInfo);

        /// <summary>
        /// Complète le filtre <paramref name="packageFilter"/> des informations du serveur (client, domaine, versions).
        /// </summary>
        [OperationContract]
        BusinessResult<BackupFilter> CompletPackageFilter(PackageFilter packageFilter);

        /// <summary>
        /// Réglages des sauvegardes du domaine.
        /// </summary>
        [OperationContract]
        BusinessResult<BackupSettings> GetSettings(DomainFilter domainFilter);

        /// <summary>
        /// Enregistre les réglages des sauvegardes.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> UpdateSettings(BackupSettings settings);

        /// <summary>
        /// Taille estimée, en octets, de la prochaine sauvegarde du domaine.
        /// </summary>
        [OperationContract]
        BusinessResult<long?> GetEstimateSizeNextBackup(DomainFilter domainFilter, BackupContentType contentType);

        /// <summary>
        /// Le contrat de validation de l'emplacement est passé pour le domaine.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> GetValidationContract(DomainFilter domainFilter, BackupLocation location);

        /// <summary>
        /// Passe le contrat de validation de l'emplacement pour le domaine.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> SetValidationContract(DomainFilter domainFilter, BackupLocation location);

        /// <summary>
        /// Une base du domaine existe déjà pour la version et le libellé de jeu de données donnés.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> ExistDataBase(string applicationName, int idDomain, Version versionBase, string dataSetLabel);
    }
}
