/*
 * Builds, reads and extracts self-extracting install packages. CreatePackage writes the optional
 * extractor executable, followed in the same file by a zip archive that holds the serialized
 * SetupDescription, the extractor's ini file and every file under the content folder.
 * GetDescription reads only that description entry. ExtractPackage writes every other entry under
 * a destination folder. Both reading paths open the file through OpenPackage, which reports a file
 * that is not a readable zip as a PackageException.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Lanlavik.Data.Package;

namespace Lanlavik.Data.Deployment
{
    /// <summary>
    /// Packages d'installation auto-extractibles : l'exécutable de l'extracteur natif suivi d'une archive zip
    /// qui contient la description du package, le fichier ini de l'extracteur et les fichiers à installer.
    /// </summary>
    public static class SetupPackageHelper
    {
        /// <summary>
        /// Nom de l'entrée qui porte la description du package.
        /// </summary>
        private const string DescriptionEntryName = "DescriptionModel.xml";

        /// <summary>
        /// Section du fichier ini de l'extracteur.
        /// </summary>
        private const string StubSection = "setup";

        /// <summary>
        /// Crée le package <paramref name="packageFileName"/> : l'extracteur <paramref name="selfExtractorFileName"/>,
        /// puis l'archive de la description, du fichier ini de l'extracteur et des fichiers de <paramref name="directoryPath"/>.
        /// </summary>
        public static void CreatePackage(SetupDescription description, string directoryPath, string packageFileName, string selfExtractorFileName, PackageExecutionInfos executionInfos)
        {
            if (description == null)
            {
                throw new ArgumentNullException(nameof(description));
            }
            if (!Directory.Exists(directoryPath))
            {
                throw new PackageException(string.Format(CultureInfo.InvariantCulture, "The package content folder '{0}' does not exist.", directoryPath));
            }

            // FileMode.Create replaces any existing file with the same name, so an earlier package
            // is overwritten, not appended to.
            using (FileStream packageStream = new FileStream(packageFileName, FileMode.Create, FileAccess.ReadWrite))
            {
                // The stub is copied first, so the extractor bytes come before the archive in the
                // package file.
                if (!string.IsNullOrEmpty(selfExtractorFileName))
                {
                    using (FileStream stubStream = File.OpenRead(selfExtractorFileName))
                    {
                        stubStream.CopyTo(packageStream);
                    }
                }

                // The archive leaves packageStream open (true). It is disposed first, which writes
                // its directory while the file is still open, and the outer using then closes the
                // file.
                using (ZipArchive archive = new ZipArchive(packageStream, ZipArchiveMode.Create, true))
                {
                    using (Stream entryStream = archive.CreateEntry(DescriptionEntryName).Open())
                    {
                        new DataContractSerializer(typeof(SetupDescription)).WriteObject(entryStream, description);
                    }

                    // The extractor ini entry is written only when execution infos are given. Its
                    // setup section holds the command, the description and the version as
                    // key=value lines.
                    if (executionInfos != null)
                    {
                        using (StreamWriter writer = new StreamWriter(archive.CreateEntry(DeploymentConst.NativeStubFile).Open(), Encoding.UTF8))
                        {
                            writer.WriteLine("[" + StubSection + "]");
                            writer.WriteLine("command=" + executionInfos.CommandLine);
                            writer.WriteLine("applicationdescription=" + executionInfos.ApplicationDescription);
                            writer.WriteLine("version=" + executionInfos.Version);
                        }
                    }

                    // The root ends with exactly one separator, so the Substring removes both the
                    // folder and the separator. For example, folder C:\pkg\ and file
                    // C:\pkg\bin\a.dll give the entry bin/a.dll, using the forward slash of zip
                    // entry names.
                    string root = Path.GetFullPath(directoryPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    foreach (string file in Directory.GetFiles(directoryPath, "*", SearchOption.AllDirectories))
                    {
                        string entryName = Path.GetFullPath(file).Substring(root.Length).Replace(Path.DirectorySeparatorChar, '/');
                        archive.CreateEntryFromFile(file, entryName);
                    }
                }
            }
        }

        /// <summary>
        /// Extrait les fichiers du package dans <paramref name="destinationFolder"/>, en remplaçant ceux qui y sont.
        /// </summary>
        public static void ExtractPackage(string packageFileName, string destinationFolder)
        {
            Directory.CreateDirectory(destinationFolder);
            string root = Path.GetFullPath(destinationFolder);

            using (ZipArchive archive = OpenPackage(packageFileName))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    // The description entry is metadata read by GetDescription, so it is not
                    // written to disk.
                    if (string.Equals(entry.FullName, DescriptionEntryName, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    string path = Path.GetFullPath(Path.Combine(root, entry.FullName));
                    // The resolved path must start with the destination plus a separator, so an
                    // entry such as ../x.txt, or a sibling folder such as C:\dest2 next to
                    // C:\dest, is rejected before anything is written.
                    if (!path.StartsWith(root.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new PackageException(string.Format(CultureInfo.InvariantCulture, "The package entry '{0}' is outside the destination folder.", entry.FullName));
                    }

                    // An entry with an empty Name is a directory entry (its full name ends with
                    // '/'), so only the folder is created.
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        Directory.CreateDirectory(path);
                        continue;
                    }

                    // Parent folders are created because entries may arrive before their directory
                    // entries, or without any. An existing file is overwritten.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                }
            }
        }

        /// <summary>
        /// Description du package.
        /// </summary>
        public static SetupDescription GetDescription(string packageFileName)
        {
            using (ZipArchive archive = OpenPackage(packageFileName))
            {
                // The description name is matched without regard to case, as in ExtractPackage.
                ZipArchiveEntry entry = archive.Entries.FirstOrDefault(e => string.Equals(e.FullName, DescriptionEntryName, StringComparison.OrdinalIgnoreCase));
                if (entry == null)
                {
                    throw new PackageException(string.Format(CultureInfo.InvariantCulture, "The package '{0}' has no description.", packageFileName));
                }

                try
                {
                    using (Stream stream = entry.Open())
                    {
                        return (SetupDescription)new DataContractSerializer(typeof(SetupDescription)).ReadObject(stream);
                    }
                }
                catch (SerializationException exception)
                {
                    // Malformed description XML is reported as a PackageException that keeps the
                    // original exception as its inner exception.
                    throw new PackageException(exception.Message, exception);
                }
            }
        }

        private static ZipArchive OpenPackage(string packageFileName)
        {
            try
            {
                // The caller owns the returned archive and must dispose it. Only
                // InvalidDataException, raised for a file that is not a valid zip, is wrapped; a
                // missing file or an access error passes through unchanged.
                return ZipFile.OpenRead(packageFileName);
            }
            catch (InvalidDataException exception)
            {
                throw new PackageException(exception.Message, exception);
            }
        }
    }
}
