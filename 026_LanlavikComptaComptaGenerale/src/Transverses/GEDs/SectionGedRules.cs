/*
 * Splits a document path into its section label, file name and extension, and joins those parts
 * back into a path, using the backslash separator. Two helpers also turn an edition end date into
 * year-month keys. The two-output Decouper delegates to the four-output one. Assembler does not
 * add the leading double backslash, but labels produced by Decouper already carry it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;


namespace Lanlavik.Compta.ComptaGenerale.Transverses.GEDs {

    public static class SectionGedRules {
        #region constantes

        public static readonly Char Separateur = '\\';
        /// <summary>
        /// Verbatim string holding two backslashes, prepended to any input that does not start with
        /// them.
        /// </summary>
        private const String _ChaineDebut = @"\\";

        #endregion

        #region méthodes publiques

        public static void Decouper(String cheminComplet, out String libelleSectionGed, out String document, out String extension) {
            libelleSectionGed = String.Empty;
            document = String.Empty;
            extension = String.Empty;

            if (!String.IsNullOrEmpty(cheminComplet)) {
                cheminComplet = cheminComplet.Trim();

                if (!cheminComplet.StartsWith(_ChaineDebut, StringComparison.Ordinal)) {
                    cheminComplet = _ChaineDebut + cheminComplet;
                }

                // For "doc.pdf", the prefixed string "\\doc.pdf" splits into "", "" and "doc.pdf".
                String[] chemins = cheminComplet.Split(new Char[] { Separateur });

                if (chemins.Any()) {
                    String documentAvecExtension = chemins.Last();
                    // The label is what remains once the separator and last segment are removed:
                    // "Factures\a.pdf" becomes "\\Factures\a.pdf", leaving "\\Factures".
                    libelleSectionGed = cheminComplet.Replace(Separateur + documentAvecExtension, String.Empty);

                    // A bare file name such as "doc.pdf" leaves only "\", which counts as no
                    // section.
                    if (String.Equals(libelleSectionGed, Separateur.ToString())) {
                        libelleSectionGed = String.Empty;
                    }

                    document = Path.GetFileNameWithoutExtension(documentAvecExtension);
                    // The extension keeps its leading dot, so Assembler can concatenate it
                    // directly.
                    extension = Path.GetExtension(documentAvecExtension);
                }
            }
        }

        public static void Decouper(String cheminComplet, out String libelleSectionGed, out String documentAvecExtension) {
            String document;
            String extension;
            Decouper(cheminComplet, out libelleSectionGed, out document, out extension);
            documentAvecExtension = document + extension;
        }

        public static String Assembler(String libelleSectionGed, String document, String extension) {
            String documentAvecExtension = document + extension;
            String resultat = documentAvecExtension;

            // Without a file name the result is empty even if a label is given; without a label it
            // is the file name alone.
            if ((!String.IsNullOrEmpty(documentAvecExtension)) && (!String.IsNullOrEmpty(libelleSectionGed))) {
                resultat = libelleSectionGed + Separateur + documentAvecExtension;
            }

            return resultat;
        }

        public static Int32 FormatAnneeMois(DateTime dateFinEdition) {
            // March 2024 gives 202403.
            return dateFinEdition.Year * 100 + dateFinEdition.Month;
        }

        /// <summary>
        /// Result depends on the current culture, for example "03-Mars" under French.
        /// </summary>
        public static String FormatMois(DateTime dateFinEdition) {
            return dateFinEdition.ToString("MM-", CultureInfo.CurrentCulture) +
                   dateFinEdition.ToString("MMMM", CultureInfo.CurrentCulture).Substring(0, 1).ToUpper(CultureInfo.CurrentCulture) +
                   dateFinEdition.ToString("MMMM", CultureInfo.CurrentCulture).Substring(1).ToLower(CultureInfo.CurrentCulture);
        }

        #endregion
    }
}
