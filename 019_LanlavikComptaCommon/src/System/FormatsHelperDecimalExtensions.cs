/*
 * Extension methods on decimal and nullable decimal that turn amounts, rates and quantities into
 * text in the current culture, using the format string that FormatsHelper gives for the requested
 * number of decimals. The nullable overloads hand their value to the non-null ones.
 */
using Lanlavik.Compta.Common;
using System.Globalization;

namespace System
{
    public static class FormatsHelperDecimalExtensions
    {
        public static string ToStringMontantFormate(this decimal valeur, int nbDecimales)
        {
            string format = FormatsHelper.ObtenirFormatTextMontantPositif(nbDecimales);
            return valeur.ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// A null amount returns the literal "0" instead of a formatted value, so it can differ
        /// from 0m formatted with the same number of decimals.
        /// </summary>
        public static string ToStringMontantFormate(this decimal? valeur, int nbDecimales)
        {
            if (valeur.HasValue) return valeur.Value.ToStringMontantFormate(nbDecimales);
            else return "0";
        }

        public static string ToStringTauxFormate(this decimal valeur, int nbDecimales)
        {
            string format = FormatsHelper.ObtenirFormatTextTauxPositif(nbDecimales);
            return valeur.ToString(format, CultureInfo.CurrentCulture);
        }

        public static string ToStringTauxFormate(this decimal? valeur, int nbDecimales)
        {
            if (valeur.HasValue) return valeur.Value.ToStringTauxFormate(nbDecimales);
            else return "0";
        }

        /// <summary>
        /// Quantities take no decimal count and use one fixed format from FormatsHelper.
        /// </summary>
        public static string ToStringQuantiteFormate(this decimal valeur)
        {
            string format = FormatsHelper.FormatTextQuantite;
            return valeur.ToString(format, CultureInfo.CurrentCulture);
        }
    }
}
