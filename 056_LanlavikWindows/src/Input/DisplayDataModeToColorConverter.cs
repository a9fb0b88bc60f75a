namespace Lanlavik.Windows.Input
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Media;

    /// <summary>
    /// Colore l'élément du mode d'affichage spécifié (première valeur) quand il est le mode actif (deuxième valeur).
    /// </summary>
    public sealed class DisplayDataModeToColorConverter : IMultiValueConverter
    {
        private static readonly DisplayDataModeToBooleanConverter _isActive = new DisplayDataModeToBooleanConverter();

        /// <summary>
        /// Pinceau de sélection du système pour le mode actif, transparent sinon.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool)_isActive.Convert(values, typeof(bool), parameter, culture) ? SystemColors.HighlightBrush : Brushes.Transparent;
        }

        /// <summary>
        /// Le mode actif ne se déduit pas d'une couleur.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return new object[] { Binding.DoNothing, Binding.DoNothing };
        }
    }
}
