/*
 * Converts a Color to true unless it equals Colors.Transparent. Equality compares all four
 * channels, so another fully transparent color such as #00000000 still gives true.
 */
using System;
using System.Globalization;
using System.Windows.Media;
using System.Windows.Data;

namespace Lanlavik.Windows
{
    internal class IsNotTransparentColorConverter : IValueConverter
    {
        #region IValueConverter Membres

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool valueIsNotTransparent = true;
            // A null value counts as not transparent; a non-null value must be a Color or the cast
            // throws.
            if (null != value && ((Color)value == Colors.Transparent))
                valueIsNotTransparent = false;

            return valueIsNotTransparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
