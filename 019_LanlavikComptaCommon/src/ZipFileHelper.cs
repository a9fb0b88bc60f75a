/*
 * Reads values stored as tagged lines in a zip archive's comment. The comment is split on
 * Environment.NewLine, and the first line starting with "Destination=" or "Date=", ignoring case,
 * supplies the text after the tag. The destination lookup returns an empty string when nothing
 * usable is found, while the date lookup falls back to the file's last write time.
 */
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// classe ZipFile Helper.
    /// </summary>
    public static class ZipFileHelper
    {
        #region Champs 

        /// <summary>
        ///  balise destination appelable.
        /// </summary>
        private const string baliseDestinationId = "Destination=";

        /// <summary>
        /// balise date appelable
        /// </summary>
        private const string baliseDateId = "Date=";

        #endregion

        #region Méthode 

        /// <summary>
        /// Recuperation du répertoire de destination.
        /// </summary>
        /// <param name="archive">archive The archive .</param>
        /// <returns>result string.</returns>
        public static string RecupererRepertoireDestination(ZipFile archive)
        {
            string repertoireDestination = string.Empty;
            // A null archive or an empty comment yields the empty string.
            if (archive?.Comment != null && !string.IsNullOrEmpty(archive.Comment))
            {
                // Only the first matching line counts, and the split runs under a regex timeout,
                // so an overlong match throws instead of hanging.
                string comListe = new List<string>(Regex.Split(archive.Comment, Environment.NewLine, RegexOptions.None, Constants.RegexDefaultMatchTimeout)).FirstOrDefault(com => com.StartsWith(baliseDestinationId, true, CultureInfo.CurrentCulture));
                if (!string.IsNullOrWhiteSpace(comListe))
                {
                    // For example "Destination=Export" gives "Export", and a bare "Destination="
                    // gives an empty string.
                    repertoireDestination = comListe.Substring(baliseDestinationId.Length, comListe.Length - baliseDestinationId.Length);
                }
            }
            return repertoireDestination;
        }
        /// <summary>
        /// Recupere la date du fichier.
        /// </summary>
        /// <param name="fichier">fichier .</param>
        /// <returns>Datetime de la dernier modification du fichier.</returns>
        public static DateTime RecupererDateFichier(string fichier)
        {
            // Default result, kept whenever the comment holds no parsable Date= line.
            DateTime dateResultat = File.GetLastWriteTime(fichier);
            using (ZipFile archive = new ZipFile(fichier))
            {
                if (!string.IsNullOrEmpty(archive.Comment))
                {
                    string comListe = new List<string>(Regex.Split(archive.Comment, Environment.NewLine, RegexOptions.None, Constants.RegexDefaultMatchTimeout)).FirstOrDefault(com => com.StartsWith(baliseDateId, true, CultureInfo.CurrentCulture));
                    // The length check skips a bare "Date=" with nothing after it.
                    if (!string.IsNullOrWhiteSpace(comListe) && comListe.Length > baliseDateId.Length)
                    {
                        DateTime dateComment;
                        string substringComment = comListe.Substring(baliseDateId.Length, comListe.Length - baliseDateId.Length);
                        // Parsed with the French culture, so numeric dates are read day first;
                        // text that fails to parse leaves the last write time.
                        if (DateTime.TryParse(substringComment, CultureInfo.GetCultureInfo("fr-fr"), DateTimeStyles.None, out dateComment))
                        {
                            dateResultat = dateComment;
                        }
                    }
                }
            }
            return dateResultat;
        }
        #endregion
    }
}
