/*
 * Computes the width of a header or footer cell that spans several grid columns. values[0] is the
 * bound initial width and each later value is a spanned DataGridColumn, while parameter carries
 * the cell's own column and the grid. The visible spanned widths are summed, and the initial width
 * is added when the cell's column comes first. The method returns 0 when no spanned column is
 * visible.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Converter to have a footer or header synchronized with data grid
    /// when there are at least one colspan
    /// </summary>
    class ExtendedDataGridSynchronizationWidthWithColspanConverter : IMultiValueConverter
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
            double newWidth = 0;
            // The unboxing cast requires values[0] to be a double; an unset binding value would
            // throw here.
            double intialWidth = (double)values[0];
            
            object[] columnsAndGrid = (object[])parameter;
            var column = columnsAndGrid[0] as Microsoft.Windows.Controls.DataGridColumn;
            var dataGrid = columnsAndGrid[1] as Microsoft.Windows.Controls.DataGrid;

            // This holds the extra width added only for the first column; for every other column
            // it stays 0.
            var cutoffforFreezer = 0d;
            if (column != null)
            {
                // DisplayIndex 0 marks the column as displayed first.
                if (column.DisplayIndex == 0)
                {
                    cutoffforFreezer = intialWidth;
                }
                else if (column.DisplayIndex == -1)
                {
                    // While DisplayIndex is still -1, the column counts as first only if it is
                    // item 0 of the grid's Columns collection; this path needs a non-null grid.
                    if (column == dataGrid.Columns[0])
                    {
                        cutoffforFreezer = intialWidth;
                    }
                }
            }

            bool atLeastOneColspan = false;
            // Each DataGridColumn from index 1 on counts toward the span. Values of other types
            // are skipped.
            for (int i = 1; i < values.Length; i++)
            {
                object width = values[i];
                var col = width as Microsoft.Windows.Controls.DataGridColumn;
                if (col != null)
                {
                    // Only visible columns add their ActualWidth and mark the span as present. For
                    // example, visible columns of 100 and 50 give 150.
                    if (col.Visibility == Visibility.Visible)
                    {
                        newWidth += col.ActualWidth;
                        atLeastOneColspan = true;
                    }
                }
            }
            // The first-column width is added only while the column's ActualWidth is a number and
            // not NaN.
            if (column != null && !double.IsNaN(column.ActualWidth))
            {
                newWidth += cutoffforFreezer;
            }

            // If no spanned column was visible, the result is 0 even when a first-column width was
            // found. Otherwise the initial width 30 plus 150 gives 180.
            if (atLeastOneColspan)
            {
                return newWidth;
            }
            return 0d;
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
