using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Lanlavik.Data;

namespace Lanlavik.IO
{
    /// <summary>
    /// Gère le CRUD sur les fichiers
    /// </summary>
    public static class FichierHelper
    {
        /// <summary>
        /// Supprimer un fichier
        /// </summary>
        /// <param name="fileName">le fichier à supprimer</param>
        /// <returns>Le rapport métier</returns>
        public static BusinessResult DeleteFile(string fileName)
        {
            BusinessResult br = new BusinessResult();

            try
            {
                File.Delete(fileName);
            }
            catch (DirectoryNotFoundException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (IOException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (NotSupportedException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (System.Security.SecurityException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }

            return br;
        }

        /// <summary>
        /// Déplacer un fichier
        /// </summary>
        /// <param name="sourceFileName">Chemin du fichier à déplacer</param>
        /// <param name="destFileName">destination path</param>
        /// <returns>Le rapport métier</returns>
        public static BusinessResult MoveFile(string sourceFileName, string destFileName)
        {
            BusinessResult br = new BusinessResult();

            try
            {
                File.Move(sourceFileName, destFileName);
            }
            catch (DirectoryNotFoundException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (IOException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (NotSupportedException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (System.Security.SecurityException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (ArgumentException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }

            return br;
        }

        /// <summary>
        /// Récupérer la liste des fichiers dans un répertoire en sécurisant les exceptions
        /// </summary>
        /// <param name="directory">Répertoire</param>
        /// <param name="listeExtension">liste des extensions pour lesquels il faut récupérer les fichiers</param>
        /// <param name="searchOption">bool pour forcer la recherche dans les sous répertoires</param>
        /// <returns>Le rapport métier Typé avec la liste des fichiers demandés</returns>
        public static BusinessResult<IEnumerable<string>> GetFiles(string directory, IEnumerable<string> listeExtension, SearchOption searchOption)
        {
            var br = new BusinessResult<IEnumerable<string>>();

            try
            {
                // Normalement on utilise toujours '*.*'
                br.Value = Directory.EnumerateFiles(directory, "*.*", searchOption)
                                     .Where(fichier => listeExtension.Any(extension => fichier.ToLowerInvariant().EndsWith(extension.ToLowerInvariant())))
                                     .ToList();
            }
            catch (DirectoryNotFoundException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (PathTooLongException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (IOException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (System.Security.SecurityException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                br.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }

            return br;
        }

        /// <summary>
        /// Copier un fichier local dans un nouveau dossier sécurisé
        /// </summary>
        /// <param name="sourceFileName">Le nom du fichier source (chemin complet) </param>
        /// <param name="destFileName">Le nom du fichier destination (chemin complet)</param>
        /// <returns>Le rapport métier</returns>
        public static BusinessResult CopyFile(string sourceFileName, string destFileName)
        {
            BusinessResult result = new BusinessResult();
            
            try
            {
                // Both paths are checked before copying; a rejected path throws ArgumentException,
                // which is caught below as a report error.
                string cheminSource = ControlerChemin(sourceFileName);
                string destFileNameSecure = ControlerChemin(destFileName);
                // Copy does not overwrite, so an existing destination ends up as an IOException in
                // the report.
                File.Copy(cheminSource, destFileNameSecure);
            }
            catch (DirectoryNotFoundException ex)
            {
                result.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (IOException ex)
            {
                result.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (NotSupportedException ex)
            {
                result.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (System.Security.SecurityException ex)
            {
                result.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                result.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }
            catch (ArgumentException ex)
            {
                result.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Retire le suffix date par millisecondes à un nom de fichier pour ensuite lui ajouter la date courante.
        /// </summary>
        /// <param name="cheminFichier">Le chemin complet du fichier</param>
        /// <returns>le chemin du fichier renommé</returns>
        public static string RemoveAndAddSuffixNowToMillisecondsToFileName(string cheminFichier)
        {
            cheminFichier = RemoveSuffixDateToMillisecondsFromFileName(cheminFichier);
            return AddSuffixNowToMillisecondsToFileName(cheminFichier);
        }

        /// <summary>
        /// Retire le suffix date par millisecondes à un nom de fichier.
        /// </summary>
        /// <param name="cheminFichier">Le chemin complet du fichier</param>
        /// <returns>le chemin du fichier renommé</returns>
        public static string RemoveSuffixDateToMillisecondsFromFileName(string cheminFichier)
        {
            if (cheminFichier.IsNotNullOrEmpty())
            {
                string tmpFileName = Path.GetFileNameWithoutExtension(cheminFichier);

                // L'expression régulière ci-dessous vérifie la présence de 17 chiffres consécutifs à la fin du nom du fichier
                Regex motifSuffixe = new Regex(@"^.*\d{17}$");

                if (motifSuffixe.IsMatch(tmpFileName))
                {
                    // (17 chiffres [pour la date] + 1 caractère [pour le '_']) soit 18 caractères à supprimer
                    tmpFileName = tmpFileName.Substring(0, tmpFileName.Length - 18);
                }

                // The path is rebuilt through SecureCombine, which throws when the rebuilt path
                // leaves its directory.
                cheminFichier = SecurePath.SecureCombine(Path.GetDirectoryName(cheminFichier), tmpFileName + Path.GetExtension(cheminFichier));
            }

            return cheminFichier;
        }

        /// <summary>
        /// Ajoute le suffix date en millisecondes à un nom de fichier
        /// </summary>
        /// <param name="cheminFichier">le chemin du fichier</param>
        /// <returns>Le chemin du fichier modifié</returns>
        public static string AddSuffixNowToMillisecondsToFileName(string cheminFichier)
        {
            // The suffix is "_" followed by 17 digits, so for 2024-01-05 13:04:09.123 it is
            // "_20240105130409123".
            var suffixe = string.Format(CultureInfo.CurrentCulture, "_{0}", DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.CurrentCulture));

            return AddSuffixToFileName(cheminFichier, suffixe);
        }

        /// <summary>
        /// Ajoute un suffix à un nom de fichier
        /// </summary>
        /// <param name="fileName">Le chemin du fichier</param>
        /// <param name="suffix">Le suffix à ajouter</param>
        /// <returns>Le chemin du fichier modifié</returns>
        public static string AddSuffixToFileName(string fileName, string suffix)
        {
            if (fileName.IsNotNullOrEmpty())
            {
                string securedPath = ControlerChemin(fileName);
                FileInfo fileInfo = new FileInfo(securedPath);

                // The suffix goes before the extension: "a\rapport.txt" becomes "a\rapport_X.txt".
                fileName = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", Path.GetFileNameWithoutExtension(securedPath), suffix, fileInfo.Extension);
                if (fileInfo.DirectoryName.IsNotNullOrEmpty())
                {
                    fileName = SecurePath.SecureCombine(fileInfo.DirectoryName, fileName);
                }
            }

            return fileName;
        }

        /// <summary>
        /// Vérifier la sécurité d'un chemin
        /// </summary>
        /// <param name="chemin">le chemin définit</param>
        /// <returns>le chemin sécurisé</returns>
        public static string ControlerChemin(string chemin)
        {
            // Only a rooted path can pass: a relative input never starts with its full directory,
            // so it throws.
            string dirChemin = Path.GetDirectoryName(Path.GetFullPath(chemin));

            // si un répertoire est valide
            if (!string.IsNullOrEmpty(dirChemin))
            {
                // si le chemin contient le répertoire (pour éviter les tricks string ou la remontée sur le répertoire)
                if (chemin.StartsWith(dirChemin + Path.DirectorySeparatorChar))
                {
                    return Path.Combine(dirChemin, Path.GetFileName(chemin));
                }
            }

            throw new ArgumentException("Le format donné du répertoire n'est pas correct.", "chemin");
        }
    }
}
