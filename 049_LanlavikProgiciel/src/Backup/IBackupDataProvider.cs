namespace Lanlavik.Progiciel.Backup
{
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.Data.Backup;
    using Lanlavik.Data.Package;
    using Lanlavik.Progiciel.Data.Backup;
    using Lanlavik.Progiciel.Data.Domain;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel.Configuration;

    /// <summary>
    /// Interface definissant le contrat de la classe BackupDataProvider.
    /// </summary>
    public interface IBackupDataProvider : IBackupDataProviderBase
    {
        /// <summary>
        /// Gets l'historique de la sauvegardes.
        /// </summary>
       /// <param name="domainFilter">Domaine associer à l'historique.</param>
        /// <param name="br">Publicateur de la validation métier.</param>
        /// <returns>Collection des sauvegardes.</returns>
        IEnumerable<BackupFileInfo> GetHistory(DomainFilter domainFilter, out BusinessResult br);

        /// <summary>
        /// Updates l'état de la sauvegarde.
        /// </summary>
        /// <param name="backup">Sauvegarde à mettre à jour.</param>
        /// <param name="statusInfo">Etat de la sauvegarde.</param>
        /// <param name="br">Publicateur de la validation métier.</param>
        /// <returns>Indicateur de réussite de la mise à jour de l’historique.</returns>
        bool UpdateHistory(BackupFileInfo backup, BackupStatusInfo statusInfo, out BusinessResult br);

        /// <summary>
        /// Gets le paramétrage de la sauvegarde au jour d'aujourd'hui.
        /// </summary>
        /// <param name="domainFilter">Domaine associer à l'historique.</param>
        /// <param name="br">Publicateur de la validation métier.</param>
        /// <returns>Paramétrage au jour d'aujourd'hui.</returns>
        BackupSettings GetBackupSettings(
            DomainFilter domainFilter,
            out BusinessResult br);

        /// <summary>
        /// Gets la propriété CurrentClientContext.
        /// </summary>
        ClientContext CurrentClientContext { get; }

        /// <summary>
        /// Gets la propriété CurrentConfigurationType.
        /// </summary>
        ConfigurationType CurrentConfigurationType { get; }

        /// <summary>
        /// Updates les paramètres de la sauvegarde.
        /// </summary>
        /// <param name="settings">Paramètres à mettre à jour.</param>
        /// <param name="br">Publicateur de la validation métier.</param>
        void UpdateSettings(BackupSettings settings, out BusinessResult br);

        /// <summary>
        /// Gets la taille estimé de la sauvegarde de la base de donnée.
        /// </summary>
        /// <param name="description">La description de la sauvegarde.</param>
        /// <param name="br">Publicateur de la validation métier.</param>
        /// <returns>La taille estimé de la sauvegarde.</returns>
        long? GetBackupSizeEstimation(BackupDescription description, out BusinessResult br);

        /// <summary>
        /// Get validation contrat 
        /// </summary>
        /// <param name="domainFilter">Id du domain</param>
        /// <param name="location">Destination sur laquelle testé le contrat</param>
        /// <param name="br">Publicateur de la validation métier.</param>
        bool GetValidationContract(DomainFilter domainFilter, BackupLocation location, out BusinessResult br);

        /// <summary>
        /// Set validation contrat 
        /// </summary>
        /// <param name="domainFilter">Id du domain</param>
        /// <param name="location">Destination sur laquelle passer le contrat à true</param>
        /// <param name="br">Publicateur de la validation métier.</param>
        void SetValidationContract(DomainFilter domainFilter, BackupLocation location, out BusinessResult br);

        /// <summary>
        /// Completes un package filtre par une information de guid d'un utilisateur
        /// </summary>
        /// <param name="packageFilter">package filtre</param>
        /// <returns>Retourne le package filtre</returns>
        BackupFilter CompletPackageFilter(PackageFilter packageFilter);

        /// <summary>
        /// Gets une valeur indiquant la présence d'une base de donnée.
        /// </summary>
        /// <param name="applicationName">Le radical d'une application.</param>
        /// <param name="idDomain">Le domaine d'une base de donnée.</param>
        /// <param name="versionBase">La version d'une base de donnée.</param>
        /// <param name="dataSetLabel">Le Label du jeu de données.</param>
        /// <returns>Indicateur d'existence de la base de donnée.</returns>
        bool ExistDataBase(string applicationName, int idDomain, System.Version versionBase, string dataSetLabel);

        /// <summary>
        /// Gets une valeur indiquant si la machine est une machine employé => cad une machine où j'ai accès aux ressources système (disque, ect.).
        /// </summary>
        bool IsEmployeeMachine { get; }
    }
}
