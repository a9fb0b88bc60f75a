using System;
using System.IO;
using Lanlavik.IO.ZipFileMs;

namespace Lanlavik.IO
{
    /// <summary>
    /// Ouverture des ensembles de fichiers (archives zip des sauvegardes et des échanges).
    /// </summary>
    public static class FileSetHelper
    {
        /// <summary>
        /// Ouvre en lecture l'ensemble de fichiers <paramref name="path"/>.
        /// </summary>
        public static IFileSetReader CreateFileSetReader(string path)
        {
            return new ZipFileSet(path);
        }

        /// <summary>
        /// Ouvre en lecture l'ensemble de fichiers contenu dans <paramref name="stream"/>.
        /// </summary>
        public static IFileSetReader CreateFileSetReader(Stream stream)
        {
            return new ZipFileSet(stream);
        }

        /// <summary>
        /// Ouvre ou crée l'ensemble de fichiers <paramref name="path"/> pour l'écrire.
        /// </summary>
        public static IFileSetWriter CreateFileSetWriter(string path, FileSetMode mode, FileSetCompressionLevel compressionLevel)
        {
            return new ZipFileSet(path, mode, compressionLevel);
        }

        /// <summary>
        /// Extrait tous les fichiers de l'ensemble <paramref name="path"/> dans <paramref name="destinationDirectory"/> ;
        /// une archive illisible lève <see cref="FileSetException"/>.
        /// </summary>
        public static void ExtractFileSet(string path, string destinationDirectory)
        {
            try
            {
                using (IFileSetReader reader = CreateFileSetReader(path))
                {
                    reader.ExtractAll(destinationDirectory, true);
                }
            }
            catch (InvalidDataException ex)
            {
                throw new FileSetException(String.Format("L'ensemble de fichiers {0} ne peut pas être lu.", path), ex);
            }
        }
    }
}
