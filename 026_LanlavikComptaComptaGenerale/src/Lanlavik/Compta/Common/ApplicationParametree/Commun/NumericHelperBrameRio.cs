/*
 * Reads and checks decimal values for the accounting code: it extracts the digits after the
 * decimal separator, truncates boxed numbers to int, parses user-typed strings, and validates
 * amounts against a digit-count format. TenterConvertirEnMonetaire builds that format from a
 * currency's unit-price precision and hands it to VerifierFormatNumerique, which relies on
 * FormattageDonneeRules to split it into integer and decimal digit counts.
 */
using System;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe qui fournit des méthodes de manipulation des nombres.
    /// </summary>
    public static class NumericHelperBrameRio
    {
        #region Méthodes
        /// <summary>
        /// Permet d'obtenir la partie décimale d'un nombre si elle existe.
        /// </summary>
        /// <param name="num">Nombre.</param>
        /// <returns>Retourne la partie décimale.</returns>
        public static int GetDecimalPart(this decimal num)
        {
            // The decimal's scale is kept, so 1.50m gives "1,50" under a French culture and the
            // result is 50, not 5.
            string str = num.ToString(CultureInfo.CurrentCulture);
            int idx = str.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, StringComparison.OrdinalIgnoreCase);
            // idx is -1 for whole numbers, which then return 0.
            if (idx > 0)
            {
                // A long fractional part can exceed int, so the parsed value is capped at
                // int.MaxValue before the cast.
                return (int)Math.Min(decimal.Parse(str.Substring(idx + 1), CultureInfo.CurrentCulture), int.MaxValue);
            }
            return 0;
        }
        #endregion

        #region Méthodes liées au Hack MWC

        /// <summary>
        /// Fonction autorisée :
        /// Permet de recupérer la valeur de la partie entiére d'un nombre numérique sans risque d'erreur.
        /// En cas d'erreur il retourne une valeur par défaut.
        /// </summary>
        /// <param name="valueToTruncate"></param>
        /// <param name="resultat"></param>
        /// <returns></returns>
        public static bool TenterObtenirPartieEntiere(object valueToTruncate, out int resultat)
        {
            int maxValue = int.MaxValue;
            int minValue = int.MinValue;

            resultat = 0;

            if (valueToTruncate == null)
            {
                return false;
            }

            // A boxed int matches int?, so both int and int? arguments take this branch; long,
            // double and other types fall to the final else and return false.
            if (valueToTruncate is int?)
            {
                resultat = ((int?)valueToTruncate).Value;
                return true;
            }
            else if (valueToTruncate is decimal?)
            {
                if (((decimal?)valueToTruncate) > (decimal)maxValue || ((decimal?)valueToTruncate) < (decimal)minValue)
                {
                    return false;
                }
                // The cast truncates toward zero: 3.9m gives 3 and -3.9m gives -3.
                resultat = (int)((decimal?)valueToTruncate).Value;
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        public static bool ConvertirEnNombre(string str, out decimal resultat)
        {
            // Spaces are removed and commas become dots before invariant parsing, so "1 234,5"
            // parses as 1234.5; str must not be null because Trim is called on it.
            return decimal.TryParse(str.Trim().Replace(" ", "").Replace(",", "."),
                                    System.Globalization.NumberStyles.Number,
                                    CultureInfo.InvariantCulture,
                                    out resultat);
        }

        private static bool VerifierFormatNumerique(decimal nombre, string format)
        {
            bool resultat = true;
            // Décomposition du format avec outil
            int formatEntier;
            int formatDecimal;
            if (!FormattageDonneeRules.DecomposerFormatMonetaire(format, out formatEntier, out formatDecimal))
            {
                resultat = false;
            }

            if (resultat)
            {
                // A minus sign stays in the integer part and counts toward its length.
                var tabNbr = nombre.ToString(CultureInfo.CurrentCulture).Split(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray());
                var partieEntiere = tabNbr[0];
                var partieDecimal = tabNbr.Length > 1 ? tabNbr[1] : string.Empty;
                var sizeEntiere = partieEntiere.Length;
                var sizeDecimal = partieDecimal.Length;
                // Si nombre entier trop grand en fonction du format
                if (sizeEntiere > formatEntier || sizeDecimal > formatDecimal)
                {
                    resultat = false;
                }

                // A format with no decimals also requires the value to fit in an int.
                if (resultat && formatDecimal == 0)
                {
                    if (nombre < int.MinValue || nombre > int.MaxValue)
                    {
                        return false;
                    }
                }
            }

            return resultat;
        }

        public static bool TenterConvertirEnMonetaire(decimal nombre, Lanlavik.CFGIP.General.Production.Devises.Devise devise, out decimal resultat)
        {
            resultat = 0;
            //Format Prix unitaire.
            string unFormat = string.Format(CultureInfo.InvariantCulture, "10.{0}", devise.PrecisionPu);
            bool success = VerifierFormatNumerique(nombre, unFormat);
            if (success)
            {
                resultat = nombre;
            }
            return success;
        }
    }
}
