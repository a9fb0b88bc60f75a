// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: the arguments of the grid's events, in the toolkit's types (toolkit columns, rows, cells).
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Microsoft.Windows.Controls
{
    public class DataGridColumnEventArgs : EventArgs
    {
        public DataGridColumnEventArgs(DataGridColumn column)
        {
            Column = column;
        }

        public DataGridColumn Column { get; private set; }
    }

    public class DataGridColumnReorderingEventArgs : DataGridColumnEventArgs
    {
        public DataGridColumnReorderingEventArgs(DataGridColumn column)
            : base(column)
        {
        }

        public bool Cancel { get; set; }

        public Control DropLocationIndicator { get; set; }

        public Control DragIndicator { get; set; }
    }

    public class DataGridRowEventArgs : EventArgs
    {
        public DataGridRowEventArgs(DataGridRow row)
        {
            Row = row;
        }

        public DataGridRow Row { get; private set; }
    }

    public class DataGridRowDetailsEventArgs : EventArgs
    {
        public DataGridRowDetailsEventArgs(DataGridRow row, FrameworkElement detailsElement)
        {
            Row = row;
            DetailsElement = detailsElement;
        }

        public DataGridRow Row { get; private set; }

        public FrameworkElement DetailsElement { get; private set; }
    }

    public class DataGridSortingEventArgs : DataGridColumnEventArgs
    {
        public DataGridSortingEventArgs(DataGridColumn column)
            : base(column)
        {
        }

        public bool Handled { get; set; }
    }

    public class DataGridAutoGeneratingColumnEventArgs : EventArgs
    {
        public DataGridAutoGeneratingColumnEventArgs(string propertyName, Type propertyType, DataGridColumn column)
        {
            PropertyName = propertyName;
            PropertyType = propertyType;
            Column = column;
        }

        public DataGridColumn Column { get; set; }

        public string PropertyName { get; private set; }

        public Type PropertyType { get; private set; }

        public object PropertyDescriptor { get; internal set; }

        public bool Cancel { get; set; }
    }

    public class DataGridCellEditEndingEventArgs : EventArgs
    {
        public DataGridCellEditEndingEventArgs(DataGridColumn column, DataGridRow row, FrameworkElement editingElement, DataGridEditAction editAction)
        {
            Column = column;
            Row = row;
            EditingElement = editingElement;
            EditAction = editAction;
        }

        public bool Cancel { get; set; }

        public DataGridColumn Column { get; private set; }

        public DataGridRow Row { get; private set; }

        public FrameworkElement EditingElement { get; private set; }

        public DataGridEditAction EditAction { get; private set; }
    }

    public class DataGridRowEditEndingEventArgs : EventArgs
    {
        public DataGridRowEditEndingEventArgs(DataGridRow row, DataGridEditAction editAction)
        {
            Row = row;
            EditAction = editAction;
        }

        public bool Cancel { get; set; }

        public DataGridRow Row { get; private set; }

        public DataGridEditAction EditAction { get; private set; }
    }

    public class DataGridBeginningEditEventArgs : EventArgs
    {
        public DataGridBeginningEditEventArgs(DataGridColumn column, DataGridRow row, RoutedEventArgs editingEventArgs)
        {
            Column = column;
            Row = row;
            EditingEventArgs = editingEventArgs;
        }

        public bool Cancel { get; set; }

        public DataGridColumn Column { get; private set; }

        public DataGridRow Row { get; private set; }

        public RoutedEventArgs EditingEventArgs { get; private set; }
    }

    /// <summary>Arguments of the copy of one cell to the clipboard: the content may be replaced.</summary>
    public class DataGridCellClipboardEventArgs : EventArgs
    {
        public DataGridCellClipboardEventArgs(object item, DataGridColumn column, object content)
        {
            Item = item;
            Column = column;
            Content = content;
        }

        public object Content { get; set; }

        public object Item { get; private set; }

        public DataGridColumn Column { get; private set; }
    }
}
