/*
 * Maps a UIElement's validation violation level to a boolean: true for Error, false for Warning.
 * It returns null when the element is null or has no level, and it only converts one way.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    public class ErrorToolTipIsViolationErrorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This is a direct cast, so a value that is not a UIElement throws
            // InvalidCastException instead of giving null.
            UIElement uiElement = (UIElement)value;
            if (uiElement != null && ValidationManager.GetErrorViolationLevel(uiElement).HasValue)
            {
                Lanlavik.Data.BusinessViolationLevel testLevelResult = ValidationManager.GetErrorViolationLevel(uiElement).Value;
                switch (testLevelResult)
                {
                    case Lanlavik.Data.BusinessViolationLevel.Warning:
                        return false;
                    case Lanlavik.Data.BusinessViolationLevel.Error:
                        return true;
                    default:
                        // Any level other than Warning or Error throws, so a new level must get
                        // its own case here.
                        throw new NotSupportedException(testLevelResult.ToString());
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
