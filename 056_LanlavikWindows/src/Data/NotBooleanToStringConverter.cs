using System;
using System.Globalization;
using System.Windows.Data;
namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Convertisseur pour affichage d'un coche
    /// </summary>
    public sealed class NotBooleanToStringConverter : IValueConverter
    {
        #region Methods

        /// <summary>
        /// Convertit un booleen en chaîne de caractères
        /// </summary>
        /// <param name="value">Display value</param>
        /// <param name="targetType">Display target type (ie. System.double)</param>
        /// <param name="parameter">Display parameter defined in xaml</param>
        /// <param name="culture">Display culture info</param>
        /// <returns>true or false in string</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string ret = string.Empty;
            // The type test passes only for a boxed bool, so null or a value of any other type
            // gives an empty string.
            if (value != null && value.GetType().IsAssignableFrom(typeof(bool)))
            {
                // The logic is inverted: false shows "Yes" and true shows "No".
                ret = !(bool)value ? Lanlavik.FrameworkResources.Instance.GetString("Main.Yes") : Lanlavik.FrameworkResources.Instance.GetString("Main.No");
            }
            return ret;
        }

        /// <summary>
        /// Inverse la conversion (Not for OneWayToSource Binding)
        /// </summary>
        /// <param name="value">Display value</param>
        /// <param name="targetType">Display target type (ie. System.double)</param>
        /// <param name="parameter">Display parameter defined in xaml</param>
        /// <param name="culture">Display culture info</param>
        /// <exception cref="NotImplementedException"></exception>
        /// <returns>Pas de retour</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter is display-only; a TwoWay binding would throw on write-back.
            throw new NotImplementedException();
        }

        #endregion
    }
}
