/*
 * Chooses the visibility of a header or footer cell from the visibility of the grid columns it
 * covers. values[0] is a flag saying whether the grid is in colspan management, each later value
 * is one column's visibility, and parameter is an object array whose first item allows a visual
 * colspan. The count of visible columns decides the result, and both flags matter only when
 * exactly one column is visible.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Windows
{
    /// <summary>
    /// To display or not an footer or header
    /// </summary>
    class ExtendedDataGridSynchronizationVisibilityConverter : IMultiValueConverter
    {
        #region IValueConverter Members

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
            var masterVisibility = Visibility.Visible;
            // The converter parameter must be an object array whose item 0 is a bool; any other
            // shape throws on the casts.
            object[] columnsAndGrid = (object[])parameter;
            var allowVisualColspan = (bool)columnsAndGrid[0];
            // values[0] is unboxed as a bool, so the binding has to supply it first, ahead of the
            // column visibilities.
            var isGridInColspanManagment = (bool)values[0];
            var nbVisibleColumn = 0;
            // Counting starts at 1 to skip the flag. Non-Visibility values, such as unset binding
            // values, are ignored. For example {true, Visible, Collapsed} gives a count of 1.
            for (var i = 1; i < values.Length; i++)
            {
                object width = values[i];
                if (width is Visibility && ((Visibility)width) == Visibility.Visible)
                {
                    nbVisibleColumn++;
                }
            }

            // No visible column collapses the cell, so it takes no layout space.
            if (nbVisibleColumn <= 0)
            {
                masterVisibility = Visibility.Collapsed;
            }
            else if (nbVisibleColumn == 1)
            {
                // A single visible column under an allowed colspan becomes Hidden, which keeps its
                // layout space but draws nothing. With both flags false it stays Visible.
                if (allowVisualColspan && isGridInColspanManagment)
                {
                    masterVisibility = Visibility.Hidden;
                }
                else
                {
                    masterVisibility = Visibility.Visible;
                }
            }
            else if (nbVisibleColumn > 1)
            {
                masterVisibility = Visibility.Visible;
            }

            return masterVisibility;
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

        #endregion
    }

}
