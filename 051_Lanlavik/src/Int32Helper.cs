using System;
using System.Globalization;

namespace Lanlavik
{
    /// <summary>
    /// Conversions vers un entier.
    /// </summary>
    public static class Int32Helper
    {
        /// <summary>
        /// Convertit la valeur (entier, texte ou autre valeur convertible) en entier ; faux quand elle est nulle
        /// ou ne peut être convertie, <paramref name="result"/> valant alors 0.
        /// </summary>
        public static bool TryConvertToInt(object value, out int result)
        {
            result = 0;
            if (value == null || value == DBNull.Value)
            {
                return false;
            }
            if (value is int)
            {
                result = (int)value;
                return true;
            }
            string text = value as string;
            if (text != null)
            {
                return int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out result)
                    || int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
            }
            IConvertible convertible = value as IConvertible;
            if (convertible == null)
            {
                return false;
            }
            try
            {
                result = convertible.ToInt32(CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception exception) when (exception is FormatException || exception is InvalidCastException || exception is OverflowException)
            {
                result = 0;
                return false;
            }
        }

        /// <summary>
        /// Convertit le texte en entier ; null quand il est vide ou n'est pas un entier.
        /// </summary>
        public static int? ConvertStringToInt32(this string value)
        {
            int result;
            return TryConvertToInt(value, out result) ? result : (int?)null;
        }
    }
}
