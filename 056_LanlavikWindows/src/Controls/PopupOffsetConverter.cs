using System;
using System.Windows.Data;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Convertisseur permettant d'avoir un Binding assez générique pour décaler un popup.
    /// On peut binder un offsetx et décaler la popup d'un nombre de pixels souhaités dans le parameter.
    /// Ceci évite de créer un binding spécifique et de placer le popup au mauvais endroit.
    /// </summary>
    public class PopupOffsetConverter : IValueConverter
    {
        #region IValueConverter Membres

        /// <summary>
        /// Value must be a double; a parameter parsed with the current thread culture is added,
        /// e.g. 120 with "-8" gives 112, and unparsable or null leaves it unchanged.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double dValue = (double)value;
            double offset = 0;

            if (parameter != null && double.TryParse(parameter.ToString(), out offset))
            {
                return dValue + offset;
            }
            else
                return dValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
