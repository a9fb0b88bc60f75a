using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Converter used to set the binding to the IsEnabled property to command action
    /// </summary>
    internal class IsIconOnActionBaseEnabledConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Convert method
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="targetType">target type</param>
        /// <param name="parameter">parameter</param>
        /// <param name="culture">culture</param>
        /// <returns>result of the convertion</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns false for anything that is not an ActionBase or whose Icon is not a
            // UIElement, so the bound control is disabled in those cases.
            var res = false;
            var val = value as ActionBase;

            if (val != null)
            {
                if (val.Icon is UIElement)
                {
                    res = (val.Icon as UIElement).IsEnabled;
                }
            }

            return res;
        }

        /// <summary>
        /// Convert back method (not implemented)
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="targetType">target type</param>
        /// <param name="parameter">parameter</param>
        /// <param name="culture">culture</param>
        /// <returns>result of the convertion</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
