using System;
using System.Windows.Data;
namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Enable easily binding a Type object from a given object model in description
    /// </summary>
    /// <para>=> Used to get the type of an item to have the good style according to the type</para>
    public class ExtendedTreeViewDescriptorTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns the runtime type of the bound value so a style can be picked per item type.
            // A null value, or a target that cannot hold a Type, yields null.
            if (value != null && targetType.IsAssignableFrom(typeof(Type)))
            {
                return value.GetType();
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
