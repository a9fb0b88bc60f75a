using System;
using System.Globalization;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.Plateforme
{
    /// <summary>
    /// Classe permettant de gérer certaines règle métier de l'import de relevés bancaires depuis la plteforme
    /// </summary>
    public static class ImportReleveBancairePlateformeRules
    {
        /// <summary>
        /// The folder code must not contain this marker, because extraction cuts at its first
        /// occurrence.
        /// </summary>
        private const string Separateur = "-RBIntermed-";

        /// <summary>
        /// Construit le nom de fichier temporaire de travail de l'import de relevé bancaire depuis la plateforme
        /// </summary>
        /// <param name="codeDossier">Code du dossier comptable</param>
        /// <returns>Le nom du fichier temporaire</returns>
        public static string ObtenirNomFichier(string codeDossier)
        {
            // Builds code + marker + local time as yyyyMMddHHmmss + ".json". The time has
            // one-second resolution, so two calls in the same second for the same folder give the
            // same name.
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2:yyyyMMddHHmmss}.json", codeDossier, Separateur, DateTime.Now);
        }

        /// <summary>
        /// Extrait le code du dossier comptable du nom de fichier temporaire de travail de l'import de relevé bancaire depuis la plateforme
        /// </summary>
        /// <param name="nomFichier">Nom du fichier</param>
        /// <returns>Le code du dossier comptable, ou une chaîne vide s'il n'est pas trouvé</returns>
        public static string ObtenirCodeDossierParNomFichier(string nomFichier)
        {
            var codeDossier = String.Empty;
            // Only the file name is searched, so a directory that contains the marker cannot be
            // mistaken for it.
            nomFichier = Path.GetFileName(nomFichier);
            var index = nomFichier.IndexOf(Separateur, StringComparison.InvariantCulture);
            // Requires index > 0, so a name that starts with the marker, or has no marker, yields
            // an empty code.
            if (index > 0)
            {
                codeDossier = nomFichier.Substring(0,index);
            }
            return codeDossier;
        }
    }
}
