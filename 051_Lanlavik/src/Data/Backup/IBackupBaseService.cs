using System;
using System.ServiceModel;
using Lanlavik.Data.Package;
using Lanlavik.Progiciel.Data.Backup;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Service des sauvegardes : les traitements de sauvegarde et de restauration d'une base, conduits sur le serveur, et
    /// les emplacements des sauvegardes.
    /// </summary>
    [ServiceContract]
    public interface IBackupBaseService
    {
        /// <summary>
        /// Prépare le traitement <paramref name="idProcess"/> qui génère la sauvegarde décrite par <paramref name="args"/>.
        /// </summary>
        [OperationContract]
        BusinessResult CreateBackupProcess(Guid idProcess, GenerateArgs args);

        /// <summary>
        /// Prépare le traitement <paramref name="idProcess"/> qui restaure la sauvegarde décrite par <paramref name="args"/>.
        /// </summary>
        [OperationContract]
        BusinessResult CreateRestoreProcess(Guid idProcess, RestoreArgs args);

        /// <summary>
        /// Etat du traitement <paramref name="idProcess"/> et, une fois terminé, son résultat.
        /// </summary>
        [OperationContract]
        BusinessResult<BackupStatusInfo> GetProcessStatus(Guid idProcess);

        /// <summary>
        /// Paquet produit par le traitement de sauvegarde <paramref name="idProcess"/>.
        /// </summary>
        [OperationContract]
        BusinessResult<PackageFileInfo> GetProcessPackage(Guid idProcess);

        /// <summary>
        /// Emplacements de sauvegarde déclarés.
        /// </summary>
        [OperationContract]
        BusinessResult<BackupLocationCollection> GetBackupLocations();

        /// <summary>
        /// Emplacement de sauvegarde du serveur.
        /// </summary>
        [OperationContract]
        BusinessResult<BackupLocation> GetBackupLocationServer();

        /// <summary>
        /// Place libre, en octets, de l'emplacement <paramref name="location"/>.
        /// </summary>
        [OperationContract]
        BusinessResult<long> GetAvailableSpace(BackupLocation location);

        /// <summary>
        /// Contrôle la place de travail du serveur pour la sauvegarde <paramref name="description"/>.
        /// </summary>
        [OperationContract]
        BusinessResult ControlFreeSpaceForWorking(ContainerRootDescription description);

        /// <summary>
        /// Paquets de l'emplacement <paramref name="location"/> dont le nom commence par <paramref name="fileName"/>.
        /// </summary>
        [OperationContract]
        BusinessResult<PackageFileInfoCollection> ResearchMatchBackupsFrom(BackupLocation location, PackageFilter filter, bool recursiveSearch, string fileName);
    }
}
