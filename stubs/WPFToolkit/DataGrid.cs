// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: the toolkit's grid, on the WPF 4 grid that it became. It keeps the toolkit's column, cell and
// row types (its own rows, cells, headers and presenters), the toolkit's virtual methods and events in
// those types, and the members that the toolkit exposed and WPF keeps internal (see ToolkitInternals).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using Microsoft.Windows.Controls.Primitives;
using WpfDataGrid = System.Windows.Controls.DataGrid;
using Wpf = System.Windows.Controls;

namespace Microsoft.Windows.Controls
{
    public class DataGrid : WpfDataGrid
    {
        private const string TemplateXaml =
            "<ControlTemplate TargetType='tk:DataGrid' xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' xmlns:tk='clr-namespace:Microsoft.Windows.Controls;assembly={0}' xmlns:tkp='clr-namespace:Microsoft.Windows.Controls.Primitives;assembly={0}'>" +
            "<Border Background='{{TemplateBinding Background}}' BorderBrush='{{TemplateBinding BorderBrush}}' BorderThickness='{{TemplateBinding BorderThickness}}' Padding='{{TemplateBinding Padding}}' SnapsToDevicePixels='True'>" +
            "<ScrollViewer x:Name='DG_ScrollViewer' Focusable='False'><ScrollViewer.Template><ControlTemplate TargetType='ScrollViewer'><Grid>" +
            "<Grid.ColumnDefinitions><ColumnDefinition Width='Auto'/><ColumnDefinition Width='*'/><ColumnDefinition Width='Auto'/></Grid.ColumnDefinitions>" +
            "<Grid.RowDefinitions><RowDefinition Height='Auto'/><RowDefinition Height='*'/><RowDefinition Height='Auto'/></Grid.RowDefinitions>" +
            "<Button Command='{{x:Static DataGrid.SelectAllCommand}}' Focusable='False' Width='{{Binding CellsPanelHorizontalOffset, RelativeSource={{RelativeSource AncestorType={{x:Type DataGrid}}}}}}' " +
            "Visibility='{{Binding HeadersVisibility, ConverterParameter={{x:Static DataGridHeadersVisibility.All}}, Converter={{x:Static DataGrid.HeadersVisibilityConverter}}, RelativeSource={{RelativeSource AncestorType={{x:Type DataGrid}}}}}}'/>" +
            "<tkp:DataGridColumnHeadersPresenter x:Name='PART_ColumnHeadersPresenter' Grid.Column='1' " +
            "Visibility='{{Binding HeadersVisibility, ConverterParameter={{x:Static DataGridHeadersVisibility.Column}}, Converter={{x:Static DataGrid.HeadersVisibilityConverter}}, RelativeSource={{RelativeSource AncestorType={{x:Type DataGrid}}}}}}'/>" +
            "<ScrollContentPresenter x:Name='PART_ScrollContentPresenter' Grid.Row='1' Grid.ColumnSpan='2' CanContentScroll='{{TemplateBinding CanContentScroll}}'/>" +
            "<ScrollBar x:Name='PART_VerticalScrollBar' Grid.Row='1' Grid.Column='2' Orientation='Vertical' Maximum='{{TemplateBinding ScrollableHeight}}' ViewportSize='{{TemplateBinding ViewportHeight}}' " +
            "Value='{{Binding VerticalOffset, Mode=OneWay, RelativeSource={{RelativeSource TemplatedParent}}}}' Visibility='{{TemplateBinding ComputedVerticalScrollBarVisibility}}'/>" +
            "<ScrollBar x:Name='PART_HorizontalScrollBar' Grid.Row='2' Grid.Column='1' Orientation='Horizontal' Maximum='{{TemplateBinding ScrollableWidth}}' ViewportSize='{{TemplateBinding ViewportWidth}}' " +
            "Value='{{Binding HorizontalOffset, Mode=OneWay, RelativeSource={{RelativeSource TemplatedParent}}}}' Visibility='{{TemplateBinding ComputedHorizontalScrollBarVisibility}}'/>" +
            "</Grid></ControlTemplate></ScrollViewer.Template>" +
            "<ItemsPresenter SnapsToDevicePixels='{{TemplateBinding SnapsToDevicePixels}}'/></ScrollViewer></Border></ControlTemplate>";

        /// <summary>Horizontal offset of the scrolled columns (kept internal by WPF).</summary>
        public static readonly DependencyProperty HorizontalScrollOffsetProperty =
            typeof(WpfDataGrid).GetField("HorizontalScrollOffsetProperty", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)?.GetValue(null) as DependencyProperty;

        /// <summary>
        /// In the toolkit, Columns is the grid's only column collection. In this stub it is a
        /// second collection, kept in step with the WPF grid's columns by the two handlers below,
        /// and columns that are not of the toolkit's type are left out of it.
        /// </summary>
        private readonly ObservableCollection<DataGridColumn> _columns = new ObservableCollection<DataGridColumn>();
        private bool _synchronizingColumns;
        private Wpf.DataGridSortingEventArgs _pendingSorting;

        static DataGrid()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataGrid), new FrameworkPropertyMetadata(typeof(DataGrid)));
            TemplateProperty.OverrideMetadata(typeof(DataGrid), new FrameworkPropertyMetadata(XamlReader.Parse(string.Format(TemplateXaml, typeof(DataGrid).Assembly.GetName().Name))));
            ItemsPanelProperty.OverrideMetadata(typeof(DataGrid), new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(DataGridRowsPresenter)))));
            ScrollViewer.CanContentScrollProperty.OverrideMetadata(typeof(DataGrid), new FrameworkPropertyMetadata(true));
            SnapsToDevicePixelsProperty.OverrideMetadata(typeof(DataGrid), new FrameworkPropertyMetadata(true));
        }

        public DataGrid()
        {
            _columns.CollectionChanged += OnToolkitColumnsChanged;
            base.Columns.CollectionChanged += OnWpfColumnsChanged;
        }

        /// <summary>Columns of the grid, in the toolkit's column type.</summary>
        public new ObservableCollection<DataGridColumn> Columns
        {
            get { return _columns; }
        }

        public new DataGridColumn CurrentColumn
        {
            get { return base.CurrentColumn as DataGridColumn; }
            set { base.CurrentColumn = value; }
        }

        public new DataGridCellInfo CurrentCell
        {
            get { return base.CurrentCell; }
            set { base.CurrentCell = value; }
        }

        public new DataGridSelectionMode SelectionMode
        {
            get { return (DataGridSelectionMode)base.SelectionMode; }
            set { base.SelectionMode = (Wpf.DataGridSelectionMode)value; }
        }

        /// <summary>Ends the edition of the cell or row in the toolkit's editing unit.</summary>
        public bool CommitEdit(DataGridEditingUnit editingUnit, bool exitEditingMode)
        {
            return base.CommitEdit((Wpf.DataGridEditingUnit)editingUnit, exitEditingMode);
        }

        /// <summary>Cancels the edition of the cell or row in the toolkit's editing unit.</summary>
        public bool CancelEdit(DataGridEditingUnit editingUnit)
        {
            return base.CancelEdit((Wpf.DataGridEditingUnit)editingUnit);
        }

        public new DataGridHeadersVisibility HeadersVisibility
        {
            get { return (DataGridHeadersVisibility)base.HeadersVisibility; }
            set { base.HeadersVisibility = (Wpf.DataGridHeadersVisibility)value; }
        }

        public new DataGridGridLinesVisibility GridLinesVisibility
        {
            get { return (DataGridGridLinesVisibility)base.GridLinesVisibility; }
            set { base.GridLinesVisibility = (Wpf.DataGridGridLinesVisibility)value; }
        }

        public new DataGridRowDetailsVisibilityMode RowDetailsVisibilityMode
        {
            get { return (DataGridRowDetailsVisibilityMode)base.RowDetailsVisibilityMode; }
            set { base.RowDetailsVisibilityMode = (Wpf.DataGridRowDetailsVisibilityMode)value; }
        }

        public new DataGridClipboardCopyMode ClipboardCopyMode
        {
            get { return (DataGridClipboardCopyMode)base.ClipboardCopyMode; }
            set { base.ClipboardCopyMode = (Wpf.DataGridClipboardCopyMode)value; }
        }

        /// <summary>Items of the grid, for fast lookups (IndexOf, Contains).</summary>
        public ItemCollection ItemsFast
        {
            get { return Items; }
        }

        /// <summary>Items as an editable view (adding and editing rows).</summary>
        public IEditableCollectionView EditableItems
        {
            get { return Items; }
        }

        public ScrollViewer InternalScrollHost
        {
            get { return ToolkitInternals.Get<ScrollViewer>(this, "InternalScrollHost"); }
        }

        public ScrollContentPresenter InternalScrollContentPresenter
        {
            get { return ToolkitInternals.Get<ScrollContentPresenter>(this, "InternalScrollContentPresenter"); }
        }

        public Panel InternalItemsHost
        {
            get { return ToolkitInternals.Get<Panel>(this, "InternalItemsHost"); }
        }

        /// <summary>Display indexes of the columns, as the grid keeps them.</summary>
        public DataGridColumnsState InternalColumns
        {
            get { return new DataGridColumnsState(ToolkitInternals.Get<object>(this, "InternalColumns")); }
        }

        /// <summary>Cell that has the keyboard focus.</summary>
        public DataGridCell FocusedCell
        {
            get { return ToolkitInternals.Get<Wpf.DataGridCell>(this, "FocusedCell") as DataGridCell; }
            set { ToolkitInternals.Set(this, "FocusedCell", value); }
        }

        /// <summary>Cell of the current cell information, as the grid holds it.</summary>
        public DataGridCell CurrentCellContainerFromBase
        {
            get { return ToolkitInternals.Get<Wpf.DataGridCell>(this, "CurrentCellContainer") as DataGridCell; }
        }

        public bool IsUpdatingSelectedItems
        {
            get { return ToolkitInternals.Get<bool>(this, "IsUpdatingSelectedItems"); }
        }

        /// <summary>Visibility of the row for a new item.</summary>
        public Visibility PlaceholderVisibility
        {
            get { return ToolkitInternals.Get<Visibility>(this, "PlaceholderVisibility"); }
            set { ToolkitInternals.Set(this, "PlaceholderVisibility", value); }
        }

        /// <summary>Raised before a copy, so handlers can choose the clipboard formats.</summary>
        public event EventHandler<DataGridClipboardFormatsEventArgs> PreparingDataGridCopy;

        /// <summary>Occurs once the items are sorted by a column.</summary>
        public event EventHandler<DataGridColumnEventArgs> Sorted;

        public new event EventHandler<DataGridColumnEventArgs> ColumnDisplayIndexChanged;

        public new event EventHandler<DataGridColumnReorderingEventArgs> ColumnReordering;

        public new event EventHandler<DataGridColumnEventArgs> ColumnReordered;

        /// <summary>Raised for each column the grid generates, in the toolkit's arguments.</summary>
        public new event EventHandler<DataGridAutoGeneratingColumnEventArgs> AutoGeneratingColumn;

        /// <summary>Raised when a row is prepared for display, in the toolkit's arguments.</summary>
        public new event EventHandler<DataGridRowEventArgs> LoadingRow;

        public new DataGridColumn ColumnFromDisplayIndex(int displayIndex)
        {
            return base.ColumnFromDisplayIndex(displayIndex) as DataGridColumn;
        }

        public void BeginUpdateSelectedItems()
        {
            ToolkitInternals.Call(this, "BeginUpdateSelectedItems");
        }

        public void EndUpdateSelectedItems()
        {
            ToolkitInternals.Call(this, "EndUpdateSelectedItems");
        }

        public void HandleSelectionForCellInput(DataGridCell cell, bool startDragging, bool allowsExtendSelect, bool allowsMinimalSelect)
        {
            ToolkitInternals.Call(this, "HandleSelectionForCellInput", cell, startDragging, allowsExtendSelect, allowsMinimalSelect);
        }

        public void HandleSelectionForRowHeaderAndDetailsInput(DataGridRow row, bool startDragging)
        {
            ToolkitInternals.Call(this, "HandleSelectionForRowHeaderAndDetailsInput", row, startDragging);
        }

        /// <summary>Cell of the item in the column, or null while its row is not generated.</summary>
        public DataGridCell TryFindCell(object item, DataGridColumn column)
        {
            return ToolkitInternals.Call(this, "TryFindCell", item, column) as DataGridCell;
        }

        public DataGridCell TryFindCell(DataGridCellInfo info)
        {
            return TryFindCell(info.Item, info.Column);
        }

        /// <summary>Tells the parts of the grid named by the target that a property has changed.</summary>
        public void NotifyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e, NotificationTarget target)
        {
            int wpfTarget = (int)target & (int)NotificationTarget.All;
            if ((target & (NotificationTarget.PresentersFromLeftFrozen | NotificationTarget.PresentersFromRightFrozen)) != 0)
                wpfTarget |= (int)(NotificationTarget.CellsPresenter | NotificationTarget.ColumnHeadersPresenter);
            ToolkitInternals.Call(this, "NotifyPropertyChanged", d, e, ToolkitInternals.ToParameterEnum(this, "NotifyPropertyChanged", 3, 2, wpfTarget));
        }

        public void UpdateNewItemPlaceholder(bool isAddingNewItem)
        {
            ToolkitInternals.Call(this, "UpdateNewItemPlaceholder", isAddingNewItem);
        }

        /// <summary>Adds a new item to the grid's items and puts its row in edit mode, as the new-item row does.</summary>
        public void AddNewItem()
        {
            ToolkitInternals.Call(this, "AddNewItem");
        }

        /// <summary>Selects or unselects every cell of the item's row.</summary>
        public void UpdateSelectionOfCellsInRow(object item, bool isSelected)
        {
            if (SelectionUnit == DataGridSelectionUnit.FullRow.ToWpf())
                return;
            foreach (var column in base.Columns)
            {
                var info = new Wpf.DataGridCellInfo(item, column);
                if (isSelected && !SelectedCells.Contains(info))
                    SelectedCells.Add(info);
                else if (!isSelected)
                    SelectedCells.Remove(info);
            }
        }

        /// <summary>Unselects every selected cell.</summary>
        public void ClearSelectedCellsRegions()
        {
            if (SelectionUnit != Wpf.DataGridSelectionUnit.FullRow)
                SelectedCells.Clear();
        }

        /// <summary>Selects the item (adds it to the selection in extended mode).</summary>
        public void SelectItem(object item)
        {
            if (SelectionMode == DataGridSelectionMode.Extended)
            {
                if (!SelectedItems.Contains(item))
                    SelectedItems.Add(item);
            }
            else
            {
                SelectedItem = item;
            }
        }

        /// <summary>Contents of the rows as the clipboard gets them, in display order of the visible columns; the header row first when asked.</summary>
        public List<List<DataGridClipboardCellContent>> GetDataGridDatasAsDataGridClipboardCellContentList(bool includeHeaders)
        {
            var columns = _columns.Where(c => c.IsVisible).OrderBy(c => c.DisplayIndex).ToList();
            var rows = new List<List<DataGridClipboardCellContent>>();
            if (includeHeaders)
                rows.Add(columns.Select(c => new DataGridClipboardCellContent(null, c, c.Header)).ToList());
            foreach (var item in Items)
            {
                if (item == System.Windows.Data.CollectionView.NewItemPlaceholder)
                    continue;
                rows.Add(columns.Select(c => new DataGridClipboardCellContent(item, c, c.OnCopyingCellClipboardContent(item))).ToList());
            }
            return rows;
        }

        /// <summary>Tells whether a column being dragged may be dropped at the targeted place, which may be changed.</summary>
        internal virtual bool CheckIfDraggedDataGridColumnCanBeDropped(DataGridColumn draggingColumn, ref int targetedDraggingColumnIndex)
        {
            return true;
        }

        /// <summary>Display index of the first column that may get the focus.</summary>
        protected virtual int GetIndexFirstFocusableColumn()
        {
            var first = _columns.Where(c => c.IsVisible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            return first != null ? first.DisplayIndex : 0;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new DataGridRow();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is DataGridRow;
        }

        #region Toolkit virtual methods in the toolkit's types

        protected sealed override void OnSorting(Wpf.DataGridSortingEventArgs eventArgs)
        {
            _pendingSorting = eventArgs;
            try
            {
                var args = new DataGridSortingEventArgs(eventArgs.Column as DataGridColumn) { Handled = eventArgs.Handled };
                OnSorting(args);
                eventArgs.Handled = args.Handled;
            }
            finally
            {
                _pendingSorting = null;
            }
        }

        /// <summary>Sorts by the column (unless a handler did), then raises <see cref="OnSorted"/>.</summary>
        protected virtual void OnSorting(DataGridSortingEventArgs eventArgs)
        {
            var wpfArgs = _pendingSorting ?? new Wpf.DataGridSortingEventArgs(eventArgs.Column);
            wpfArgs.Handled = eventArgs.Handled;
            base.OnSorting(wpfArgs);
            eventArgs.Handled = wpfArgs.Handled;
            OnSorted(new DataGridColumnEventArgs(eventArgs.Column));
        }

        /// <summary>Called once the items are sorted by a column: raises <see cref="Sorted"/>.</summary>
        protected virtual void OnSorted(DataGridColumnEventArgs eventArgs)
        {
            var handler = Sorted;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        protected sealed override void OnAutoGeneratingColumn(Wpf.DataGridAutoGeneratingColumnEventArgs e)
        {
            var args = new DataGridAutoGeneratingColumnEventArgs(e.PropertyName, e.PropertyType, e.Column as DataGridColumn) { PropertyDescriptor = e.PropertyDescriptor, Cancel = e.Cancel };
            OnAutoGeneratingColumn(args);
            e.Cancel = args.Cancel;
            if (args.Column != e.Column)
                e.Column = args.Column;
        }

        protected virtual void OnAutoGeneratingColumn(DataGridAutoGeneratingColumnEventArgs e)
        {
            AutoGeneratingColumn?.Invoke(this, e);
        }

        protected sealed override void OnCellEditEnding(Wpf.DataGridCellEditEndingEventArgs e)
        {
            var args = new DataGridCellEditEndingEventArgs(e.Column as DataGridColumn, e.Row as DataGridRow, e.EditingElement, (DataGridEditAction)e.EditAction) { Cancel = e.Cancel };
            OnCellEditEnding(args);
            e.Cancel = args.Cancel;
            base.OnCellEditEnding(e);
        }

        /// <summary>
        /// Empty in this stub, unlike the toolkit, where this method raises CellEditEnding. Here
        /// the WPF base raises that event, with WPF-typed arguments, after this method returns, so
        /// an override that skips the base call does not stop the event.
        /// </summary>
        protected virtual void OnCellEditEnding(DataGridCellEditEndingEventArgs e)
        {
        }

        protected sealed override void OnRowEditEnding(Wpf.DataGridRowEditEndingEventArgs e)
        {
            var args = new DataGridRowEditEndingEventArgs(e.Row as DataGridRow, (DataGridEditAction)e.EditAction) { Cancel = e.Cancel };
            OnRowEditEnding(args);
            e.Cancel = args.Cancel;
            base.OnRowEditEnding(e);
        }

        /// <summary>
        /// Empty in this stub, unlike the toolkit, where this method raises RowEditEnding. Here the
        /// WPF base raises that event, with WPF-typed arguments, after this method returns, so an
        /// override that skips the base call does not stop the event.
        /// </summary>
        protected virtual void OnRowEditEnding(DataGridRowEditEndingEventArgs e)
        {
        }

        protected sealed override void OnColumnDisplayIndexChanged(Wpf.DataGridColumnEventArgs e)
        {
            base.OnColumnDisplayIndexChanged(e);
            OnColumnDisplayIndexChanged(new DataGridColumnEventArgs(e.Column as DataGridColumn));
        }

        protected internal virtual void OnColumnDisplayIndexChanged(DataGridColumnEventArgs e)
        {
            ColumnDisplayIndexChanged?.Invoke(this, e);
        }

        protected sealed override void OnColumnReordering(Wpf.DataGridColumnReorderingEventArgs e)
        {
            base.OnColumnReordering(e);
            var column = e.Column as DataGridColumn;
            int target = column != null ? column.DisplayIndex : -1;
            var args = new DataGridColumnReorderingEventArgs(column) { Cancel = e.Cancel, DragIndicator = e.DragIndicator, DropLocationIndicator = e.DropLocationIndicator };
            if (column != null && !CheckIfDraggedDataGridColumnCanBeDropped(column, ref target))
                args.Cancel = true;
            ColumnReordering?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected sealed override void OnColumnReordered(Wpf.DataGridColumnEventArgs e)
        {
            base.OnColumnReordered(e);
            ColumnReordered?.Invoke(this, new DataGridColumnEventArgs(e.Column as DataGridColumn));
        }

        protected sealed override void OnLoadingRow(Wpf.DataGridRowEventArgs e)
        {
            base.OnLoadingRow(e);
            OnLoadingRow(new DataGridRowEventArgs(e.Row as DataGridRow));
        }

        protected virtual void OnLoadingRow(DataGridRowEventArgs e)
        {
            LoadingRow?.Invoke(this, e);
        }

        protected sealed override void OnUnloadingRow(Wpf.DataGridRowEventArgs e)
        {
            base.OnUnloadingRow(e);
            OnUnloadingRow(new DataGridRowEventArgs(e.Row as DataGridRow));
        }

        /// <summary>
        /// Empty in this stub, unlike the toolkit, where this method raises UnloadingRow. Here the
        /// event is the WPF grid's: its base raises it before this method is called, and its
        /// handlers get WPF-typed arguments.
        /// </summary>
        protected virtual void OnUnloadingRow(DataGridRowEventArgs e)
        {
        }

        protected sealed override void OnLoadingRowDetails(Wpf.DataGridRowDetailsEventArgs e)
        {
            base.OnLoadingRowDetails(e);
            OnLoadingRowDetails(new DataGridRowDetailsEventArgs(e.Row as DataGridRow, e.DetailsElement));
        }

        /// <summary>
        /// Empty in this stub, unlike the toolkit, where this method raises LoadingRowDetails. Here
        /// the event is the WPF grid's: its base raises it before this method is called, and its
        /// handlers get WPF-typed arguments.
        /// </summary>
        protected virtual void OnLoadingRowDetails(DataGridRowDetailsEventArgs e)
        {
        }

        protected sealed override void OnUnloadingRowDetails(Wpf.DataGridRowDetailsEventArgs e)
        {
            base.OnUnloadingRowDetails(e);
            OnUnloadingRowDetails(new DataGridRowDetailsEventArgs(e.Row as DataGridRow, e.DetailsElement));
        }

        /// <summary>
        /// Empty in this stub, unlike the toolkit, where this method raises UnloadingRowDetails.
        /// Here the event is the WPF grid's: its base raises it before this method is called, and
        /// its handlers get WPF-typed arguments.
        /// </summary>
        protected virtual void OnUnloadingRowDetails(DataGridRowDetailsEventArgs e)
        {
        }

        protected override void OnExecutedCopy(ExecutedRoutedEventArgs args)
        {
            var formats = new DataGridClipboardFormatsEventArgs();
            PreparingDataGridCopy?.Invoke(this, formats);
            base.OnExecutedCopy(args);
            if (formats.Formats.Count == 0)
                return;
            // Only the formats that the handlers asked for stay on the clipboard.
            var copied = Clipboard.GetDataObject();
            if (copied == null)
                return;
            var kept = new DataObject();
            foreach (var format in formats.Formats.Where(f => copied.GetDataPresent(f)))
                kept.SetData(format, copied.GetData(format));
            Clipboard.SetDataObject(kept);
        }

        #endregion

        #region Columns in the toolkit's type

        private void OnToolkitColumnsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_synchronizingColumns)
                return;
            _synchronizingColumns = true;
            try
            {
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        for (int i = 0; i < e.NewItems.Count; i++)
                            base.Columns.Insert(e.NewStartingIndex + i, (DataGridColumn)e.NewItems[i]);
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        foreach (DataGridColumn column in e.OldItems)
                            base.Columns.Remove(column);
                        break;
                    case NotifyCollectionChangedAction.Replace:
                        base.Columns[e.OldStartingIndex] = (DataGridColumn)e.NewItems[0];
                        break;
                    case NotifyCollectionChangedAction.Move:
                        base.Columns.Move(e.OldStartingIndex, e.NewStartingIndex);
                        break;
                    default:
                        base.Columns.Clear();
                        foreach (var column in _columns)
                            base.Columns.Add(column);
                        break;
                }
            }
            finally
            {
                _synchronizingColumns = false;
            }
        }

        private void OnWpfColumnsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_synchronizingColumns)
                return;
            // Columns that WPF adds itself (generated columns) are kept when they are toolkit columns.
            _synchronizingColumns = true;
            try
            {
                _columns.Clear();
                foreach (var column in base.Columns.OfType<DataGridColumn>())
                    _columns.Add(column);
            }
            finally
            {
                _synchronizingColumns = false;
            }
        }

        #endregion
    }

    /// <summary>Display indexes that the grid keeps for its columns.</summary>
    public class DataGridColumnsState
    {
        private readonly object _columns;

        internal DataGridColumnsState(object columns)
        {
            _columns = columns;
        }

        public int FirstVisibleDisplayIndex
        {
            get { return ToolkitInternals.Get<int>(_columns, "FirstVisibleDisplayIndex"); }
        }

        public int LastVisibleDisplayIndex
        {
            get { return ToolkitInternals.Get<int>(_columns, "LastVisibleDisplayIndex"); }
        }

        public bool DisplayIndexMapInitialized
        {
            get { return ToolkitInternals.Get<bool>(_columns, "DisplayIndexMapInitialized"); }
        }
    }

    internal static class ToolkitEnumExtensions
    {
        public static Wpf.DataGridSelectionUnit ToWpf(this DataGridSelectionUnit unit)
        {
            return (Wpf.DataGridSelectionUnit)unit;
        }
    }
}
