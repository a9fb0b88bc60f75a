// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: a cell of the grid, on the WPF 4 cell, with the members that the toolkit made public.
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Windows.Controls
{
    public class DataGridCell : System.Windows.Controls.DataGridCell
    {
        /// <summary>Grid that holds the cell.</summary>
        public DataGrid DataGridOwner
        {
            get { return ToolkitInternals.Get<System.Windows.Controls.DataGrid>(this, "DataGridOwner") as DataGrid; }
        }

        /// <summary>Row that holds the cell.</summary>
        public DataGridRow RowOwner
        {
            get { return ToolkitInternals.Get<System.Windows.Controls.DataGridRow>(this, "RowOwner") as DataGridRow; }
        }

        /// <summary>Item of the row that holds the cell.</summary>
        public object RowDataItem
        {
            get { return ToolkitInternals.Get<object>(this, "RowDataItem"); }
        }

        public new DataGridColumn Column
        {
            get { return base.Column as DataGridColumn; }
        }

        /// <summary>Element that edits the cell while it is in edit mode, else null.</summary>
        public FrameworkElement EditingElement
        {
            get { return IsEditing ? Content as FrameworkElement : null; }
        }

        public void BeginEdit(RoutedEventArgs e)
        {
            ToolkitInternals.Call(this, "BeginEdit", e);
        }

        public void CancelEdit()
        {
            ToolkitInternals.Call(this, "CancelEdit");
        }

        public bool CommitEdit()
        {
            return (bool)ToolkitInternals.Call(this, "CommitEdit");
        }
    }
}
