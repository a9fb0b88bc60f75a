/*
 * Maps a bound value to Visibility: a non-empty string gives Visible, while null, an empty string
 * or any non-string value gives Collapsed. ConvertBack throws NotSupportedException, so the
 * conversion cannot be reversed.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    public class StringToVisibilityConverter : IValueConverter
    {

        public object Convert(object value, Type targetType,
                               object parameter, System.Globalization.CultureInfo culture)
        {
            string strInput = string.Empty;

            // Check NULL
            if (value is string)
                strInput = (string)value;

            return string.IsNullOrEmpty(strInput) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType,
                                   object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
