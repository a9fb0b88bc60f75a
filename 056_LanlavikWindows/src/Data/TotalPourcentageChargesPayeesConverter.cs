using System;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Part des charges payées : le montant payé (deuxième valeur liée) rapporté au montant total (première valeur
    /// liée), mis en forme avec l'expression de format (troisième valeur liée, par exemple <c>{0:P}</c>) ; un total
    /// nul ne donne pas de part.
    /// </summary>
    public class TotalPourcentageChargesPayeesConverter : IMultiValueConverter
    {
        /// <summary>
        /// Instance partagée.
        /// </summary>
        public static readonly TotalPourcentageChargesPayeesConverter Instance = new TotalPourcentageChargesPayeesConverter();

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length < 2 || !(values[0] is decimal) || !(values[1] is decimal))
                return string.Empty;
            decimal total = (decimal)values[0];
            if (total == 0m)
                return string.Empty;
            decimal part = (decimal)values[1] / total;
            string format = values.Length > 2 ? values[2] as string : null;
            return string.IsNullOrEmpty(format) ? part.ToString(culture) : string.Format(culture, format, part);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
