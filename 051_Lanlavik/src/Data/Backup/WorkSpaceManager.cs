using System;
using System.IO;
using Lanlavik.Data.Internal;
using Lanlavik.Progiciel.Data.Backup;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Contrôles des dossiers locaux où ranger et chercher les sauvegardes.
    /// </summary>
    public static class WorkSpaceManager
    {
        /// <summary>
        /// Chemin complet du dossier <paramref name="localPath"/> (variables d'environnement remplacées) ; une erreur dans
        /// <paramref name="br"/> s'il est vide ou mal formé.
        /// </summary>
        public static string CheckAndAdjustLocalPath(string localPath, BusinessResult br)
        {
            Requires.NotNull(br, "br");
            if (string.IsNullOrWhiteSpace(localPath))
            {
                br.AddError(BusinessErrorKinds.BackupServices.SettingsErrorsBase, ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage");
                return localPath;
            }

            try
            {
                return Path.GetFullPath(Environment.ExpandEnvironmentVariables(localPath.Trim()));
            }
            catch (Exception exception) when (exception is ArgumentException || exception is NotSupportedException || exception is PathTooLongException || exception is System.Security.SecurityException)
            {
                br.AddError(BusinessErrorKinds.BackupServices.SettingsErrorsBase, ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage");
                return localPath;
            }
        }

        /// <summary>
        /// Contrôle que le dossier de l'emplacement <paramref name="location"/> existe et permet l'accès <paramref name="access"/>
        /// (lecture : lister ses fichiers ; écriture : y créer un fichier).
        /// </summary>
        public static void ControlState(BackupLocation location, FileAccess access, BusinessResult br)
        {
            Requires.NotNull(br, "br");
            string path = location != null && location.Description != null ? location.Description.Path : null;
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                br.AddError(BusinessErrorKinds.BackupServices.BackupToRestoreInvalidateError, ResourceTypes.Framework, "Backup.Common.LocationForBackupSearchMustExistError");
                return;
            }

            try
            {
                if ((access & FileAccess.Read) == FileAccess.Read)
                {
                    Directory.GetFiles(path);
                }

                if ((access & FileAccess.Write) == FileAccess.Write)
                {
                    string probe = Path.Combine(path, Guid.NewGuid().ToString("N") + ".tmp");
                    File.WriteAllBytes(probe, new byte[0]);
                    File.Delete(probe);
                }
            }
            catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException)
            {
                br.AddError(BusinessErrorKinds.BackupServices.BackupToRestoreInvalidateError, ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage", exception.Message);
            }
        }

        /// <summary>
        /// Place libre, en octets, sur le disque du dossier de l'emplacement <paramref name="location"/> ; 0 avec une erreur
        /// dans <paramref name="br"/> s'il ne se lit pas.
        /// </summary>
        public static long GetFreeSpace(BackupLocation location, BusinessResult br)
        {
            Requires.NotNull(br, "br");
            try
            {
                if (location == null || location.Description == null || string.IsNullOrEmpty(location.Description.Path))
                {
                    throw new ArgumentException("The location has no path.", "location");
                }

                string root = Path.GetPathRoot(Path.GetFullPath(location.Description.Path));
                return new DriveInfo(root).AvailableFreeSpace;
            }
            catch (Exception exception) when (exception is IOException || exception is ArgumentException || exception is UnauthorizedAccessException)
            {
                br.AddError(BusinessErrorKinds.BackupServices.WorkingFreeSpaceError, ResourceTypes.Framework, "Backup.Common.NotEnoughSpaceOnMediumErrorMessage");
                return 0;
            }
        }
    }
}
