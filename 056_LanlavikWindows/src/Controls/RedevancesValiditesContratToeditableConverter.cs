using System;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Convertit la validité des redevances d'un contrat en possibilité de modifier la ligne : une ligne sans
    /// validité n'est pas modifiable, une validité booléenne est reprise telle quelle.
    /// </summary>
    public sealed class RedevancesValiditesContratToeditableConverter : IValueConverter
    {
        /// <summary>
        /// Instance partagée.
        /// </summary>
        public static readonly RedevancesValiditesContratToeditableConverter Instance = new RedevancesValiditesContratToeditableConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || value == DBNull.Value)
                return false;
            if (value is bool)
                return value;
            return !string.IsNullOrEmpty(value.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
