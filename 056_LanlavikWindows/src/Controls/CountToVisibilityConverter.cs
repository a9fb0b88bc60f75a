/*
 * Maps an integer count to a Visibility value: zero or any negative count collapses the element
 * and any positive count shows it, in one direction only.
 */
namespace Lanlavik.Windows.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Data;

    public class CountToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value is unboxed directly, so a null or non-int input throws instead of being
            // treated as zero.
            int count = (int)value;

            if (count <= 0)
            {
                return Visibility.Collapsed;
            }
            
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
