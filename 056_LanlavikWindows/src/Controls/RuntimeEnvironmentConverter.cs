/*
 * Turns an environment name into display text: PROD, in any letter case, shows as empty, and any
 * other name passes through unchanged.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// WPF graphical converter for Lanlavik.MWC.Framework.RuntimeEnvironment.
    /// </summary>
    public class RuntimeEnvironmentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A non-string value makes this cast throw, while null passes through and is returned.
            string currentEnvironment = (string)value;

            // For example, "prod" gives an empty string and "Test" stays "Test".
            if (!string.IsNullOrEmpty(currentEnvironment) && string.Equals(currentEnvironment, "PROD", StringComparison.OrdinalIgnoreCase))
            {
                return string.Empty;
            }
            else
                return currentEnvironment;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
