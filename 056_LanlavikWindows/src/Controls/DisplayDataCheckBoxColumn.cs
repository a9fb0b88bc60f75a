/*
 * Checkbox grid column whose display-data tooltip is a new CheckBox bound through the column's own
 * Binding. It also exposes the inherited CanUserSort through the extended column interface.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    public class DisplayDataCheckBoxColumn : ExtendedDataGridCheckBoxColumn, IDisplayDataColumn, IExtendedDataGridColumn
    {
        #region IDisplayDataColumn Members

        FrameworkElement IDisplayDataColumn.PrepareTypeTooltip()
        {
            CheckBox checkBox = new CheckBox();
            checkBox.SetBinding(CheckBox.IsCheckedProperty, this.Binding);
            return checkBox;
        }

        #endregion

        #region IExtendedDataGridColumn Members

        bool IExtendedDataGridColumn.CanUserSort
        {
            // Both accessors forward to the inherited property, so reads and writes through the
            // interface act on the column itself.
            get { return base.CanUserSort; }
            set { base.CanUserSort = value; }
        }

        #endregion
    }
}
