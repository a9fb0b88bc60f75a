using Lanlavik.Windows.Controls;
using Microsoft.Windows.Controls;
using Microsoft.Windows.Controls.Primitives;
using System;
using System.Windows.Data;

namespace Lanlavik.Windows
{
    /// <summary>
    /// To adapt the width of the footer or header
    /// </summary>
    class ExtendedDataGridSynchronizationHeaderOrFooterWidthConverter : IMultiValueConverter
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
            double fullWidth = 0;            
            var dataGrid = parameter as ExtendedDataGrid;
            // Without a horizontal scroll bar the width is the sum of the visible columns; with
            // one it is the viewport minus the row header and any group expander column.
            if (dataGrid.InternalScrollHost.ComputedHorizontalScrollBarVisibility != System.Windows.Visibility.Visible)
            {
                // Have to recalculate the size because it no reflect the size of the visible content
                for (var i = 0; i < dataGrid.Columns.Count; i++)
                {
                    DataGridColumn dataGridColumn = dataGrid.Columns[i];
                    if (dataGridColumn != null)
                    {
                        if (dataGridColumn.Visibility == System.Windows.Visibility.Visible)
                        {
                            fullWidth += dataGridColumn.ActualWidth;
                        }
                    }
                }
            }
            else
            {
                fullWidth = dataGrid.InternalScrollViewer.ViewportWidth - dataGrid.RowHeaderActualWidth - ((dataGrid.GroupDescriptionsCount > 0 && dataGrid.GroupExpanderButtonColumn != null) ? dataGrid.GroupExpanderButtonColumn.ActualWidth : 0);
            }
            // One extra pixel is added in both cases, so 3 visible columns of 100 give 301.
            fullWidth++;
            return fullWidth;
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
