using System;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Windows.Scaling
{
    /// <summary>
    /// Echelle d'un contenu qui s'ouvre : 1 quand il est ouvert (valeur vraie), 0 sinon.
    /// </summary>
    public class ScaleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value is bool && (bool)value) ? 1.0 : 0.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is double && (double)value > 0.0;
        }
    }
}
