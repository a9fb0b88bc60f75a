using System.Runtime.Serialization;
using Lanlavik.Data.Package;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Fichier de sauvegarde, tel que le retient l'historique des sauvegardes.
    /// </summary>
    [DataContract]
    public class BackupFileInfo : PackageFileInfo
    {
        /// <summary>
        /// Fichier de sauvegarde <paramref name="fileName"/> de l'emplacement <paramref name="location"/>.
        /// </summary>
        public BackupFileInfo(ContainerRootDescription containerRootDescription, BackupLocation location, string fileName)
            : base(containerRootDescription, location, fileName)
        {
        }

        /// <summary>
        /// Description de la sauvegarde ; null si la racine du paquet n'en est pas une.
        /// </summary>
        public BackupDescription BackupDescription
        {
            get { return ContainerRootDescription as BackupDescription; }
        }
    }
}
