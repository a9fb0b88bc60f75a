using System;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Classe helper du parseur
    /// </summary>
    public static class ChaineParseur
    {
        /// <summary>
        /// Permet de tester la valeur passée en paramètre et de la renvoyer si conforme
        /// </summary>
        /// <param name="chaine">La chaine à tester</param>
        /// <returns>La chaine conforme</returns>
        public static string ParseChaine(string chaine)
        {
            if (string.IsNullOrEmpty(chaine))
            {
                return chaine;
            }

            // Only a leading double quote is checked; the closing character is assumed to be a
            // quote and dropped without being checked. Example: "\"a\\\"b\"" gives a"b.
            if (!chaine.Substring(0, 1).Equals("\""))
            {
                return chaine;
            }
            // A one-character input "\"" makes Length - 2 negative and Substring throws.
            return chaine.Substring(1, chaine.Length - 2).Replace("\\\"", "\"");
        }

        /// <summary>
        /// Permet de renvoyer une date en fonction d'une chaine entoutué par des simples quotes.
        /// </summary>
        /// <param name="chaine">La chaine à découper</param>
        /// <returns>La date une fois extraite de la chaine.</returns>
        public static DateTime? ParseDate(string chaine)
        {
            // Unlike ParseChaine, an empty input throws here instead of being returned.
            if (string.IsNullOrEmpty(chaine))
                throw new ArgumentNullException("chaine", "LA chaine à traduire en date ne doit pas être vide ou null");

            // The first and last characters are dropped without checking that they are quotes, and
            // a single-character input throws.
            string chaineInterieure = chaine.Substring(1, chaine.Length - 2);
            char[] charsSeparateurs = new char[] { ' ', '/', '.', '-' };
            DateTime date;
            // Space, dot and dash are normalised to slashes so "'01.02.2020'" and "'01-02-2020'"
            // are parsed alike; day and month order still follow the current culture.
            string[] morceaux = chaineInterieure.Split(charsSeparateurs);
            if (DateTime.TryParse(string.Join("/", morceaux), CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out date))
            {
                return date;
            }

            // Failure returns null instead of throwing, so callers must handle a null date.
            return null;
        }

        /// <summary>
        /// Méthode de conversion d'une chaine en Décimal.
        /// </summary>
        /// <param name="chaine">Chaine à convertir</param>
        /// <param name="retour">out : chaine castée en décimal</param>
        /// <returns>True ou false</returns>
        public static bool TryParseNombreDecimal(string chaine, out decimal retour)
        {
            // Cloned because CurrentInfo is read-only; the current culture's other settings are
            // kept.
            var formatNombreDenormalized = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
            // A dot in the text makes it the decimal separator, otherwise the comma is used.
            // Example: "1.5" and "1,5" both give 1.5. A null input throws here.
            if (chaine.Contains('.')) // Il s'agit d'une constante
            {
                formatNombreDenormalized.NumberDecimalSeparator = ".";
            }
            else
            {
                formatNombreDenormalized.NumberDecimalSeparator = ",";
            }
            // NumberStyles.Any also accepts thousands separators, currency symbols and exponents
            // around the chosen separator.
            return decimal.TryParse(chaine, NumberStyles.Any, formatNombreDenormalized, out retour);
        }
    }
}
