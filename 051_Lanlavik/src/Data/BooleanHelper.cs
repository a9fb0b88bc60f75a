using System;
using System.Globalization;

namespace Lanlavik.Data
{
    /// <summary>
    /// Lecture d'un booléen écrit sous ses formes courantes (true/false, vrai/faux, oui/non, o/n, 1/0...).
    /// </summary>
    public static class BooleanHelper
    {
        private static readonly string[] _trueValues = { "true", "vrai", "oui", "o", "yes", "y", "t", "v", "x" };
        private static readonly string[] _falseValues = { "false", "faux", "non", "n", "no", "f", "" };

        /// <summary>
        /// Booléen du texte ; un nombre vaut vrai s'il n'est pas nul. Un texte non reconnu lève
        /// <see cref="FormatException"/>.
        /// </summary>
        public static bool Convert(string value)
        {
            if (value == null)
            {
                return false;
            }
            string text = value.Trim().ToLowerInvariant();
            if (Array.IndexOf(_trueValues, text) >= 0)
            {
                return true;
            }
            if (Array.IndexOf(_falseValues, text) >= 0)
            {
                return false;
            }
            decimal number;
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return number != 0;
            }
            throw new FormatException(string.Format(CultureInfo.CurrentCulture, "'{0}' n'est pas une valeur booléenne reconnue.", value));
        }
    }
}
