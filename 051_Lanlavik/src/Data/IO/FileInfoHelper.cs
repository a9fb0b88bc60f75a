/*
 * File operations that wrap System.IO calls and report failures as business results instead of
 * letting the usual I/O exceptions escape. Move and Copy both find their target through
 * GetDestination. It keeps a free path as is and otherwise asks the file-name service for a name,
 * where a null value means the file is skipped. GetFileInfo and Copy handle each name on its own:
 * errors are gathered while the entries that succeeded are still returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanlavik.Data.Internal;

namespace Lanlavik.Data.IO
{
    /// <summary>
    /// Opérations sur les fichiers qui rendent leurs erreurs dans un résultat métier ; quand une destination
    /// existe, le service des noms de fichiers courant choisit le nom à écrire.
    /// </summary>
    public static class FileInfoHelper
    {
        /// <summary>
        /// Caractères interdits dans un nom de fichier.
        /// </summary>
        public static readonly string InvalidFileNameChars = new string(Path.GetInvalidFileNameChars().Where(c => !char.IsControl(c)).ToArray());

        private static IFileInfoService Service
        {
            // Read through the generic internal helper on each access; only the indexed-name and
            // destination lookups go through this service, while deletion calls FileInfoService
            // directly.
            get { return InternalFileSystemInfoHelper<FileInfo, IFileInfoService, FileInfoService>.Service; }
        }

        /// <summary>
        /// Premier nom indexé libre à côté du fichier.
        /// </summary>
        public static BusinessResult<FileInfo> GetNewIndexedFileName(FileInfo fileInfo)
        {
            return Service.GetNewIndexedFileName(fileInfo);
        }

        /// <summary>
        /// Supprime le fichier.
        /// </summary>
        public static BusinessResult Delete(string fileName)
        {
            // Wrapping the single name in an array lets both overloads share one deletion path.
            return FileInfoService.Delete(new[] { fileName });
        }

        /// <summary>
        /// Supprime les fichiers.
        /// </summary>
        public static BusinessResult Delete(IEnumerable<string> fileNames)
        {
            return FileInfoService.Delete(fileNames);
        }

        /// <summary>
        /// Fichiers des noms donnés ; avec <paramref name="checkExists"/>, un fichier absent est une erreur.
        /// </summary>
        public static BusinessResult<IEnumerable<FileInfo>> GetFileInfo(IEnumerable<string> fileNames, bool checkExists)
        {
            BusinessResult<IEnumerable<FileInfo>> result = new BusinessResult<IEnumerable<FileInfo>>();
            List<FileInfo> fileInfos = new List<FileInfo>();
            // A null list is treated as empty, giving a successful result whose value is an empty
            // list.
            foreach (string fileName in fileNames ?? Enumerable.Empty<string>())
            {
                try
                {
                    // The constructor can reject a malformed path; the catches below record that
                    // as an error and move on to the next name instead of aborting the loop.
                    FileInfo fileInfo = new FileInfo(fileName);
                    if (checkExists && !fileInfo.Exists)
                    {
                        // A missing file is reported but left out of the value. For example, with
                        // three names and the second absent, the value holds the first and third,
                        // and the result carries one error.
                        result.AddError(BusinessErrorKinds.IORef.NotExistsError, ResourceTypes.Framework, "IO.FileInfoHelper.NotExists", fileName);
                        continue;
                    }
                    fileInfos.Add(fileInfo);
                }
                catch (ArgumentException exception)
                {
                    result.AddError(BusinessErrorKinds.IORef.ArgumentError, exception.Message);
                }
                catch (NotSupportedException exception)
                {
                    result.AddError(BusinessErrorKinds.IORef.ArgumentError, exception.Message);
                }
                catch (PathTooLongException exception)
                {
                    result.AddError(BusinessErrorKinds.IORef.ArgumentError, exception.Message);
                }
            }
            // The value is set even when errors were added, so callers get the files that did
            // resolve.
            result.Value = fileInfos;
            return result;
        }

        /// <summary>
        /// Succès si les deux fichiers désignent le même chemin.
        /// </summary>
        public static BusinessResult CheckEquals(FileInfo source, FileInfo destination)
        {
            BusinessResult result = new BusinessResult();
            // Full paths are normalized and compared without regard to case, so a relative path
            // and an absolute path naming the same file match; a null on either side is an error.
            if (source == null || destination == null
                || !string.Equals(Path.GetFullPath(source.FullName), Path.GetFullPath(destination.FullName), StringComparison.OrdinalIgnoreCase))
            {
                result.AddError(BusinessErrorKinds.IORef.NotEqualError, ResourceTypes.Framework, "IO.FileInfoHelper.NotEqual",
                    source == null ? null : source.FullName, destination == null ? null : destination.FullName);
            }
            return result;
        }

        /// <summary>
        /// Nom du fichier sans son extension ; une erreur s'il est vide.
        /// </summary>
        public static BusinessResult<string> GetSafeFileName(FileInfo fileInfo)
        {
            if (fileInfo == null)
            {
                throw new ArgumentNullException(nameof(fileInfo));
            }
            BusinessResult<string> result = new BusinessResult<string>();
            // A name made only of an extension, such as ".txt", yields an empty string here and so
            // becomes an error.
            string safeFileName = Path.GetFileNameWithoutExtension(fileInfo.Name);
            if (string.IsNullOrWhiteSpace(safeFileName))
            {
                result.AddError(BusinessErrorKinds.IORef.SafeFileNameEmpty, ResourceTypes.Framework, "IO.FileInfoHelper.SafeFileNameEmpty", fileInfo.FullName);
            }
            else
            {
                result.Value = safeFileName;
            }
            return result;
        }

        /// <summary>
        /// Déplace le fichier ; quand la destination existe, le service choisit le nom (null : abandon).
        /// </summary>
        public static BusinessResult<FileInfo> Move(string sourceFileName, string destinationFileName)
        {
            BusinessResult<FileInfo> result = new BusinessResult<FileInfo>();
            BusinessResult<FileInfo> destination = GetDestination(new FileInfo(destinationFileName));
            result.Merge(destination);
            // On failure, or when the service gives up with a null file, nothing is moved and the
            // value stays unset.
            if (!destination.IsSuccess || destination.Value == null)
            {
                return result;
            }
            try
            {
                // The destination can still exist when the service hands back an existing path; it
                // is deleted first because File.Move fails when the target is already there.
                if (destination.Value.Exists)
                {
                    File.Delete(destination.Value.FullName);
                }
                File.Move(sourceFileName, destination.Value.FullName);
                // Refresh makes the returned FileInfo report the moved file rather than its cached
                // earlier state.
                destination.Value.Refresh();
                result.Value = destination.Value;
            }
            catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException)
            {
                result.AddError(BusinessErrorKinds.IORef.ThrownError, ResourceTypes.Framework, "IO.FileInfoHelper.MoveError", sourceFileName, exception.Message);
            }
            return result;
        }

        /// <summary>
        /// Copie les fichiers dans le répertoire ; rend chaque fichier copié associé à sa copie. Quand une copie
        /// existe, le service choisit le nom ; un fichier abandonné n'est pas copié.
        /// </summary>
        public static BusinessResult<IDictionary<FileInfo, FileInfo>> Copy(IEnumerable<string> sourceFileNames, string destinationDirectory)
        {
            BusinessResult<IDictionary<FileInfo, FileInfo>> result = new BusinessResult<IDictionary<FileInfo, FileInfo>>();
            Dictionary<FileInfo, FileInfo> copies = new Dictionary<FileInfo, FileInfo>();
            foreach (string sourceFileName in sourceFileNames ?? Enumerable.Empty<string>())
            {
                FileInfo source = new FileInfo(sourceFileName);
                // Each copy keeps the source file name inside the target directory before the
                // service resolves any clash.
                BusinessResult<FileInfo> destination = GetDestination(new FileInfo(Path.Combine(destinationDirectory, source.Name)));
                result.Merge(destination);
                if (!destination.IsSuccess || destination.Value == null)
                {
                    continue;
                }
                try
                {
                    // When source and destination are the same path, no copy is made, but the pair
                    // is still recorded below as copied.
                    if (!string.Equals(source.FullName, destination.Value.FullName, StringComparison.OrdinalIgnoreCase))
                    {
                        Directory.CreateDirectory(destination.Value.DirectoryName);
                        // Overwrite is allowed because the service may return a path that already
                        // exists.
                        source.CopyTo(destination.Value.FullName, true);
                        destination.Value.Refresh();
                    }
                    // FileInfo keys compare by reference, so the same source name given twice
                    // yields two separate entries.
                    copies.Add(source, destination.Value);
                }
                catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException)
                {
                    result.AddError(BusinessErrorKinds.IORef.ThrownError, ResourceTypes.Framework, "IO.FileInfoHelper.CopyError", sourceFileName, exception.Message);
                }
            }
            result.Value = copies;
            return result;
        }

        private static BusinessResult<FileInfo> GetDestination(FileInfo destination)
        {
            // A path that does not exist is used directly; only an existing one is handed to the
            // service, which may return another name, the same one, or null.
            if (!destination.Exists)
            {
                return new BusinessResult<FileInfo> { Value = destination };
            }
            return Service.GetNewFileName(destination);
        }
    }
}
