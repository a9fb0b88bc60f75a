using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Converts a boolean value into a visibility value.
    /// </summary>
    /// <remarks>If the boolean value is true, the visibility will be collapsed.
    /// If the boolean value is false, the visibility will be visible
    /// </remarks>
    public sealed class NotBooleanToVisibilityConverter : IValueConverter
    {
        #region Constructor (1)

        public NotBooleanToVisibilityConverter()
        {
           
        }
        #endregion Constructor

        #region IValueConverter Members

        /// <summary>
        /// Throws if value is null or not a bool; true gives Collapsed, false gives Visible.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Visibility result = Visibility.Visible;

            if ((bool) value == true)
            {
                result = Visibility.Collapsed;
            }

            return result;

        }
        /// <summary>
        /// Only Collapsed maps back to true; Visible and Hidden both give false.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool result = false;
            if ((Visibility)value == Visibility.Collapsed)
                result = true;
            return result;
        }
       
        #endregion IValueConverter Members
    }
}
