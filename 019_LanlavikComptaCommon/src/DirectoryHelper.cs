/*
 * Wraps directory and file-name operations so that expected file-system exceptions come back as
 * errors in a BusinessResult. CreationRepertoireSiInexistant calls CreateDirectory only when the
 * folder is missing and merges its result into its own. The rights check writes, reads and deletes
 * a throwaway file in the target folder. The invalid-character replacement is separate, pure
 * string work.
 */
using System;
using System.IO;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Fonctions dédiés pour les fichiers (sauver, charger...)
    /// </summary>
    public static class DirectoryHelper
    {
        /// <summary>
        /// A null or empty path returns an empty result without touching the disk. Otherwise every
        /// missing parent folder is created, and each caught exception becomes one DonneeIncorrecte
        /// error whose localized message receives the path, plus the system message for a generic
        /// IOException.
        /// </summary>
        public static BusinessResult CreateDirectory(String path)
        {
            BusinessResult result = new BusinessResult();

            // -- Contrôle du chemin nécessaire
            if (!String.IsNullOrEmpty(path))
            {
                try
                {
                    // -- Créé tous les répertoires nécessaires s'ils n'existent pas
                    Directory.CreateDirectory(path);
                }
                catch (PathTooLongException)
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.DirectoryHelper.ErreurCreationRepertoire_Longueur"), path);
                }
                catch (DirectoryNotFoundException)
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.DirectoryHelper.ErreurCreationRepertoire_Invalide"), path);
                }
                catch (IOException ex)
                {
                    // PathTooLongException and DirectoryNotFoundException derive from IOException,
                    // so their handlers must stay above this one to keep their own messages.
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.DirectoryHelper.ErreurCreationRepertoire"), path, ex.Message);
                }
                catch (UnauthorizedAccessException)
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.DirectoryHelper.ErreurCreationRepertoire_Droits"), path);
                }
                catch (ArgumentException)
                {
                    // ArgumentException covers malformed path strings such as invalid characters,
                    // and it shares its message with NotSupportedException below.
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.DirectoryHelper.ErreurCreationRepertoire_Caracteres"), path);
                }
                catch (NotSupportedException)
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.DirectoryHelper.ErreurCreationRepertoire_Caracteres"), path);
                }
            }
            return result;
        }

        /// <summary>
        /// Remplacer les caractères non valides dans la chaine de caractères
        /// </summary>
        /// <param name="chaineAVerifier"></param>
        /// <param name="valeurDeRemplacement">A UTILISER POUR UN FICHIER UNIQUEMENT</param>
        /// <returns></returns>
        public static string RemplacerCaracteresInvalides(string chaineAVerifier, string valeurDeRemplacement)
        {
            // Null or empty input returns String.Empty, not null.
            string result = String.Empty;
            if (chaineAVerifier.IsNotNullOrEmpty())
            {
                // Builds a regex character class of every character the platform rejects in a file
                // name, and escaping keeps regex metacharacters literal. For example, 'a/b' with
                // '_' gives 'a_b'. The default timeout bounds the match time.
                string cheminFichier = "[" + Regex.Escape(new String(Path.GetInvalidFileNameChars())) + "]";
                result = Regex.Replace(chaineAVerifier, cheminFichier, valeurDeRemplacement, RegexOptions.None, Constants.RegexDefaultMatchTimeout);
            }
            return result;
        }

        public static BusinessResult VerifierDroitsRepertoireLectureEcriture(string cheminRepertoire)
        {
            BusinessResult result = new BusinessResult();

            // A missing path is reported as a DroitFonctionnalite error, like the rights failures
            // below, so callers see one error kind for each refusal.
            if (cheminRepertoire.IsNullOrEmpty())
            {
                result.AddError(COBusinessErrorKinds.DroitFonctionnalite, "Common.DirectoryHelper.ErreurRepertoireNull");
            }
            else
            {
                // On vérifie si le répertoire existe 
                DirectoryInfo dirInfo = new DirectoryInfo(cheminRepertoire);
                if (!dirInfo.Exists)
                {
                    result.AddError(COBusinessErrorKinds.DroitFonctionnalite, "Common.DirectoryHelper.ErreurRepertoireInexistant", cheminRepertoire);
                }
                else
                {
                    // A fresh GUID name keeps the probe file apart from existing files, so the
                    // cleanup in finally deletes only the probe.
                    FileInfo fileInfo = new FileInfo(Path.Combine(cheminRepertoire, Guid.NewGuid().ToString() + ".TestDroits"));
                    try
                    {
                        // on essaie de writer un fichier test pour vérifier qu'il soit bien accessible en écriture
                        using (FileStream fs = fileInfo.Create())
                        {
                            // Writing a few bytes proves write access, and reopening the file as
                            // text afterwards proves read access. Only access-rights exceptions
                            // become errors; other I/O exceptions propagate to the caller after
                            // the cleanup.
                            Byte[] title = new UTF8Encoding(true).GetBytes("test.");
                            fs.Write(title, 0, title.Length);
                        }

                        // Maintenant on vérifie que l'on ai accès en lecture aussi 
                        fileInfo.OpenText().Close();
                    }
                    catch (UnauthorizedAccessException)
                    {
                        result.AddError(COBusinessErrorKinds.DroitFonctionnalite, "Common.DirectoryHelper.EchecRepertoireNonAccessible", cheminRepertoire);
                    }
                    catch (SecurityException)
                    {
                        result.AddError(COBusinessErrorKinds.DroitFonctionnalite, "Common.DirectoryHelper.EchecRepertoireNonAccessible", cheminRepertoire);
                    }
                    finally
                    {
                        // Quoi qu 'il arrive il faut supprimer le fichier créé précèdemment
                        if (fileInfo != null && fileInfo.Exists)
                        {
                            fileInfo.Delete();
                        }
                    }
                }

            }

            return result;
        }

        public static BusinessResult CreationRepertoireSiInexistant(string cheminRepertoire)
        {
            BusinessResult result = new BusinessResult();
            // Directory.Exists is false for a null or empty path, and CreateDirectory then returns
            // an empty result, so such a path yields no error.
            if (!Directory.Exists(cheminRepertoire))
            {
                result.Merge(CreateDirectory(cheminRepertoire));
            }
            return result;
        }
    }
}
