/*
 * Converts a boolean binding value into a scrolling mode: true gives Auto and false gives
 * Disabled. ConvertBack treats Visible and Auto as true and anything else as false, so both values
 * survive a round trip. Convert unboxes value directly, so null or a non-bool value throws.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace Lanlavik.Windows.Host
{
    public class IsScrollableConverter : IValueConverter
    {
        public object Convert(Object value, Type targetType, Object parameter, global::System.Globalization.CultureInfo culture)
        {
            if ((bool)value)
            {
                return ScrollBarVisibility.Auto;
            }
            else
            {
                return ScrollBarVisibility.Disabled;
            }
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, global::System.Globalization.CultureInfo culture)
        {
            switch ((ScrollBarVisibility)value)
            {
                case ScrollBarVisibility.Visible:
                case ScrollBarVisibility.Auto:
                    return true;

                case ScrollBarVisibility.Hidden:
                case ScrollBarVisibility.Disabled:
                default:
                    return false;
            }
        }
    }
}
