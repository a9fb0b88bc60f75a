using System;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Met en forme une valeur (première valeur liée) avec une expression de format (deuxième valeur liée,
    /// par exemple <c>{0:F2}</c>) ; sans format, la valeur est donnée en texte.
    /// </summary>
    public class FormatExpressionToStringConverter : IMultiValueConverter
    {
        /// <summary>
        /// Instance partagée.
        /// </summary>
        public static readonly FormatExpressionToStringConverter Instance = new FormatExpressionToStringConverter();

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length == 0)
                return string.Empty;
            object valeur = values[0];
            if (valeur == null || valeur == DBNull.Value || valeur == System.Windows.DependencyProperty.UnsetValue)
                return string.Empty;
            string format = values.Length > 1 ? values[1] as string : null;
            return string.IsNullOrEmpty(format) ? System.Convert.ToString(valeur, culture) : string.Format(culture, format, valeur);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
