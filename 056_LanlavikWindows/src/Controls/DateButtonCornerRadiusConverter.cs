/*
 * Maps a date picker display mode to a CornerRadius read from the theme resources. ButtonOnly gets
 * one resource key and every other mode gets the other. Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
    [ValueConversion(typeof(ExtendedDatePickerDisplayMode), typeof(CornerRadius))]
    public class DateButtonCornerRadiusConverter : IValueConverter
    {
        #region IValueConverter Members

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast throws if the bound value is null or is not an
            // ExtendedDatePickerDisplayMode.
            var pickerDisplayMode = (ExtendedDatePickerDisplayMode) value;

            if (pickerDisplayMode == ExtendedDatePickerDisplayMode.ButtonOnly)
            {
                return (CornerRadius) ThemeHelper.FindResource("CornerRadius21");
            }
            return (CornerRadius) ThemeHelper.FindResource("CornerRadius18");
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
