// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: the base class of the toolkit's grid columns, built on the WPF 4 column (which the toolkit
// became), with the toolkit's signatures taking its own cell and grid types.
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace Microsoft.Windows.Controls
{
    public abstract class DataGridColumn : System.Windows.Controls.DataGridColumn
    {
        /// <summary>Grid that holds the column.</summary>
        public new DataGrid DataGridOwner
        {
            get { return base.DataGridOwner as DataGrid; }
        }

        /// <summary>True when the column is shown.</summary>
        public bool IsVisible
        {
            get { return Visibility == Visibility.Visible; }
        }

        /// <summary>Binding that gives the value of a cell when the grid is copied.</summary>
        internal BindingBase ClipboardContentBindingInternal
        {
            get { return ClipboardContentBinding; }
            set { ClipboardContentBinding = value; }
        }

        /// <summary>Binding that gives the value of a cell in a report, else the clipboard binding.</summary>
        internal BindingBase ReportContentBindingInternal { get; set; }

        /// <summary>Raised when a cell of the column is copied: handlers may change the copied content.</summary>
        public new event System.EventHandler<DataGridCellClipboardEventArgs> CopyingCellClipboardContent;

        /// <summary>Content copied for the item's cell: the WPF column's, then the toolkit handlers' change.</summary>
        public override object OnCopyingCellClipboardContent(object item)
        {
            object content = base.OnCopyingCellClipboardContent(item);
            var handler = CopyingCellClipboardContent;
            if (handler != null)
            {
                var args = new DataGridCellClipboardEventArgs(item, this, content);
                handler(this, args);
                content = args.Content;
            }
            return content;
        }

        /// <summary>Path of the property that the column shows: its sort path unless a derived column knows better.</summary>
        public virtual string GetBindingPath()
        {
            return SortMemberPath;
        }

        /// <summary>Value of the column for the item, for the given kind of export.</summary>
        public virtual object GetData(object item, DataExportTarget target)
        {
            if (target != DataExportTarget.Clipboard && ReportContentBindingInternal != null)
                return BindingValue(item, ReportContentBindingInternal);
            return OnCopyingCellClipboardContent(item);
        }

        protected sealed override FrameworkElement GenerateElement(System.Windows.Controls.DataGridCell cell, object dataItem)
        {
            return GenerateElement(cell as DataGridCell, dataItem);
        }

        protected sealed override FrameworkElement GenerateEditingElement(System.Windows.Controls.DataGridCell cell, object dataItem)
        {
            return GenerateEditingElement(cell as DataGridCell, dataItem);
        }

        /// <summary>Element that shows the value of the cell.</summary>
        protected abstract FrameworkElement GenerateElement(DataGridCell cell, object dataItem);

        /// <summary>Element that edits the value of the cell.</summary>
        protected abstract FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem);

        /// <summary>Input (text, key, mouse) received by a cell of the column; the toolkit's cells pass it on.</summary>
        internal virtual void OnInput(InputEventArgs e)
        {
        }

        /// <summary>Puts the current cell of the grid in edit mode, for the given input.</summary>
        protected bool BeginEdit(InputEventArgs e)
        {
            var owner = DataGridOwner;
            return owner != null && owner.BeginEdit(e);
        }

        /// <summary>Evaluates a binding on an item, out of any element tree.</summary>
        internal static object BindingValue(object item, BindingBase binding)
        {
            var evaluator = new FrameworkElement { DataContext = item };
            BindingOperations.SetBinding(evaluator, FrameworkElement.TagProperty, binding);
            object value = evaluator.Tag;
            BindingOperations.ClearBinding(evaluator, FrameworkElement.TagProperty);
            return value;
        }
    }
}
