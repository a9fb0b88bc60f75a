/*
 * Turns a filter element's text into a one-line label: null or empty gives the localized none
 * label from FrameworkResources, otherwise carriage returns and line feeds are removed, so
 * "a\r\nb" shows as "ab"; ConvertBack throws.
 */
using System;
using System.Text;
using System.Windows.Data;
using System.Globalization;

namespace Lanlavik.Windows.Controls
{
    public class ListFilterParamTextBindingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string v = (string)value;
            if (string.IsNullOrEmpty(v))
            {
                return Lanlavik.FrameworkResources.Instance.GetString("ExtendedDataGridColumns.NoneValueLabel");
            }
            return v.Replace("\r", string.Empty).Replace("\n", string.Empty);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
