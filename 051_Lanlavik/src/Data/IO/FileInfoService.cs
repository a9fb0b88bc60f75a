using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Lanlavik.Data.Internal;

namespace Lanlavik.Data.IO
{
    /// <summary>
    /// Service des noms de fichiers sans interface : une destination qui existe reçoit le premier nom indexé libre.
    /// </summary>
    public class FileInfoService : IFileInfoService
    {
        /// <summary>
        /// Fichier à écrire à la place de <paramref name="fileInfo"/> qui existe : le premier nom indexé libre.
        /// </summary>
        protected virtual BusinessResult<FileInfo> GetNewFileName(FileInfo fileInfo)
        {
            return GetNewIndexedFileName(fileInfo);
        }

        /// <summary>
        /// Nouveau nom du fichier à renommer : le premier nom indexé libre.
        /// </summary>
        protected virtual BusinessResult<FileInfo> Rename(FileInfo fileInfo)
        {
            return GetNewIndexedFileName(fileInfo);
        }

        /// <summary>
        /// Premier nom indexé libre à côté de <paramref name="fileInfo"/> (« nom (1).ext », « nom (2).ext »...).
        /// </summary>
        protected BusinessResult<FileInfo> GetNewIndexedFileName(FileInfo fileInfo)
        {
            if (fileInfo == null)
            {
                throw new ArgumentNullException(nameof(fileInfo));
            }
            BusinessResult<FileInfo> result = new BusinessResult<FileInfo>();
            string name = Path.GetFileNameWithoutExtension(fileInfo.Name);
            string directory = fileInfo.DirectoryName ?? string.Empty;
            for (int index = 1; index < int.MaxValue; index++)
            {
                FileInfo candidate = new FileInfo(Path.Combine(directory, string.Format(CultureInfo.InvariantCulture, "{0} ({1}){2}", name, index, fileInfo.Extension)));
                if (!candidate.Exists)
                {
                    result.Value = candidate;
                    break;
                }
            }
            return result;
        }

        BusinessResult<FileInfo> IFileInfoService.GetNewFileName(FileInfo fileInfo)
        {
            return GetNewFileName(fileInfo);
        }

        BusinessResult<FileInfo> IFileInfoService.Rename(FileInfo fileInfo)
        {
            return Rename(fileInfo);
        }

        BusinessResult<FileInfo> IFileInfoService.GetNewIndexedFileName(FileInfo fileInfo)
        {
            return GetNewIndexedFileName(fileInfo);
        }

        /// <summary>
        /// Supprime les fichiers ; un fichier absent est ignoré, chaque échec est rendu en erreur.
        /// </summary>
        public static BusinessResult Delete(IEnumerable<string> fileNames)
        {
            if (fileNames == null)
            {
                throw new ArgumentNullException(nameof(fileNames));
            }
            BusinessResult result = new BusinessResult();
            foreach (string fileName in fileNames)
            {
                try
                {
                    if (File.Exists(fileName))
                    {
                        File.SetAttributes(fileName, FileAttributes.Normal);
                        File.Delete(fileName);
                    }
                }
                catch (DirectoryNotFoundException exception)
                {
                    result.AddError(BusinessErrorKinds.IORef.DeleteDirectoryNotFoundError, ResourceTypes.Framework, "IO.FileInfoHelper.DeleteError", fileName, exception.Message);
                }
                catch (UnauthorizedAccessException exception)
                {
                    result.AddError(BusinessErrorKinds.IORef.UnauthorizedAccessError, ResourceTypes.Framework, "IO.FileInfoHelper.DeleteError", fileName, exception.Message);
                }
                catch (IOException exception)
                {
                    result.AddError(BusinessErrorKinds.IORef.DeleteIOError, ResourceTypes.Framework, "IO.FileInfoHelper.DeleteError", fileName, exception.Message);
                }
            }
            return result;
        }
    }
}
