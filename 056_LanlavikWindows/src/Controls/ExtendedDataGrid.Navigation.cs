using Lanlavik.Data;
using Lanlavik.Windows.Controls.Primitives;
using Lanlavik.Windows.Data;
using Microsoft.Windows.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Extended version of <see cref="DataGrid"/>.
    /// Provides new features around:
    /// <ul>
    /// <li>new columns</li>
    /// <li>Association of action with specific event on a <see cref="DataGridCell"/>, <see cref="DataGridColumnHeader"/>.</li>
    /// <li>Persistence of <see cref="ColumnDefinition"/></li>
    /// </ul>
    /// </summary>
    [DebuggerDisplay("{GetType().Name} : Name={Name} - ItemsSource=[{Items.Count}] {ItemsSource?.GetType().FullName}")]
    public partial class ExtendedDataGrid : Microsoft.Windows.Controls.DataGrid, Microsoft.Windows.Controls.IExtendedWPFToolkitDataGrid, Rights.IComponentFunction, Input.ICommandSourceList, IContextMenuInternal
    {
        #region Keyboard Events (Navigation - Deletion)

        #region KeyUp

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Navigation that is held down is counted between KeyDown and KeyUp; editing starts
            // only once, when the key is released.
            _keyPress = Key.None;

            //Post pone to beguin edit.
            if (_countNavigatingKey > 0)
            {
                _countNavigatingKey = 0;
                // Could be in navigation within edit mode, and double navigate with arrow key.
                if (CurrentCellContainerFromBase != null && !CurrentCellContainerFromBase.IsEditing)
                {
                    BeginEditCellInternal();
                }
            }
        }
        #endregion KeyUp

        #region KeyDown

        #region Calculated accesseor.
        private bool IsFirstRow
        {
            get
            {
                // The placeholder row is never treated as the first row.
                if (SelectedItem == null || SelectedItem == CollectionView.NewItemPlaceholder)
                    return false;

                int selectedRow = ItemsFast.IndexOf(SelectedItem);
                return selectedRow == 0;
            }
        }
        /// <summary>
        ///  Only if you are in first column
        /// </summary>
        private bool IsFirstColumn
        {
            get
            {
                return ExtendedDataGridUtils.IsFirstColumn(this, CurrentCell);
            }
        }
        /// <summary>
        /// Only if you are on last row.
        /// </summary>
        private bool IsLastRow
        {
            get
            {
                if (SelectedItem == null)
                    return false;
                 else if (SelectedItem == CollectionView.NewItemPlaceholder)
                    return Items.Count == 1;
                else
                {
                    int selectedRow = ItemsFast.IndexOf(SelectedItem);
                    int lastRow = CountItemsWithoutPlaceHolder() - 1;
                    return selectedRow == lastRow;
                }
            }
        }
        /// <summary>
        ///  You you are in last displayed column with cell not empty.
        /// </summary>
        private bool IsLastColumn
        {
            get
            {
                return ExtendedDataGridUtils.IsLastColumn(this, CurrentCell);
            }
        }
        /// <summary>
        /// Gets the first tab column index.
        /// </summary>
        private int FirstTabColumnIndex
        {
            get
            {
                return GetFirstTabColumnIndexFromItem(SelectedItem);
            }
        }

        internal int GetFirstTabColumnIndexFromItem(object item)
        {
            // With no selected item, the first item stands in, so a grid with rows still finds its
            // first editable column.
            if (item == null && Items.Count > 0)
            {
                item = Items[0];
            }

            if (item != null)
            {
                for (int columnIndex = 0; columnIndex < Columns.Count; columnIndex++)
                {
                    if (GetIsCellReadWrite(item, columnIndex))
                    {
                        return columnIndex;
                    }
                }
            }
           
            //If no column readwrite. Display index of current column if availlable. or first available column
            if (CurrentColumn != null && CurrentColumn.Visibility == Visibility.Visible)
            {
                return CurrentColumn.DisplayIndex;
            }

            return FirstColumnVisibleDisplayIndex;
        }

        private int GetFirstTabColumnIndexFromIndex(int index)
        {
            return GetFirstTabColumnIndexFromItem(Items[index]);
        }

        private bool IsColumnTabStop(DataGridColumn column)
        {
            bool isColumnTabStop = column.Visibility == Visibility.Visible;
            if (isColumnTabStop)
            {
                var extColumn = column as IExtendedDataGridColumn;
                if (extColumn != null)
                {
                    isColumnTabStop = extColumn.IsColumnTabStop;
                }
            }
            return isColumnTabStop;

        }

        /// <summary>
        /// Gets whether it is the first column.
        /// </summary>
        private bool IsFirstTabColumn
        {
            get
            {
                if (CurrentCellContainerFromBase == null)
                    return false;

                // This is the first tab column when no editable cell lies to its left in the
                // selected row.
                for (int i = CurrentColumn.DisplayIndex - 1; i >= 0; i--)
                {
                    if (GetIsCellReadWrite(SelectedItem, i))
                        return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets the last tab column index.
        /// </summary>
        private int LastTabColumnIndex
        {
            get
            {
                return GetLastTabColumnIndexFromItem(SelectedItem);
            }
        }
        int GetLastTabColumnIndexFromItem(object item)
        {
            for (int columnIndex = Columns.Count - 1; columnIndex >= 0; columnIndex--)
            {
                if (GetIsCellReadWrite(item, columnIndex))
                {
                    return columnIndex;
                }
            }
            //If no column readwrite. Display index of current column if availlable. or first available column
            if (CurrentColumn != null && CurrentColumn.Visibility == Visibility.Visible)
            {
                return CurrentColumn.DisplayIndex;
            }
            return InternalColumns.LastVisibleDisplayIndex;
        }

        internal bool GetIsCellReadWrite(object item, int columnIndex)
        {
            var column = ColumnFromDisplayIndex(columnIndex);
            if (IsColumnTabStop(column))
            {
                //Get DataGridCell.IsReadOnly value from item and column
                DataGridCell cell = TryFindCell(item, column);
                if (cell == null)
                {
                    // When the cell is not realized, a temporary cell is built for the item and
                    // column so its read-only state can still be read from the attached property.
                    cell = new DataGridCell() { Column = column, DataContext = item };
                    ExtendedDataGridUtils.InitializeCellElement(cell, (IExtendedDataGridColumn)column);
                }
                //Read ColumnHelper associated as an attached property
                if (cell == null || !(bool)cell.GetValue(ExtendedDataGridHelper.IsCellReadOnlyProperty))
                {
                    return true;
                }
            }
            return false;
        }

        private int GetLastTabColumnIndexFromIndex(int index)
        {
            return GetLastTabColumnIndexFromItem(Items[index]);
        }

        /// <summary>
        /// Gets whether it is the last column.
        /// </summary>
        private bool IsLastTabColumn
        {
            get
            {
                if (CurrentCellContainerFromBase == null)
                    return false;

                for (int i = CurrentColumn.DisplayIndex + 1; i < Columns.Count; i++)
                {
                    if (GetIsCellReadWrite(SelectedItem, i))
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Returns the last presentation index of visible column. For next tab editable column.
        /// </summary>
        private int PreviousColumnTabStop
        {
            get
            {
                //Correct issue where from the last instance, multiple tries to move to previous column always at Columns.Count.
                int columnIndex = CurrentColumn == null ? Columns.Count : CurrentColumn.DisplayIndex;
                for (int i = columnIndex - 1; i >= 0; i--)
                {
                    if (GetIsCellReadWrite(SelectedItem, i))
                        return i;
                }
                return -1;
            }
        }

        /// <summary>
        /// Returns the first logical presentation index of visible column. For next tab editable column.
        /// </summary>
        private int NextColumnTabStop
        {
            get
            {
                // With no current column, the search starts at column 0.
                int columnIndex = CurrentColumn == null ? -1 : CurrentColumn.DisplayIndex;
                for (int i = columnIndex + 1; i < Columns.Count; i++)
                {
                    if (GetIsCellReadWrite(SelectedItem, i))
                        return i;
                }
                return -1;
            }
        }
        #endregion Calculated accesseor.

        #region Navigation
        #region NavigateOnMouseWheel Navigation with mouse wheel
        void OnNavigateMouseWheel(MouseWheelEventArgs e)
        {
            var rowIndex = SelectedIndex;
            // A positive wheel delta (scrolling up) moves to the previous row and a negative delta
            // to the next row; only the sign is used, so one notch moves one row whatever its
            // size.
            var nextRowIndex = rowIndex - System.Math.Sign(e.Delta);

            var itemCount = CountItemsWithoutPlaceHolder();

            // Hendle the case navigation from DataGridRowDetail to parent ExtendedDataGrid.
            OnNavigateMouseWheelToDataGridRowDetail(e);
            if(e.Handled)
            {// Event is already handled NOP.
            }
            else if (nextRowIndex >= 0 && nextRowIndex < itemCount)
            {
                e.Handled = true;

                OnNavigateToIsSelectedCheckBox(e);
                if (CurrentCellContainerFromBase != null)
                {
                    NavigateTo(this.CurrentColumn.DisplayIndex, nextRowIndex, true, e);
                //Navigation when some cell are not editable and contained no textmembers and dataitem is a regular object.
                }
                else
                {
                    object nextItem = Items[nextRowIndex];
                    // The new-item placeholder is never navigated to while an item is being added;
                    // the row before it is taken instead.
                    if (IsAddingNewItem && nextItem == CollectionView.NewItemPlaceholder)
                    {
                        nextRowIndex--;
                        nextItem = Items[nextRowIndex];
                    }

                    DataGridRow nextRow = (DataGridRow)ItemContainerGenerator.ContainerFromItem(nextItem);
                    if (nextRow != null && nextRow.IsVisible)
                    {
                        // Update source and check invalid data
                        if (!BindingHelper.UpdateSourceFromFocusedElement() || !this.OKToChangeCurrent())
                        {
                            e.Handled = true;
                        }
                        else
                            SelectedItem = nextRow.Item;
                    }
                }
            }
            // Hendle the case navigation from DataGridRowDetail to parent ExtendedDataGrid.
            else if (IsDataGridInRowDetailAndParentShareCommonBehavior)
            {
                e.Handled = true;
            }
        }

        void OnNavigateMouseWheelToDataGridRowDetail(MouseWheelEventArgs e)
        {
            if (RowDetailsTemplate != null && IsDataGridInRowDetailAndParentShareCommonBehavior)
            {
                DataGridRow row = ExtendedDataGridUtils.GetRow(this, SelectedIndex);
                if (row != null)
                {
                    int delta = System.Math.Sign(e.Delta);
                    if (GetIsDataGridRowDetailKeyboardFocusWithin(row))
                    {
                        // 1) The focus is within the detail grid.

                        // -1 means user scroll down the mouse wheel(delta -120)
                        //  1 means user scroll up the mouse wheel(delta 120) 
                        //
                        // Don't use GetWPFToolkitDataGridRowFromDataGrid here
                        // because row.NextRow is null.
                        ExtendedDataGrid detailsDataGrid = row.DetailsPresenter.DetailsElement as ExtendedDataGrid;
                        if (detailsDataGrid != null)
                        {
                            if (delta == -1)
                            {
                                /*We are in the detail grid scrolling down. 
                                  Go to the next row, within detail grid if any.
                                  Go to the next row in the parent grids otherwise.*/

                                // Go to the next row in the detail grid.
                                if (detailsDataGrid.SelectedIndex < detailsDataGrid.Items.Count - 1)
                                {
                                    detailsDataGrid.NavigateTo(this.CurrentColumn.DisplayIndex, detailsDataGrid.SelectedIndex + 1, true, e);
                                    e.Handled = true;
                                }
                                else
                                {
                                    // We are at the end of the detail grid.
                                    // Nothing to do. Stick to the end.
                                }
                            }
                            else
                            {
                                /*We are in the detail grid scrolling up. 
                                  Go to the previous row, within detail grid if any.
                                  Go to the previous row in the parent grids otherwise.*/

                                // Go to the previous row in the detail grid.
                                if (detailsDataGrid.SelectedIndex != 0)
                                {
                                    detailsDataGrid.NavigateTo(detailsDataGrid.CurrentColumn.DisplayIndex, detailsDataGrid.SelectedIndex - 1, true, e);
                                    e.Handled = true;
                                }
                                else
                                {
                                    // Go to the parent grids.

                                    // HACK
                                    // This local variable is not used in this method but will be set to false
                                    // Only way I have found to force the navigation to the previous row.
                                    // It it not an ideal solution because the changes and validation are made
                                    // even if we scroll only to given focus after lost it.
                                    _forceNavigateKeyDown = true;

                                    NavigateTo(this.CurrentColumn.DisplayIndex, SelectedIndex, true, e);

                                    _forceNavigateKeyDown = false;

                                    e.Handled = true;
                                }
                            }
                        }
                        else
                        {
                            // This should never happen because _rowIsInDetailsChanging is false 
                            // if the detail element is not a grid
                            Debug.Assert(false);
                        }
                    }
                    else
                    {
                        // The focus is not within the detail grid=> Not blocked by scrolling

                        // If the detail grid has at least one row
                        ExtendedDataGrid detailsGrid = row.DetailsPresenter.DetailsElement as ExtendedDataGrid;
                        if (detailsGrid != null && detailsGrid.Items.Count > 0)
                        {
                            if (delta == -1)
                            {
                                // focus on the first row of the detail grid
                                detailsGrid.NavigateTo(this.CurrentColumn.DisplayIndex, 0, true, e);
                            }
                            else if (SelectedIndex > 0)
                            {
                                // focus on  the previous row
                                NavigateTo(this.CurrentColumn.DisplayIndex, SelectedIndex - 1, true, e);

                                // The row is looked up again because the selection has just moved,
                                // so the earlier row refers to the row before the move.
                                row = ExtendedDataGridUtils.GetRow(this, SelectedIndex);
                                detailsGrid = row.DetailsPresenter.DetailsElement as ExtendedDataGrid;

                                if (detailsGrid != null && detailsGrid.Items.Count > 0)
                                {
                                    // focus on the last row of its details
                                    detailsGrid.NavigateTo(this.CurrentColumn.DisplayIndex, detailsGrid.Items.Count - 1, true, e);
                                }
                            }

                            e.Handled = true;
                        }
                        else
                        {
                            // No detail grid or too few rows to navigate within it
                        }
                    }
                }
                else
                {
                    // We are at the last row of the grid. Nothing to do. Stick to the end.
                }
            }
        }
        #endregion
        /// <summary>
        /// PreviewMouseWheel.
        /// </summary>
        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            if (IsSelectionLocked)
                return;

            //Base behavior with scrolling
            base.OnPreviewMouseWheel(e);

            if (NavigateOnMouseWheel)
            {
                // Special case for ReadOnly grid, we need to update the extended selection
                _canPersistedSelection = _canPersistedSelection || (IsReadOnly && !IsExtendedSelectionOnSelectedItem);

                // Scroll-into-view is switched off during wheel navigation; the finally block
                // turns it back on even if navigation throws.
                _needScrollIntoView = false;
                try
                {
                    OnNavigateMouseWheel(e);
                }
                finally
                {
                    _needScrollIntoView = true;
                }

            }
        }
        #endregion NavigateOnMouseWheel Navigation with mouse wheel

        #region Navigation By method
        private void NavigateTo(int nextDisplayIndex, int nextRowIndex, bool wasEditing, RoutedEventArgs e)
        {
            var currentCellContainer = CurrentCellContainerFromBase;

            var currentItem = SelectedItem;
            int currentIndex = ItemsFast.IndexOf(currentItem);

            // The event counts as handled before any early return, so a negative column index
            // still consumes the key or wheel.
            e.Handled = true;
            if (nextDisplayIndex < 0)
                return;

            var nextColumn = ColumnFromDisplayIndex(nextDisplayIndex);

            //Case where some item can be removed from ItemsSource(Auto deleted...)
            object nextItem = Items[nextRowIndex];
            if (IsAddingNewItem && nextItem == CollectionView.NewItemPlaceholder)
            {
                nextRowIndex--;
                nextItem = Items[nextRowIndex];
            }

            var nextCellContainer = TryFindCellInternal(nextItem, nextColumn);


            // When no cell exists yet for an item that is being added, focusing is deferred to
            // Loaded priority, after the new row has been generated. The deferred call gives up if
            // the cell is still missing or is the current one.
            if (nextCellContainer == null)
            {
                /* Dans le cas particulier, où la nouvelle ligne n'est pas dans l'interface (ajout en cours) et 
                 * que la mise à jour se fait lors du focus on met en attente le positionnement des paramètres
                 * de la nouvelle cellule pour enlever la surbrillance des autres cellules.*/
                IUpdatableObject updatableItem = nextItem as IUpdatableObject;
                if (updatableItem != null && updatableItem.IsAdding)
                {
                    ApplicationBase.Current.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() =>
                    {
                        //Declanchement de la mise a jour avant le changement de selection
                        nextCellContainer = TryFindCell(nextItem, nextColumn);

                        if (nextCellContainer == null || nextCellContainer == currentCellContainer)
                        {
                            return;
                        }

                        nextCellContainer.Focus();

                        SelectAndEditOnFocusMove(e, currentCellContainer, wasEditing, IsExtendedSelectionOnSelectedItem, true);
                    }));
                }
                else if (IsGrouping)
                {
                    NavigateToGroup(nextDisplayIndex, nextRowIndex, wasEditing, e, nextItem);
                }
                return;
            }

            // Moving from another row onto the new-item placeholder does nothing, so navigation
            // never starts a new row by itself.
            if (currentIndex != nextRowIndex  // Add new rows
                && nextItem == CollectionView.NewItemPlaceholder)
            {
                return;
            }

            if (!_forceNavigateKeyDown && nextCellContainer == currentCellContainer)
                return;

            bool doEdit = true;

            var oldActivateElt = Keyboard.FocusedElement;

            bool focused = nextCellContainer.Focus();
            //For grouping datagrid touch bug
            if (!focused && !nextCellContainer.IsKeyboardFocusWithin && IsGrouping)
            {
                doEdit = NavigateToGroup(nextDisplayIndex, nextRowIndex, wasEditing, e, nextItem);
            }

            var oldSelectedCheckBox = oldActivateElt as ExtendedDataGridIsSelectedCheckBoxBase;
            // Editing does not start when focus came from the row's selection check box of the
            // same item, so that check box keeps its role.
            if ((oldSelectedCheckBox == null || !oldSelectedCheckBox.Item.Equals(nextCellContainer.RowDataItem)) && doEdit)
            {
                SelectAndEditOnFocusMove(e, currentCellContainer, wasEditing, IsExtendedSelectionOnSelectedItem, true);
            }
        }

        private bool NavigateToGroup(int nextDisplayIndex, int nextRowIndex, bool wasEditing, RoutedEventArgs e,
            object nextItem)
        {
            bool doEdit = false;
            //For fix a GridView Grouping bug.Pb:When we have a checkbox on scren and focus is on
            // this checkbox , after Navigate with keybord(Down or Up) it's not notified
            //as a checkbox focus, same after tow down and up naviagte.
            if (IsGrouping)
            {
                // Only one deferred grouped navigation may be pending at a time; a finished
                // operation is cleared first so a new one can be queued.
                DispatcherOperationUtils.ResetIfTerminated(ref _navigatetoOperation);
                if (_navigatetoOperation == null)
                {
                    // The item is selected first with scrolling on so its row is realized;
                    // NavigateTo is then retried at Background priority once the row exists.
                    _needScrollIntoView = true;
                    try
                    {
                        SelectedItem = nextItem;
                    }
                    finally
                    {
                        _needScrollIntoView = false;
                    }
                    _navigatetoOperation = ApplicationBase.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background,
                        new Action(() =>
                        {
                            NavigateTo(nextDisplayIndex, nextRowIndex, wasEditing, e);
                        }));

                    doEdit = true;
                }
            }
            return doEdit;
        }

        private void OnNavigateToIsSelectedCheckBox(RoutedEventArgs e)
        {
            if (SelectionMode == DataGridSelectionMode.Extended)
            {
                int rowToSelect = -1;
                int itemsIndex = ItemsFast.IndexOf(SelectedItem);
                bool focusOnSelectedCheckBox = Keyboard.FocusedElement is ExtendedDataGridIsSelectedCheckBoxBase;
                DataGridRow row = null;
                Key key = Key.None;
                KeyEventArgs eKey = e as KeyEventArgs;
                if (eKey == null)
                {
                    MouseWheelEventArgs eMouseWheel = e as MouseWheelEventArgs;
                    if (eMouseWheel != null)
                    {
                        int delta = System.Math.Sign(eMouseWheel.Delta);
                        if (delta > 0) //Roll Up
                        {
                            key = Key.Up;
                        }
                        else if (delta < 0) //Roll Down
                        {
                            key = Key.Down;
                        }
                    }
                }
                else if (eKey != null)
                    key = eKey.Key;

                switch (key)
                {
                    case Key.Up:
                        #region Up
                        if (focusOnSelectedCheckBox)
                        {
                            if (itemsIndex == 0) //First row    
                            {
                                e.Handled = true;
                            }
                            else
                            {
                                // With Control held, Up jumps to the first row and Down to the
                                // last; otherwise they move by one row.
                                rowToSelect = (Keyboard.Modifiers == ModifierKeys.Control) ? 0 : itemsIndex - 1;
                            }
                        }
                        #endregion
                        break;
                    case Key.Enter:
                    case Key.Down:
                        #region Down
                        if (focusOnSelectedCheckBox)
                        {
                            // When new rows can be added, the last real row sits one before the
                            // placeholder.
                            int last = (CanUserAddRows) ? Items.Count - 2 : Items.Count - 1;
                            if (itemsIndex == last) //Last row
                            {
                                e.Handled = true;
                            }
                            else
                            {
                                rowToSelect = (Keyboard.Modifiers == ModifierKeys.Control) ? last : itemsIndex + 1;
                            }
                        }
                        #endregion
                        break;
                    case Key.Left:
                        #region Left
                        if (!focusOnSelectedCheckBox && IsFirstColumn)
                        {
                            row = CurrentCellContainerFromBase.RowOwner;
                        }
                        #endregion
                        break;
                    case Key.Right:
                        #region Right
                        if (!focusOnSelectedCheckBox && IsLastColumn)
                        {
                            int last = Items.Count - 1;
                            //Ce cas ne devrait plus survenir depuis la gestion du NewPlaceHolder
                            if (Items[last] == CollectionView.NewItemPlaceholder)
                            {
                                last--;
                            }
                            if (itemsIndex >= last) return; //Last row

                            rowToSelect = itemsIndex + 1;
                        }
                        #endregion
                        break;
                    default:
                        break;
                }

                if (rowToSelect != -1)
                {
                    row = (DataGridRow)ItemContainerGenerator.ContainerFromIndex(rowToSelect);
                    if (row == null)
                    {
                        ScrollIntoView(Items[rowToSelect]);
                        row = (DataGridRow)ItemContainerGenerator.ContainerFromIndex(rowToSelect);
                    }

                    // With Control, the target row may not be realized even after scrolling, so
                    // the search steps back toward the current row until a container is found,
                    // stopping if it reaches the current row.
                    if (row == null && Keyboard.Modifiers == ModifierKeys.Control)
                    {
                        while (row == null)
                        {
                            if (key == Key.Up)
                            {
                                rowToSelect++;
                            }
                            else if (key == Key.Down || key == Key.Enter)
                            {
                                rowToSelect--;
                            }

                            if (rowToSelect == itemsIndex) break;
                            ScrollIntoView(Items[rowToSelect]);
                            row = (DataGridRow)ItemContainerGenerator.ContainerFromIndex(rowToSelect);
                        }
                    }
                }

                // The placeholder row is never selected through the check box path.
                if (row != null && row.Item != CollectionView.NewItemPlaceholder)
                {
                    e.Handled = true;

                    // If the selected item is not already the item of the row
                    // that owns the current focus,
                    if (!row.Item.Equals(SelectedItem))
                    { 
                        // Select the item of the row owning the focus
                        SelectedItem = row.Item; 
                    }

                    if (row.IsLoaded)
                    {
                        ExtendedDataGridIsSelectedCheckBoxBase isSelectedCheckBox = ExtendedDataGridUtils.GetRowHeaderSelectedCheckBox(row);
                        if (isSelectedCheckBox != null)
                        { isSelectedCheckBox.Focus(); }
                    }
                    else
                    {
                        // The check box of a row that is not loaded yet is focused from the row's
                        // Loaded event; the handler removes itself so it runs only once.
                        row.Loaded += Row_NavigateSelectedCheckBox_Loaded;
                    }
                }
            }
        }

        private void Row_NavigateSelectedCheckBox_Loaded(object sender, RoutedEventArgs e)
        {
            DataGridRow row = (DataGridRow)sender;
            row.Loaded -= Row_NavigateSelectedCheckBox_Loaded;

            ExtendedDataGridIsSelectedCheckBoxBase isSelectedCheckBox = ExtendedDataGridUtils.GetRowHeaderSelectedCheckBox(row);
            if (isSelectedCheckBox != null)
            { isSelectedCheckBox.Focus(); }
    }


        public bool SetFocusOnFirstCellEditableFromColumn(DataGridColumn column)
        {
            var cell = GetFirstCellEditableCellFrom(column);
            if (cell != null)
            {
                cell.Focus();
                return cell.IsKeyboardFocusWithin;
            }
            return false;
        }

        private DataGridCell GetFirstCellEditableCellFrom(DataGridColumn column)
        {
            // The search includes the given column itself and moves right; with a null column it
            // starts at the first column.
            int startIndex = column == null ? 0 : column.DisplayIndex;
            //Get next tab editable column
            for (int i = startIndex; i < Columns.Count; i++)
            {
                if (GetIsCellReadWrite(SelectedItem, i))
                {
                    return TryFindCell(SelectedItem, ColumnFromDisplayIndex(i));
                }
            }

            return null;
        }

        private DataGridCellInfo GetFirstFocusableCellForItem(object item)
        {
            DataGridColumn firstColumn = null;
            for (int i = 0; i < Columns.Count; i++)
            {
                bool focusable = false;
                DataGridColumn col = GetColumnByDisplayIndex(i);
                IExtendedDataGridColumn extColumn = col as IExtendedDataGridColumn;
                if (extColumn != null)
                {
                    focusable = extColumn.IsColumnTabStop;
                }
                if (col.IsVisible & focusable)
                {
                    firstColumn = col;
                    break;
                }
            }

            // When no visible tab-stop column exists, the first column in the collection is used.
            // An empty column collection would fail here.
            firstColumn = firstColumn ?? Columns[0];

            DataGridCellInfo cellInfo = new DataGridCellInfo(item, firstColumn, this);
            return cellInfo;
        }
        private DataGridColumn GetFirstFocusableAndEditableColumn()
        {
            DataGridColumn firstColumn = null;
            // A read-only grid has no editable column and returns null.
            if (!IsReadOnly)
            {
                for (int i = 0; i < Columns.Count; i++)
                {
                    DataGridColumn col = GetColumnByDisplayIndex(i);
                    if (!col.IsReadOnly && IsColumnTabStop(col) && col.Visibility == Visibility.Visible)
                    {
                        firstColumn = col;
                        break;
                    }

                }
            }

            return firstColumn;
        }
        #endregion  Navigation By method
        public ScrollingStepMode ScrollingStepMode
        {
            get { return _scrollingStepMode; }
            set { _scrollingStepMode = value; }
        }
        #endregion Navigation
        #endregion Keyboard Events (Navigation - Deletion)

        #region CalculateNavigationStep
        private int CalculateNavigationStep()
        {
            int step = 1;
            if (StartNavigateTime != null)
            {
                // The step grows with how long navigation has been held; when no start time is
                // recorded the step stays 1. In Stairs mode, 2 s gives 1, 5 s gives 5, 8 s gives
                // 10 and anything past 10 s gives 50.
                TimeSpan span = DateTime.Now - StartNavigateTime.Value;
                switch (this.ScrollingStepMode)
                {
                    case Controls.ScrollingStepMode.Normal:
                        step = 1;
                        break;
                    case Controls.ScrollingStepMode.Stairs:
                        {
                            double seconds = span.TotalSeconds;
                            if (seconds <= 3)
                                step = 1;
                            else if (seconds <= 6)
                                step = 5;
                            else if (seconds <= 10)
                                step = 10;
                            else //11
                                step = 50;
                        }
                        break;
                    case Controls.ScrollingStepMode.PowerOfTwo:
                        {
                            // The PowerOfTwo cap is the larger of 200 and a tenth of the item
                            // count: 1500 items cap at 200, 5000 items cap at 500.
                            int percent = 200;
                            int value = Items.Count / 10;
                            if (percent < value)
                                percent = value;

                            int sec = (int)span.TotalSeconds;
                            // The step doubles at most once per elapsed whole second, so it grows
                            // 2, 4, 8 and so on until it reaches the cap. _step and _lastSec are
                            // kept between calls, so the growth continues only while they are not
                            // reset elsewhere.
                            if (sec > _lastSec)
                            {
                                _lastSec = sec;
                                _step = _step * 2;
                            }
                            if (_step > percent)
                                _step = percent;
                            step = _step;
                        }
                        break;
                    default:
                        step = 1;
                        break;
                }
            }
            return step;
        }

        #endregion CalculateNavigationStep

        #region CollectionViewSupportAddNewItem
        private bool CollectionViewSupportAddNewItem()
        {
            if (ItemsSource != null)
            {
                ICollectionView view = CollectionViewSource.GetDefaultView(ItemsSource);
                if (view != null)
                {
                    // The check is done by interface name, so any view type that implements
                    // IEditableCollectionViewAddNewItem qualifies.
                    return view.GetType().GetInterface("IEditableCollectionViewAddNewItem") != null;
                }
            }

            return false;
        }
        #endregion CollectionViewSupportAddNewItem
    }
}
