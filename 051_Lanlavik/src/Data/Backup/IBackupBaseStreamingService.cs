using System;
using System.IO;
using System.ServiceModel;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Service des sauvegardes, transferts de fichiers : le paquet d'une sauvegarde descend vers le poste, celui d'une
    /// restauration monte vers le serveur.
    /// </summary>
    [ServiceContract]
    public interface IBackupBaseStreamingService
    {
        /// <summary>
        /// Contenu du paquet produit par le traitement de sauvegarde <paramref name="idProcess"/>.
        /// </summary>
        [OperationContract]
        Stream DownloadPackage(Guid idProcess);

        /// <summary>
        /// Envoie le paquet à restaurer par un traitement de restauration.
        /// </summary>
        [OperationContract]
        void UploadPackage(BackupPackageUploadMessage message);
    }
}
