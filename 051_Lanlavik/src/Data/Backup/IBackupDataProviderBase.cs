using Lanlavik.Data.Package;
using Lanlavik.Progiciel.Data.Backup;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Fournisseur des sauvegardes : emplacements, génération, recherche et restauration des paquets de sauvegarde.
    /// </summary>
    public interface IBackupDataProviderBase
    {
        /// <summary>
        /// Filtre des paquets recherchés.
        /// </summary>
        PackageFilter PackageFilter { get; set; }

        /// <summary>
        /// Les données du domaine sont sur le site du client (pas hébergées).
        /// </summary>
        bool UseLocalData { get; }

        /// <summary>
        /// Emplacements de sauvegarde déclarés.
        /// </summary>
        BackupLocationCollection GetBackupLocations(ref BusinessResult br);

        /// <summary>
        /// Emplacement de sauvegarde du serveur.
        /// </summary>
        BackupLocation GetBackupLocationServer(ref BusinessResult br);

        /// <summary>
        /// Place libre, en octets, de l'emplacement <paramref name="location"/>.
        /// </summary>
        long GetAvailableSpace(BackupLocation location, ref BusinessResult br);

        /// <summary>
        /// Contrôle la place de travail nécessaire à la sauvegarde <paramref name="description"/>.
        /// </summary>
        void ControlFreeSpaceForWorking(ContainerRootDescription description, ref BusinessResult br);

        /// <summary>
        /// Génère la sauvegarde <paramref name="genArgs"/> et la range dans son emplacement.
        /// </summary>
        void Generate(GenerateArgs genArgs, IBackupProcessMonitor monitor, ref BusinessResult br);

        /// <summary>
        /// Restaure la sauvegarde <paramref name="restArgs"/>.
        /// </summary>
        void Restore(RestoreArgs restArgs, IBackupProcessMonitor monitor, ref BusinessResult br);

        /// <summary>
        /// Paquets de l'emplacement <paramref name="location"/> dont le nom commence par <paramref name="fileName"/>, chacun
        /// avec le résultat du filtre <paramref name="filter"/> (celui du fournisseur s'il est nul).
        /// </summary>
        PackageFileInfoCollection ResearchMatchBackupsFrom(BackupLocation location, PackageFilter filter, bool recursiveSearch, string fileName, out BusinessResult br);
    }
}
