using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Data.Backup;
using Lanlavik.Data.Internal;
using Lanlavik.Data.Package;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Noms et contenu des paquets de sauvegarde : un paquet est une archive zip qui porte la description de la
    /// sauvegarde (<see cref="DescriptionEntryName"/>) et la sauvegarde de la base.
    /// </summary>
    public static class BackupDescriptionHelper
    {
        /// <summary>
        /// Extension des paquets de sauvegarde.
        /// </summary>
        public const string PackageExtension = ".svg";

        /// <summary>
        /// Entrée du paquet qui porte sa description.
        /// </summary>
        public const string DescriptionEntryName = "Description.xml";

        /// <summary>
        /// Caractères admis dans le libellé d'un jeu de données (en majuscules).
        /// </summary>
        public static readonly string AuthorizedCharsDataSetLabel = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_-./\\";

        /// <summary>
        /// Nom de la base restaurée depuis la sauvegarde <paramref name="description"/>, sous son libellé de jeu de données.
        /// </summary>
        public static string GetFormatedBaseName(BackupDescription description)
        {
            return GetFormatedBaseName(description, null);
        }

        /// <summary>
        /// Nom de la base restaurée depuis la sauvegarde <paramref name="description"/> sous le libellé
        /// <paramref name="dataSetLabel"/> (celui de la sauvegarde s'il est vide).
        /// </summary>
        public static string GetFormatedBaseName(BackupDescription description, string dataSetLabel)
        {
            Requires.NotNull(description, "description");
            string label = string.IsNullOrEmpty(dataSetLabel) ? description.BaseLabel : dataSetLabel;
            if (string.IsNullOrEmpty(label))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}_{1}", description.RadicalApplication, description.IdDomain);
            }

            return string.Format(CultureInfo.InvariantCulture, "{0}_{1}_{2}", description.RadicalApplication, description.IdDomain, label);
        }

        /// <summary>
        /// Nom du fichier du paquet de la sauvegarde <paramref name="description"/> (base et date de la sauvegarde).
        /// </summary>
        public static string GetPackageFileName(BackupDescription description)
        {
            return GetFormatedBaseName(description).Replace('\\', '_').Replace('/', '_')
                + description.CreationDate.ToString("_yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + PackageExtension;
        }

        /// <summary>
        /// Lit la description du paquet <paramref name="packagePath"/> ; null si le fichier n'est pas un paquet.
        /// </summary>
        public static ContainerRootDescription ReadDescription(string packagePath)
        {
            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(packagePath))
                {
                    ZipArchiveEntry entry = archive.GetEntry(DescriptionEntryName);
                    if (entry == null)
                    {
                        return null;
                    }

                    using (Stream stream = entry.Open())
                    {
                        return ContainerRootDescriptionHelper.DeserializeDescription(stream, ContainerRootHelper.CurrentVersion);
                    }
                }
            }
            catch (InvalidDataException)
            {
                return null;
            }
            catch (PackageException)
            {
                return null;
            }
        }

        /// <summary>
        /// Paquets de sauvegarde du dossier <paramref name="path"/> (et de ses sous-dossiers si <paramref name="recursiveSearch"/>)
        /// dont le nom de fichier commence par <paramref name="fileName"/> (tous s'il est vide), avec leur description.
        /// </summary>
        public static IEnumerable<BackupFileInfo> ReadPackages(BackupLocation location, string path, bool recursiveSearch, string fileName)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                yield break;
            }

            string pattern = string.IsNullOrEmpty(fileName) ? "*" + PackageExtension : Path.GetFileName(fileName);
            if (!Path.HasExtension(pattern))
            {
                pattern += "*" + PackageExtension;
            }

            foreach (string file in Directory.GetFiles(path, pattern, recursiveSearch ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
            {
                BackupDescription description = ReadDescription(file) as BackupDescription;
                if (description != null)
                {
                    yield return new BackupFileInfo(description, location, file);
                }
            }
        }

        /// <summary>
        /// Cherche, dans l'emplacement local où ranger la sauvegarde <paramref name="genArgs"/>, le paquet à écarter : le plus
        /// ancien du même domaine quand la sauvegarde doit le remplacer ou quand le domaine en a déjà <paramref name="turnover"/>.
        /// Rend son chemin et le décrit dans <paramref name="details"/> ; rend une chaîne vide s'il n'y en a pas.
        /// </summary>
        public static string DetectOldBackup(GenerateArgs genArgs, int turnover, BusinessResult br, ref BackupFileInfo details, bool recursiveSearch)
        {
            if (genArgs == null || genArgs.ContainerRootDescription == null || genArgs.LocationToStoreBackup == null
                || genArgs.LocationToStoreBackup.LocationKind != BackupLocationKind.Local || genArgs.LocationToStoreBackup.Description == null)
            {
                return string.Empty;
            }

            BackupDescription current = genArgs.ContainerRootDescription;
            try
            {
                List<BackupFileInfo> sameDomain = ReadPackages(genArgs.LocationToStoreBackup, genArgs.LocationToStoreBackup.Description.Path, recursiveSearch, null)
                    .Where(package => package.BackupDescription.RadicalApplication == current.RadicalApplication
                        && package.BackupDescription.IdDomain == current.IdDomain
                        && string.Equals(package.BackupDescription.BaseLabel, current.BaseLabel, StringComparison.InvariantCultureIgnoreCase))
                    .OrderBy(package => package.BackupDescription.CreationDate)
                    .ToList();

                if (sameDomain.Count > 0 && (genArgs.ReplaceOldBackup || (turnover > 0 && sameDomain.Count >= turnover)))
                {
                    details = sameDomain[0];
                    return details.FileName;
                }
            }
            catch (IOException exception)
            {
                br.AddError(BusinessErrorKinds.BackupServices.BackupGeneralErrorsBase, ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage", exception.Message);
            }
            catch (UnauthorizedAccessException exception)
            {
                br.AddError(BusinessErrorKinds.BackupServices.BackupGeneralErrorsBase, ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage", exception.Message);
            }

            return string.Empty;
        }
    }
}
