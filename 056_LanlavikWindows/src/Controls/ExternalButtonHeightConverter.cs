using System;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    public class ExternalButtonHeightConverter : IValueConverter
    {
        /// <summary>
        /// The value must be a boxed double, otherwise the unboxing cast throws
        /// InvalidCastException; the height is returned unchanged.
        /// </summary>
        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            // don't do any conversion - just pass the value straight through
            double height = (double)value;
            return (height);
        }
        /// <summary>
        /// One-way converter: any binding that writes back through it throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            // don't convert anything back
            throw new NotImplementedException();
        }
    }
}    
