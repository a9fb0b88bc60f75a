using System;
using System.IO;
using System.IO.Compression;
using Lanlavik.Progiciel.Data.Backup;

namespace Lanlavik.Data.Package
{
    /// <summary>
    /// Constantes du format des descriptions de conteneur.
    /// </summary>
    public static class ContainerRootHelper
    {
        /// <summary>
        /// Version du format de description écrit par cette version de l'application.
        /// </summary>
        public static readonly Version CurrentVersion = new Version(1, 0);

        /// <summary>
        /// Lit la description portée par le paquet <paramref name="packagePath"/> (archive zip dont l'entrée
        /// <see cref="BackupDescriptionHelper.DescriptionEntryName"/> est la description).
        /// </summary>
        /// <exception cref="PackageException">Le fichier n'est pas un paquet ou ne porte pas de description.</exception>
        public static ContainerRootDescription LoadDescriptionFromPackage(string packagePath)
        {
            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(packagePath))
                {
                    ZipArchiveEntry entry = archive.GetEntry(BackupDescriptionHelper.DescriptionEntryName);
                    if (entry == null)
                    {
                        throw new PackageException(string.Format("The package {0} has no description.", packagePath));
                    }

                    using (Stream stream = entry.Open())
                    {
                        return ContainerRootDescriptionHelper.DeserializeDescription(stream, CurrentVersion);
                    }
                }
            }
            catch (InvalidDataException exception)
            {
                throw new PackageException(exception.Message, exception);
            }
        }
    }
}
