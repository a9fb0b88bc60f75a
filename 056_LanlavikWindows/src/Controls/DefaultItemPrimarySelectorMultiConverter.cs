/*
 * Picks which selector a multi-binding should show for an ItemsSwapper: if the swapper has no
 * items it yields DefaultSelector, otherwise Primary, and anything that is not an ItemsSwapper
 * gives null. Only values[0] is read, and converting back throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Converts 2 value (an ItemsSwapper and it's children count) to the relevant primary selector.
    /// </summary>
    public class DefaultItemPrimarySelectorMultiConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            ItemsSwapper itemsSwapper = values[0] as ItemsSwapper;
            if (itemsSwapper != null)
            {
                return (itemsSwapper.Items.Count == 0) ? itemsSwapper.DefaultSelector : itemsSwapper.Primary;
            }
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
