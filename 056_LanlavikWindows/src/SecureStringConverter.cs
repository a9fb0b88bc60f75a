using System;
using System.Globalization;
using System.Security;
using System.Windows.Data;
using Lanlavik.Security;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Convertiseur qui permet de lier une chaîne de caractères à une
    /// chaîne sécurisée. Sert principalement aux cellules d'une grille.
    /// </summary>
    class SecureStringConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Convertit une chaîne de caractères sécurisée en une chaîne normale.
        /// </summary>
        /// <param name="value">Valeur à convertir.</param>
        /// <param name="targetType">Type de la valeur à convertir.</param>
        /// <param name="parameter">Paramètre de conversion.</param>
        /// <param name="culture">Culture.</param>
        /// <returns>Be value.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a SecureString is turned into plain text; every other value, null included,
            // passes through unchanged.
            if (null != value && value is SecureString)
            {
                return value as SecureString != null ? Lanlavik.Security.SecureStringHelper.ConvertToString(value as SecureString) : null;
            }
            return value;
        }

        /// <summary>
        /// Convertit une chaîne de caractères en une chaîne sécurisée.
        /// </summary>
        /// <param name="value">Valeur à convertir.</param>
        /// <param name="targetType">Type de la valeur à convertir.</param>
        /// <param name="parameter">Paramètre de conversion.</param>
        /// <param name="culture">Culture.</param>
        /// <returns>The converted value.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a string is passed on as null; the result for null depends on
            // SecureStringHelper.
            return SecureStringHelper.ConvertToSecureString(value as string);
        }

        #endregion
    }
}
