/*
 * Ignores the bound value and returns true unless the DataGridCell passed as converter parameter
 * belongs to the new-item placeholder row, where it returns false; ConvertBack throws.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using Microsoft.Windows.Controls;
namespace Lanlavik.Windows.Controls
{
    internal class ToolTipIsEnabledCellConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DataGridCell cell = (DataGridCell)parameter;
            return cell.RowDataItem != CollectionView.NewItemPlaceholder;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
