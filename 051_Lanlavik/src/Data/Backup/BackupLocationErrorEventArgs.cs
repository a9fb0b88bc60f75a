using System;
using Lanlavik.Progiciel.Data.Backup;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Erreur du rangement d'une sauvegarde dans son emplacement.
    /// </summary>
    public class BackupLocationErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Fichier <paramref name="packageFileInfo"/> non rangé, avec l'erreur <paramref name="br"/>.
        /// </summary>
        public BackupLocationErrorEventArgs(PackageFileInfo packageFileInfo, BusinessResult br)
        {
            PackageFileInfo = packageFileInfo;
            BR = br ?? new BusinessResult();
        }

        /// <summary>
        /// Fichier non rangé.
        /// </summary>
        public PackageFileInfo PackageFileInfo { get; private set; }

        /// <summary>
        /// Erreur du rangement.
        /// </summary>
        public BusinessResult BR { get; private set; }
    }
}
