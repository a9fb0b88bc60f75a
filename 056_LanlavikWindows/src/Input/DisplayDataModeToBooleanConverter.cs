namespace Lanlavik.Windows.Input
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Indique si le mode d'affichage spécifié (première valeur) est le mode actif (deuxième valeur).
    /// </summary>
    public sealed class DisplayDataModeToBooleanConverter : IMultiValueConverter
    {
        /// <summary>
        /// Vrai quand les deux valeurs désignent le même mode.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values != null && values.Length >= 2 && values[0] is DisplayDataMode && ReferenceEquals(values[0], values[1]);
        }

        /// <summary>
        /// Le mode actif ne se déduit pas d'un booléen.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return new object[] { Binding.DoNothing, Binding.DoNothing };
        }
    }
}
