using System;
using System.Windows.Data;
using System.Windows.Media;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Converts a string value to characteristic color.
    /// </summary>
    [ValueConversion(typeof(string), typeof(SolidColorBrush))]
    public class StringToColorBrushConverter : IValueConverter
    {
        /// <summary>
        /// Converts the specified value to characteristic color.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Brush concerned.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var key = (string)value;

            // Null or empty keys give black instead of a resource lookup.
            if (string.IsNullOrEmpty(key))
            {
                return new SolidColorBrush(Colors.Black);
            }

            // A non-empty key is used as a theme resource key, so the result is whatever that
            // resource is, not always a SolidColorBrush.
            return ThemeHelper.FindResource(key.ToString());
        }

        /// <inheritdoc/>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null comes back as an empty string, not null.
            return value == null ? string.Empty : value.ToString();
        }
    }
}
