/*
 * Converts a bound value to Visibility one way: true gives Visible, and false, null or any
 * non-bool gives Hidden, which keeps layout space.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    public class EnableToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The as bool? cast gives null for non-bool input, and ?? then turns it into false.
            if ((value as bool?) ?? false)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Hidden;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
