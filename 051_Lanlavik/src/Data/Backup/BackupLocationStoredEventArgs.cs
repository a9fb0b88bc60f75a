using System;
using Lanlavik.Progiciel.Data.Backup;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Sauvegarde rangée dans son emplacement.
    /// </summary>
    public class BackupLocationStoredEventArgs : EventArgs
    {
        /// <summary>
        /// Fichier <paramref name="packageFileInfo"/> rangé, avec le résultat <paramref name="br"/>.
        /// </summary>
        public BackupLocationStoredEventArgs(PackageFileInfo packageFileInfo, BusinessResult br)
        {
            PackageFileInfo = packageFileInfo;
            BR = br ?? new BusinessResult();
        }

        /// <summary>
        /// Fichier rangé.
        /// </summary>
        public PackageFileInfo PackageFileInfo { get; private set; }

        /// <summary>
        /// Résultat du rangement.
        /// </summary>
        public BusinessResult BR { get; private set; }
    }
}
