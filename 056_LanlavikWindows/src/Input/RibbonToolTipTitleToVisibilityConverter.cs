namespace Lanlavik.Windows.Input
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Masque l'infobulle du ruban qui n'a pas de titre : un titre vide ou absent donne <see cref="Visibility.Collapsed"/>.
    /// </summary>
    public sealed class RibbonToolTipTitleToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Visible quand le titre a un texte.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || (value is string && string.IsNullOrWhiteSpace((string)value)))
            {
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }

        /// <summary>
        /// Le titre ne se déduit pas de la visibilité.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
