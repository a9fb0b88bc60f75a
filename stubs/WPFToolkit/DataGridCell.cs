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

        /// <summary>Column of the cell; the toolkit let it be set, WPF keeps that setter internal.</summary>
        public new DataGridColumn Column
        {
            get { return base.Column as DataGridColumn; }
            set { typeof(System.Windows.Controls.DataGridCell).GetProperty("Column").SetValue(this, value, null); }
        }

        /// <summary>Element that edits the cell while it is in edit mode, else null.</summary>
        public FrameworkElement EditingElement
        {
            get { return IsEditing ? Content as FrameworkElement : null; }
        }

        protected override void OnTextInput(System.Windows.Input.TextCompositionEventArgs e)
        {
            base.OnTextInput(e);
            SendInputToColumn(e);
        }

        protected override void OnPreviewKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            SendInputToColumn(e);
        }

        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            base.OnKeyDown(e);
            SendInputToColumn(e);
        }

        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            SendInputToColumn(e);
        }

        /// <summary>The toolkit's columns see the input of their cells.</summary>
        private void SendInputToColumn(System.Windows.Input.InputEventArgs e)
        {
            var column = Column;
            if (column != null)
                column.OnInput(e);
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
