using System;
using System.Windows.Data;
using System.Windows.Media;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Convertisseur permettant de passer un boolean en couleur pour l'onglet journaux
    /// </summary>
    [ValueConversion(typeof(bool), typeof(SolidColorBrush))]
    public class ConvertisseurBoolVersCouleurRouge : IValueConverter
    {
        /// <summary>
        /// Throws if value is null or not a bool, so it should be bound only to a non-null bool.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //On renvoi rouge si la valeur est a vrai, et noir si la valeur est a faux
            return (bool)value ? (SolidColorBrush)Brushes.Red : (SolidColorBrush)Brushes.Black;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
