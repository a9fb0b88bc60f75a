using System;
using System.Windows;
using System.Windows.Data;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Converter to have a footer or header synchronized with data grid
    /// when there no colspan
    /// </summary>
    class ExtendedDataGridSynchronizationWidthWithoutColspanConverter : IMultiValueConverter
    {
        /// <summary>
        /// Convert values
        /// </summary>
        /// <param name="values">Values</param>
        /// <param name="targetType">Target type</param>
        /// <param name="parameter">Parameter</param>
        /// <param name="culture">Culture</param>
        /// <returns>Values</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Before the bound values have their expected types, UnsetValue makes the binding keep its fallback.
            if (!(values[0] is double) || !(values[1] is double) || !(values[2] is Visibility))
            {
                return DependencyProperty.UnsetValue;
            }

            double newWidth = (double)values[0];
            // values[1] is the width added for the first column and values[2] the visibility of
            // the header or footer.
            double intialWidth = (double)values[1];
            Visibility visibility = (Visibility)values[2];
            DataGridLength result = new DataGridLength(0);
            
            object[] columnsAndGrid = (object[])parameter;
            var column = columnsAndGrid[0] as Microsoft.Windows.Controls.DataGridColumn;
            var dataGrid = columnsAndGrid[1] as Microsoft.Windows.Controls.DataGrid;

            var cutoffforFreezer = 0d;
            if (column != null)
            {
                if (column.DisplayIndex == 0)
                {
                    cutoffforFreezer = intialWidth;
                }
                else if (column.DisplayIndex == -1)
                {
                    if (column == dataGrid.Columns[0])
                    {
                        cutoffforFreezer = intialWidth;
                    }
                }
            }

            // A hidden header or footer, a NaN width, or no column gives a length of 0; otherwise
            // for example 100 + 30 gives 130.
            if (column != null && !double.IsNaN(newWidth) && !double.IsNaN(cutoffforFreezer) && visibility == Visibility.Visible)
            {
                result = new DataGridLength(newWidth + cutoffforFreezer);
            }

            return result;
        }

        /// <summary>
        /// Convert back values
        /// </summary>
        /// <param name="value">Values</param>
        /// <param name="targetTypes">Target types</param>
        /// <param name="parameter">Parameter</param>
        /// <param name="culture">Culture</param>
        /// <returns>Values</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
