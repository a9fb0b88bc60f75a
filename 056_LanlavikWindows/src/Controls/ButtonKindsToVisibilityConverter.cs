/*
 * Shows a template part only when the bound ButtonKinds value holds every flag of the ButtonKinds
 * passed as converter parameter, and collapses it otherwise, one way only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
    [ValueConversion(typeof(ButtonKinds), typeof(Visibility))]
    public class ButtonKindsToVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ButtonKinds button = (ButtonKinds)value;
            // A missing or non-ButtonKinds parameter makes this cast throw.
            ButtonKinds areaToMatch = (ButtonKinds)parameter;

            // A value of List|SpinButtons with parameter List is Visible, and with parameter
            // Complement it is Collapsed.
            if ((button & areaToMatch) == areaToMatch)
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
