/*
 * Converts a TextAlignment into the HorizontalAlignment that places the element to match, in one
 * direction only.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    public class TextBoxFormatedTextConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Left is the default, so any value outside the four cases also yields Left.
            HorizontalAlignment horizontalAlignment = System.Windows.HorizontalAlignment.Left;

            // The unboxing cast throws when the value is not a TextAlignment.
            switch ((TextAlignment)value)
            {
                case TextAlignment.Center:
                    horizontalAlignment = System.Windows.HorizontalAlignment.Center;
                    break;
                case TextAlignment.Justify:
                    // Justify maps to Stretch, so the element fills the available width.
                    horizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                    break;
                case TextAlignment.Left:
                    horizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    break;
                case TextAlignment.Right:
                    horizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    break;
            }

            return horizontalAlignment;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Because ConvertBack throws, bindings that use this converter must be one-way.
            throw new NotImplementedException();
        }
    }
}
