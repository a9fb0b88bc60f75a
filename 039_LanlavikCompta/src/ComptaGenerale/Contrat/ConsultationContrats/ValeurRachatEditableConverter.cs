using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
    /// <summary>
    /// Valeur de rachat d'une ligne de contrat : le montant (première valeur liée) n'est affichée que lorsque la levée d'option
    /// de la ligne est modifiable (deuxième valeur liée) ; une saisie revient à le montant seule.
    /// </summary>
    public sealed class ValeurRachatEditableConverter : IMultiValueConverter
    {
        /// <summary>
        /// Instance partagée.
        /// </summary>
        public static readonly ValeurRachatEditableConverter Instance = new ValeurRachatEditableConverter();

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
