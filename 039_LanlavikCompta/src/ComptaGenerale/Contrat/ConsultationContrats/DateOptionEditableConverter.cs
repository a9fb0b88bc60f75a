using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
    /// <summary>
    /// Date de levée d'option d'une ligne de contrat : la date (première valeur liée) n'est affichée que lorsque la levée d'option
    /// de la ligne est modifiable (deuxième valeur liée) ; une saisie revient à la date seule.
    /// </summary>
    public sealed class DateOptionEditableConverter : IMultiValueConverter
    {
        /// <summary>
        /// Instance partagée.
        /// </summary>
        public static readonly DateOptionEditableConverter Instance = new DateOptionEditableConverter();

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length < 2 || !(values[1] is bool) || !(bool)values[1])
                return null;
            return values[0] == DependencyProperty.UnsetValue ? null : values[0];
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return new[] { value, Binding.DoNothing };
        }
    }
}
