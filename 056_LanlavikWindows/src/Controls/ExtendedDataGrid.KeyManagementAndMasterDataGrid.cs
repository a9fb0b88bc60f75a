/*
 * Handles cell-to-cell keyboard navigation for the extended data grid, and keeps a dependent
 * grid's columns bound to those of its master grid. OnNavigateKeyDown turns a key into a target
 * column display index and row index and passes them to NavigateTo. Before that, the row-details
 * helper may move focus into a nested grid shown in row details, or back out to the grid that owns
 * it. The _forceNavigateKeyDown flag, set around such cross-grid calls, stops the receiving grid
 * from routing the key back again. When options change, synchronization is torn down and rebuilt,
 * and each slave column's width, visibility, rights and display index are bound to one or more
 * master columns.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Data;
using System.Windows.Input;
using Lanlavik.Data;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using Microsoft.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls
{
    public partial class ExtendedDataGrid : Microsoft.Windows.Controls.DataGrid, Microsoft.Windows.Controls.IExtendedWPFToolkitDataGrid, Lanlavik.Windows.Rights.IComponentFunction, Input.ICommandSourceList, IContextMenuInternal
    {
        #region Key management
        /// <summary>
        /// Catch navigating DataGridCells
        /// All keyDown management is encapsulate into this method.
        /// </summary>
        /// <param name="e">RoutedEventArgs passes by OnPreviewKeyDown</param>
        protected internal virtual void OnNavigateKeyDown(KeyEventArgs e)
        {
            // The finally block clears this flag on every exit path, including the many early
            // returns and any exception, so it is true only while this handler runs.
            _inNavigateKeyDown = true;
            try
            {
                DataGridCell dataGridCell = CurrentCellContainerFromBase; //Save the Initial DataGridCell. Useful if focus cannot be manage !
                bool focusOnCheckBox = Keyboard.FocusedElement is ExtendedDataGridIsSelectedCheckBox;
                // Navigation needs a selected item and either a realized current cell or focus on
                // the row's selection check box. Otherwise the else branch leaves the key
                // unhandled so other handlers can still process it.
                if (SelectedItem != null && (dataGridCell!=null || focusOnCheckBox))
                {
                // Never changed in this method, so every NavigateTo call below receives true as
                // its third argument.
                bool panicIfNotFound = true;
                
                // Focus can sit on a UIElement or a ContentElement. The second lookup runs only
                // when the first fails, and navigation goes on only if one of them is set.
                UIElement oldFocusedElement = Keyboard.FocusedElement as UIElement;
                ContentElement oldFocusedContentElement = oldFocusedElement == null ? Keyboard.FocusedElement as ContentElement : null;
                
                if (oldFocusedElement != null || oldFocusedContentElement != null)
                {
                    // With DirectionalNavigation set to Once, the grid does no cell navigation. It
                    // moves focus only when WPF's prediction for the key's direction lands outside
                    // the grid, and otherwise returns without touching e.Handled, leaving the key
                    // to the focused control.
                    KeyboardNavigationMode previousDirectionalNavMode = KeyboardNavigation.GetDirectionalNavigation(this);
                    if (previousDirectionalNavMode == KeyboardNavigationMode.Once)
                    {
                        //let the keys go onto controls for less confusion
                        DependencyObject predict = PredictFocus(KeyToTraversalDirection(e.Key));
                        if (predict != null && !IsAncestorOf(predict))
                        {
                            //predicted focus moved outside of this grid - move focus
                            Keyboard.Focus(predict as IInputElement);
                        }
                        return;
                    }
                    // -1 stands for no current column. The arrow cases rely on it: Left from -1
                    // gives -2, which skips the column loop and goes straight to the start-of-row
                    // handling.
                    int currentColumnDisplayIndex = CurrentColumn != null ? CurrentColumn.DisplayIndex : -1;
                    var newSelectedItem = SelectedItem;
                    int currentSelectedIndex = ItemsFast.IndexOf(newSelectedItem);
                    // The new* variables start at the current position, and each case changes only
                    // what it moves. So Home and End keep the row, while Up and Down keep the
                    // column.
                    int newColumnDisplayIndex = currentColumnDisplayIndex;
                    int newSelectedIndex = currentSelectedIndex;
                    // Modifiers are tested bitwise, so Ctrl+Shift sets both ctrl and shift.
                    bool ctrl = (e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
                    bool shift = (e.KeyboardDevice.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;

                    Key key = e.Key;

                    // In a right-to-left layout the visually left cell is the next column. Left
                    // and Right are swapped before the switch so every case below works in logical
                    // order.
                    if (this.FlowDirection == FlowDirection.RightToLeft)
                    {
                    	if (key == Key.Left) key = Key.Right;
                    	else if (key == Key.Right ) key = Key.Left;
                    }
                    	
                    switch (key)
                    {
                        // Tab first offers the key to the row-details logic. If that logic moved
                        // focus into or out of a nested grid, it marked the event handled and
                        // nothing else runs.
                        case Key.Tab:
                            OnNavigateKeyDownToDataGridRowDetail(e);
                            if (e.Handled)
                            {
                                return;
                            }
                            if (!shift)
                            {
                                // On the last row of a read-only grid, forward Tab leaves the grid
                                // when MoveFocusOutOfGrid succeeds. If it fails, the normal
                                // wrapping below still runs.
                                if (IsReadOnly && IsLastRow)
                                {
                                    if (MoveFocusOutOfGrid(e))
                                    {
                                        e.Handled = true;
                                        return;
                                    }
                                }
                                // The adding state comes from the grid's IsAddingNewItem, unless
                                // the current item implements IUpdatableObject; in that case its
                                // IsAdding wins.
                                bool oneItemIsAdding = IsAddingNewItem;
                                IUpdatableObject item = Items.CurrentItem as IUpdatableObject;
                                if (item != null)
                                {
                                    oneItemIsAdding = item.IsAdding;
                                }
                                // Tabbing past the last cell of a row that is still being added
                                // wraps to the first tab column of the row above instead of
                                // leaving the new row. Example: adding at index 5 goes to index 4.
                                // At index 0 it goes to row 0 only if the new-item placeholder is
                                // among the items; otherwise the key is dropped.
                                if (oneItemIsAdding && CurrentCell.Item.Equals(item) && IsLastRow && IsLastTabColumn)
                                {
                                    newColumnDisplayIndex = FirstTabColumnIndex;
                                    newSelectedIndex = newSelectedIndex - 1;
                                    if (newSelectedIndex < 0)
                                    {
                                        if (item != null && ItemsFast.Contains(CollectionView.NewItemPlaceholder))
                                        {
                                            newSelectedIndex = 0;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    if (IsLastTabColumn)
                                    {
                                        // The row advances only when there is a row below, or when
                                        // rows can be added and the current row is not already the
                                        // placeholder. This lets Tab from the last data row reach
                                        // the placeholder row.
                                        if (!IsLastRow || (CanUserAddRows && SelectedItem != CollectionView.NewItemPlaceholder))
                                        {
                                            newSelectedIndex = newSelectedIndex + 1;
                                        }
                                        // A row with no tab-stop column gives -1, and unless the
                                        // grid is read-only the loop skips ahead to the next row
                                        // that has one. Example: from row 2, with rows 3 and 4
                                        // lacking tab stops and row 5 having one, the target is
                                        // row 5. If the end is reached first, the row saved in
                                        // oldSelectIndex is restored.
                                        var oldSelectIndex = newSelectedIndex;
                                        newColumnDisplayIndex = GetFirstTabColumnIndexFromIndex(newSelectedIndex);
                                        //return new column index if found
                                        //try other index
                                        while (newColumnDisplayIndex == -1 && !IsReadOnly)
                                        {
                                            newSelectedIndex = newSelectedIndex + 1;
                                            if (newSelectedIndex > Items.Count - 1)
                                            {
                                                newSelectedIndex = oldSelectIndex;
                                                break;
                                            }
                                            newColumnDisplayIndex = GetFirstTabColumnIndexFromIndex(newSelectedIndex);
                                        }

                                        // Covers a row advanced past the last item; no navigation
                                        // happens then.
                                        if (newSelectedIndex > Items.Count - 1)
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Not on the last tab column, so the next tab stop in the
                                        // same row is used.
                                        newColumnDisplayIndex = NextColumnTabStop;
                                    }
                                }

                                // No tab column was found. The column falls back to the current
                                // one, or to the first visible one when there is none, and the row
                                // moves down only if it has not already changed.
                                if (newColumnDisplayIndex < 0)
                                {
                                    //REMARK : specific for EnterKey management
                                    //-------------------------------------
                                    //if selection doesn't move, deselect and push the navigation to the start
                                    //if selection has changed, just select the next first column
                                    newColumnDisplayIndex = (currentColumnDisplayIndex == -1
                                        ? FirstColumnVisibleDisplayIndex : currentColumnDisplayIndex);
                                    // Example: in a read-only grid of 10 rows, Tab from the last
                                    // tab column of row 3, column 2, where row 4 has no tab stops,
                                    // already advanced the row to 4. So only the column falls
                                    // back, giving row 4, column 2.
                                    if (newSelectedIndex == currentSelectedIndex && newSelectedIndex < Items.Count - 1)
                                    {
                                        newSelectedIndex++;
                                    }
                                }
                            }
                            else
                            {
                                // Shift+Tab wraps to the previous row when focus is on the first
                                // tab column, or on the selection check box that sits before the
                                // first column.
                                if (IsFirstTabColumn || focusOnCheckBox)
                                {
                                    newSelectedIndex = newSelectedIndex - 1;
                                    if (newSelectedIndex < 0)
                                    {
                                        return;
                                    }
                                    
                                    // Mirror of the forward search: it walks upward past rows
                                    // without a tab-stop column and restores the first candidate
                                    // row when it passes row 0.
                                    var oldSelectIndex = newSelectedIndex;
                                    newColumnDisplayIndex = GetLastTabColumnIndexFromIndex(newSelectedIndex);
                                    while (newColumnDisplayIndex == -1 && !IsReadOnly)
                                    {
                                        newSelectedIndex = newSelectedIndex - 1;
                                        if (newSelectedIndex < 0)
                                        {
                                            newSelectedIndex = oldSelectIndex;
                                            break;
                                        }
                                        newColumnDisplayIndex = GetLastTabColumnIndexFromIndex(newSelectedIndex);
                                    }

                                    if (newSelectedIndex < 0)
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    newColumnDisplayIndex = PreviousColumnTabStop;
                                }
                                // Same fallback as forward Tab, except that an unmoved row steps
                                // one row up, unless it is already on row 0.
                                if (newColumnDisplayIndex < 0)
                                {
                                    //REMARK : specific for EnterKey management
                                    //-------------------------------------
                                    //if selection doesn't move, deselect and push the navigation to the start
                                    //if selection has changed, just select the next first column
                                    newColumnDisplayIndex = (currentColumnDisplayIndex == -1
                                        ? FirstColumnVisibleDisplayIndex : currentColumnDisplayIndex);
                                    if (newSelectedIndex == currentSelectedIndex && newSelectedIndex > 0)
                                    {
                                        newSelectedIndex--;
                                    }
                                }
                            }
                            break;
                        case Key.Left:
                            if (ctrl)
                            {
                                //we are on the first column, go on the first cell of the any of the dataGrids in row
                                newColumnDisplayIndex = FirstColumnVisibleDisplayIndex;
                            }
                            else
                            {
                                // Steps left over hidden columns. Example: display index 3, with
                                // column 2 hidden and column 1 visible, ends at 1. If every column
                                // to the left is hidden, the index drops below 0.
                                newColumnDisplayIndex -= 1;
                                while (newColumnDisplayIndex >= 0)
                                {
                                    DataGridColumn column = ColumnFromDisplayIndex(newColumnDisplayIndex);
                                    if (column.IsVisible)
                                    {
                                        break;
                                    }
                                    newColumnDisplayIndex -= 1;
                                }
                                // Past the left edge, the selection check box and then the
                                // row-details logic get the key. If neither takes it, focus wraps
                                // to the last visible column of the previous row; on row 0 the key
                                // is dropped.
                                if (newColumnDisplayIndex < 0)
                                {
                                        OnNavigateToIsSelectedCheckBox(e);
                                        if (e.Handled)
                                        {
                                            return;
                                        }
                                    OnNavigateKeyDownToDataGridRowDetail(e);
                                    if (e.Handled)
                                    {
                                        return;
                                    }
                                    newSelectedIndex--;
                                    if (newSelectedIndex < 0)
                                    {
                                        return;
                                    }
                                    newColumnDisplayIndex = InternalColumns.LastVisibleDisplayIndex;
                                }
                            }
                            break;
                        case Key.Right:
                            // Ctrl+Right jumps to the last visible column, and Math.Max clamps a
                            // negative index to 0.
                            if (ctrl)
                            {
                                //we are on the edge of the master grid, put focus on a cell into a datagrid in the 
                                //row 
                                newColumnDisplayIndex = Math.Max(0, InternalColumns.LastVisibleDisplayIndex);
                            }
                            else
                            {
                                // Steps right over hidden columns until it finds a visible one or
                                // reaches Columns.Count.
                                newColumnDisplayIndex += 1;
                                int maxColumn = Columns.Count;
                                while (newColumnDisplayIndex < maxColumn)
                                {
                                    DataGridColumn column = ColumnFromDisplayIndex(newColumnDisplayIndex);
                                    if (column.IsVisible)
                                    {
                                        break;
                                    }
                                    newColumnDisplayIndex += 1;
                                }
                                if (newColumnDisplayIndex >= Columns.Count)
                                {
                                    // Past the right edge of the last cell of a row being added,
                                    // focus wraps to column 0 of the row above, like the Tab case.
                                    // On row 0 the key is dropped.
                                    if (IsAddingNewItem && EditableItems.CurrentAddItem.Equals(CurrentCell.Item) && IsLastRow && IsLastTabColumn)
                                    {
                                        newColumnDisplayIndex = 0;
                                        newSelectedIndex--;
                                        if (newSelectedIndex < 0)
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise the check box and the row-details logic get
                                        // the key first. Then focus wraps to the first visible
                                        // column of the next row, and on the last row the key is
                                        // dropped.
                                        OnNavigateToIsSelectedCheckBox(e);
                                        if (e.Handled)
                                        {
                                            return;
                                        }
                                        OnNavigateKeyDownToDataGridRowDetail(e);
                                        if (e.Handled)
                                        {
                                            return;
                                        }

                                        newSelectedIndex++;
                                        if (newSelectedIndex == Items.Count)
                                        {
                                            return;
                                        }
                                        newColumnDisplayIndex = FirstColumnVisibleDisplayIndex;
                                    }
                                }
                            }
                            break;
                        case Key.Up:
                            // Ctrl+Up goes to row 0 in the same column, once the check box logic
                            // has declined the key.
                            if (ctrl)
                            {
                                OnNavigateToIsSelectedCheckBox(e);
                                if (e.Handled)
                                {
                                    return;
                                }
                                //we are on the first row, go on the row 0 in a grid in the row 
                                newSelectedIndex = 0;
                            }
                            else
                            {
                                //we are not on the first row, normal process
                                OnNavigateToIsSelectedCheckBox(e);
                                if (e.Handled)
                                {
                                    return;
                                }
                                OnNavigateKeyDownToDataGridRowDetail(e);
                                if (e.Handled)
                                {
                                    return;
                                }
                                // if we are focusing on the checkbox column (before first column of the DataGrid)
                                // and crtl or shift is pressed,
                                //we need to set the index on current visible column to ensure navigation is possible
                                if (newColumnDisplayIndex < 0 & focusOnCheckBox)
                                {
                                    newColumnDisplayIndex = FirstColumnVisibleDisplayIndex;
                                }
                                // CalculateNavigationStep gives how many rows to move. A move
                                // above row 0 drops the key rather than clamping it.
                                newSelectedIndex -= CalculateNavigationStep();
                                if (newSelectedIndex < 0)
                                {
                                    return; //see Panic protect
                                }
                            }
                            break;
                        // Home and End change only the column; the row stays the same.
                        case Key.Home:
                            newColumnDisplayIndex = FirstColumnVisibleDisplayIndex;
                            break;
                        case Key.End:
                            newColumnDisplayIndex = Math.Max(0, InternalColumns.LastVisibleDisplayIndex);
                            break;
                        // Enter, Down and every key not listed above share this branch. Ctrl goes
                        // to the last row, or to row 0 for an empty list because of Math.Max.
                        // Otherwise the row moves down by CalculateNavigationStep, and the key is
                        // dropped past the last row.
                        case Key.Enter:
                        case Key.Down:
                        default:
                            if (ctrl)
                            {
                                OnNavigateToIsSelectedCheckBox(e);
                                if (e.Handled)
                                {
                                    return;
                                }
                                //we are on the last row, go on the last column of the last column in the grid in the row 
                                newSelectedIndex = Math.Max(0, Items.Count - 1);
                            }
                            else
                            {
                                OnNavigateToIsSelectedCheckBox(e);
                                if (e.Handled)
                                {
                                    return;
                                }
                                //we are on the last row, normal navigation
                                OnNavigateKeyDownToDataGridRowDetail(e);
                                if (e.Handled)
                                {
                                    return;
                                }
                                // if we are focusing on the checkbox column (before first column of the DataGrid)
                                // and crtl or shift is pressed,
                                //we need to set the index on current visible column to ensure navigation is possible
                                if (newColumnDisplayIndex < 0 & focusOnCheckBox)
                                {
                                    newColumnDisplayIndex = FirstColumnVisibleDisplayIndex;
                                }
                                newSelectedIndex += CalculateNavigationStep();
                                if (newSelectedIndex >= Items.Count)
                                {
                                    return; //see Panic protect
                                }
                            }
                            break;
                    }
                    // Counts only keys that reach NavigateTo; the early returns above are not
                    // counted.
                    _countNavigatingKey++;
                    NavigateTo(newColumnDisplayIndex, newSelectedIndex, panicIfNotFound, e);
                    }
                }
                else
                {
                    // No selection, or no current cell and no check box focus: the key stays
                    // unhandled.
                    e.Handled = false;
                }
            }
            finally
            {
                _inNavigateKeyDown = false;
            }
        }

        /// <summary>
        /// Perform Navigation process in the row details when the details are visible
        /// </summary>
        /// <param name="e">Keyevent <see cref="KeyEventArgs"/></param>
        private void OnNavigateKeyDownToDataGridRowDetail(KeyEventArgs e)
        {
            // The other grid sets _forceNavigateKeyDown when it forwards a key here. Skipping the
            // cross-grid logic in that case keeps the two grids from passing the same key back and
            // forth.
            if (!_forceNavigateKeyDown && IsDataGridInRowDetailAndParentShareCommonBehavior)
            {
                // A grid with a row details template acts as the master side and may move focus
                // into a row's nested grid. A grid without one acts as the nested side and may
                // move focus out to the grid owning its details presenter.
                if (RowDetailsTemplate != null)
                {
                    // Backward keys look at the details of the row above, because focus coming
                    // from below enters that nested grid at its end. Example: Up on row 4 uses row
                    // 3's details, and on row 0 no row is found.
                    DataGridRow dataGridRow = null;
                    //to get the dataGridRow, we need to check the selection row to know which details to take
                    if ((e.Key == Key.Up || e.Key == Key.Left) ||
                        (e.Key == Key.Tab && (e.KeyboardDevice.Modifiers & ModifierKeys.Shift)==ModifierKeys.Shift))
                    {
                        if (SelectedIndex > 0)
                            dataGridRow = ExtendedDataGridUtils.GetRow(this, SelectedIndex - 1);
                    }
                    else if ((e.Key == Key.Down || e.Key == Key.Enter || e.Key == Key.Right) ||
                        (e.Key == Key.Tab))
                    {
                        dataGridRow = ExtendedDataGridUtils.GetRow(this, SelectedItem);
                    }
                    // Only a nested ExtendedDataGrid that has items takes part; in every other
                    // case the event is left as it was.
                    if (dataGridRow != null && dataGridRow.DetailsPresenter!=null)
                    {
                        var detailsControl = dataGridRow.DetailsPresenter.DetailsElement as ExtendedDataGrid;
                        if (detailsControl != null && detailsControl.Items.Count > 0)
                        {
                            // A nested grid without a selection is being entered. The master first
                            // moves to the right row, then the nested grid selects its first or
                            // last row.
                            if (detailsControl.SelectedItem == null)
                            {
                                //put the focus on the last row of the first grid
                                if (e.Key == Key.Up || e.Key == Key.Left)
                                {
                                    // Moving backward, the master first selects the row above, so
                                    // the grid being entered belongs to the selected row. The
                                    // nested grid then goes to its last row: under the master's
                                    // current column index for Up, or at its last visible column
                                    // for Left.
                                    if (SelectedIndex > 0)
                                    {
                                        NavigateTo(CurrentColumn.DisplayIndex, SelectedIndex - 1, true, e);
                                    }
                                    if (e.Key == Key.Up)
                                    {
                                        detailsControl.NavigateTo(
                                            CurrentColumn.DisplayIndex, detailsControl.Items.Count - 1, true, e);
                                    }
                                    else
                                    {
                                        detailsControl.NavigateTo(
                                            detailsControl.InternalColumns.LastVisibleDisplayIndex,
                                            detailsControl.Items.Count - 1, true, e);
                                    }
                                }
                                else if ((e.Key == Key.Down || e.Key == Key.Enter || e.Key == Key.Tab))
                                {
                                    if (e.Key == Key.Tab)
                                    {
                                        if ((e.KeyboardDevice.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
                                        {
                                            // Shift+Tab enters only from the first tab column. The
                                            // nested grid carries the force flag during its
                                            // NavigateTo and lands on the last tab column of its
                                            // last row. From any other column the return skips
                                            // e.Handled, so the normal Shift+Tab path runs.
                                            if (IsFirstTabColumn)
                                            {
                                                if (SelectedIndex > 0)
                                                {
                                                    NavigateTo(CurrentColumn.DisplayIndex, SelectedIndex - 1, true, e);
                                                }
                                                detailsControl._forceNavigateKeyDown = true;
                                                try
                                                {
                                                    detailsControl.NavigateTo(
                                                        detailsControl.GetLastTabColumnIndexFromIndex(
                                                            detailsControl.Items.Count - 1),
                                                        detailsControl.Items.Count - 1, true, e);
                                                }
                                                finally
                                                {
                                                    detailsControl._forceNavigateKeyDown = false;
                                                }
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }
                                            //no keymodifiers
                                        else if ((e.KeyboardDevice.Modifiers & ModifierKeys.None) == ModifierKeys.None)
                                        {
                                            // Tab without Shift enters row 0 of the nested grid at
                                            // its first tab column, but only from the master's
                                            // last tab column. From any other column the method
                                            // returns with the event unhandled.
                                            if (IsLastTabColumn)
                                            {
                                                detailsControl.NavigateTo(detailsControl.GetFirstTabColumnIndexFromIndex(0), 0, true, e);
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Down and Enter enter the nested grid at row 0, under the
                                        // master's current column index.
                                        detailsControl.NavigateTo(CurrentColumn.DisplayIndex, 0, true, e);
                                    }
                                }
                                else if (e.Key == Key.Right)
                                {
                                    // Right enters the nested grid at row 0, in its first visible
                                    // column.
                                    detailsControl.NavigateTo(
                                        detailsControl.FirstColumnVisibleDisplayIndex, 0, true, e);
                                }
                            }
                            else
                            {
                                // The nested grid already has a selection, so it handles the key
                                // itself. The force flag makes its own row-details step return at
                                // once, so it navigates only within itself.
                                detailsControl._forceNavigateKeyDown = true;
                                try
                                {
                                    detailsControl.OnNavigateKeyDown(e);
                                }
                                finally
                                {
                                    detailsControl._forceNavigateKeyDown = false;
                                }
                            }
                            //Cancel the event on the master detailsGrid
                            e.Handled = true;
                        }
                        else
                        {
                            //nothing should be done on the detail grids
                        }
                    }
                    else
                    {
                        //do nothing
                    }
                }
                else
                {
                    // Nested side: isLimit is true only when the key would move past this grid's
                    // edge. Examples are Down or Enter on the last row, Up on row 0, Shift+Tab on
                    // the first tab column of row 0, and Right on the last column of the last row.
                    bool isLimit = false;
                    if (e.Key == Key.Down || e.Key == Key.Enter)
                    {
                        isLimit = (SelectedIndex == (Items.Count - 1));
                    }
                    else if (e.Key == Key.Up)
                    {
                        isLimit = (SelectedIndex == 0);
                    }
                    else if (e.Key == Key.Tab)
                    {
                        //if shift
                        if ((e.KeyboardDevice.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
                        {
                            isLimit = ((SelectedIndex == 0) && IsFirstTabColumn);
                        }
                        //no keymodifiers
                        else if ((e.KeyboardDevice.Modifiers & ModifierKeys.None) == ModifierKeys.None)
                        {
                            isLimit = ((SelectedIndex == (Items.Count - 1)) && IsLastTabColumn);
                        }
                    }
                    else if (e.Key == Key.Right)
                    {
                        isLimit = ((IsLastColumn && (SelectedIndex == (Items.Count - 1))));
                    }
                    else if (e.Key == Key.Left)
                    {
                        isLimit = (IsFirstColumn && SelectedIndex == 0);
                    }
                    if (isLimit)
                    {
                        // The grid has to be the content of a details presenter, and the
                        // ExtendedDataGrid owning that presenter's row receives the move.
                        // Otherwise the key stays with this grid.
                        var detailledPresenter = TemplatedParent as DataGridDetailsPresenter;
                        if (detailledPresenter!=null)                        
                        {
                            var master = detailledPresenter.DataGridRowOwner.DataGridOwner as ExtendedDataGrid;
                            if (master != null)
                            {
                                // The master carries the force flag so that, if it runs
                                // OnNavigateKeyDown, it does not route the key back into this
                                // nested grid. The finally block clears the flag even if
                                // navigation throws.
                                master._forceNavigateKeyDown = true;
                                try
                                {
                                    // Up lands on the master row that owns these details, which is
                                    // master.SelectedIndex, using this grid's current column
                                    // index.
                                    if (e.Key == Key.Up)
                                    {
                                        master.NavigateTo(CurrentColumn.DisplayIndex, master.SelectedIndex, true, e);
                                    }
                                    else if (e.Key == Key.Left)
                                    {
                                        // Left stays on the owning master row at this grid's last
                                        // visible display index, and does so only when that row is
                                        // not row 0.
                                        if (master.SelectedIndex > 0)
                                        {
                                            master.NavigateTo(InternalColumns.LastVisibleDisplayIndex, master.SelectedIndex, true, e);
                                        }
                                    }
                                    else if (e.Key == Key.Right)
                                    {
                                        // Right moves to the next master row at the first visible
                                        // column, if there is a next row.
                                        if (master.SelectedIndex < master.Items.Count - 1)
                                        {
                                            master.NavigateTo(FirstColumnVisibleDisplayIndex, master.SelectedIndex + 1, true, e);
                                        }
                                    }
                                    else if (e.Key == Key.Tab)
                                    {
                                        //if shift
                                        if ((e.KeyboardDevice.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
                                        {
                                            if (master.SelectedIndex > 0)
                                            {
                                                master.NavigateTo(
                                                    master.GetLastTabColumnIndexFromIndex(master.SelectedIndex),
                                                    master.SelectedIndex, true, e);
                                            }
                                        }
                                        else
                                        {
                                            // Forward Tab is replayed through the master's own
                                            // navigation from its selected row, but only when that
                                            // row is not the last.
                                            if (master.SelectedIndex < master.Items.Count - 1)
                                            {
                                                master.OnNavigateKeyDown(e);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Down and Enter at the nested grid's limit are replayed
                                        // through the master's own navigation from the row that
                                        // owns these details.
                                        master.OnNavigateKeyDown(e);
                                    }
                                }
                                finally
                                {
                                    master._forceNavigateKeyDown = false;
                                }
                                //Cancel the event on the master detailsGrid
                                e.Handled = true;
                            }
                            else
                            {
                                //grid in rowdetail but you're are not in RowDetail control paradigm
                            }
                        }
                        else
                        {
                            //nothing can be done for this control
                        }
                    }
                    else
                    {
                        //nothing can be done for this control
                    }
                }
            }
        }
        #endregion Key Management

        /// <summary>
        /// Perform a ScrollCell but with reflexion on a private method
        /// </summary>
        /// <param name="nextItem"></param>
        /// <param name="nextColumn"></param>
        private void ScrollCellIntoView(object nextItem, DataGridColumn nextColumn)
        {
            // The base toolkit DataGrid's non-public ScrollCellIntoView is found by reflection on
            // first use and cached in _scrollCellIntoView. Later calls reuse it and pass the item
            // and column as its two arguments.
            if (_scrollCellIntoView == null)
            {
                _scrollCellIntoView = typeof(Microsoft.Windows.Controls.DataGrid).GetMethod("ScrollCellIntoView",
                                                                                             BindingFlags.NonPublic |
                                                                                             BindingFlags.Instance);
            }
            _scrollCellIntoView.Invoke(this, new Object[] { nextItem, nextColumn });
        }

        /// <summary>
        /// Converts a navigation key into the matching focus traversal direction
        /// </summary>
        /// <param name="key">Pressed key</param>
        private static FocusNavigationDirection KeyToTraversalDirection(Key key)
        {
            // Left, Right and Up map to their own directions; every other key, including Tab and
            // Enter, maps to Down.
            switch (key)
            {
                case Key.Left:
                    return FocusNavigationDirection.Left;
                case Key.Right:
                    return FocusNavigationDirection.Right;
                case Key.Up:
                    return FocusNavigationDirection.Up;
            }
            return FocusNavigationDirection.Down;
        }

        /// <summary>
        /// Updates the selection and restarts the edition on the newly focused cell
        /// </summary>
        private void SelectAndEditOnFocusMove(RoutedEventArgs e, DataGridCell oldCell, bool wasEditing, bool allowsExtendSelect, bool ignoreControlKey)
        {
            // Acts only when the focused cell belongs to this grid, so cells of a nested grid in
            // row details are ignored.
            DataGridCell newCell = GetCellForSelectAndEditOnFocusMove();
            if (newCell != null && newCell.DataGridOwner == this)
            {
                KeyEventArgs keyEventArgs = e as KeyEventArgs;
                // Selection changes only when the row changed, or there was no old cell. It also
                // needs ignoreControlKey to be set or the event to be a key event without Ctrl, so
                // for any non-key event only ignoreControlKey allows it.
                if ((ignoreControlKey || (keyEventArgs != null && (keyEventArgs.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.None)) &&
                    (oldCell == null || !newCell.RowDataItem.Equals(oldCell.RowDataItem)))
                {
                    HandleSelectionForCellInput(newCell, false, allowsExtendSelect, false);
                }
                // Editing resumes on the new cell when the old cell was editing on the same row
                // item, the new cell is not already editing, and the row is not the new-item
                // placeholder.
                if (wasEditing && oldCell != null && !newCell.IsEditing &&
                    !newCell.RowDataItem.Equals(CollectionView.NewItemPlaceholder) &&
                    oldCell.RowDataItem == newCell.RowDataItem)
                {
                    BeginEdit(e);
                }
            }
        }

        private DataGridCell GetCellForSelectAndEditOnFocusMove()
        {
            // Prefers the cell that has keyboard focus. When focus is on a control inside the
            // current cell, that cell container is used instead, and the result is null when
            // neither applies.
            DataGridCell focusedCell = Keyboard.FocusedElement as DataGridCell;
            if (focusedCell == null && CurrentCellContainerFromBase != null && CurrentCellContainerFromBase.IsKeyboardFocusWithin)
            {
                focusedCell = CurrentCellContainerFromBase;
            }
            return focusedCell;
        }

        #region MasterDataGrid

        /// <summary>
        /// When the group descriptions change, RowHeaderWidthProperty is coerced again on this
        /// grid, and on MasterDataGridObject when it is set. Both grids thus re-run their coercion
        /// for the new grouping.
        /// </summary>
        void MasterDataGrid_GroupDescription_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CoerceValue(DataGrid.RowHeaderWidthProperty);
            if (MasterDataGridObject != null)
            {
                MasterDataGridObject.CoerceValue(DataGrid.RowHeaderWidthProperty);
            }
        }
        #endregion

        #region Internal MasterDataGridOptions synchronization implementation

        /// <summary>
        /// Property-changed callback for the synchronization options. Changes made while the grid
        /// is initializing are ignored; otherwise synchronization is rebuilt.
        /// </summary>
        private static void MasterDataGridOptionsPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var datagrid = sender as ExtendedDataGrid;
            if (datagrid != null && !datagrid.IsInitializing)
            {
                datagrid.InitializeSynchronisation();
            }
        }

        private void InitializeSynchronisation()
        {
            // Nothing happens without a master grid. Otherwise every kind of link is torn down
            // first, then only the kinds whose options are set are re-created.
            if (MasterDataGridObject != null)
            {
                DisableColumnsSynchronization(this);
                DisableCollectionViewSynchronization(MasterDataGridObject);
                DisableFrozenColumnCountSynchronization(this);
                DisableScrollSynchronization(MasterDataGridObject, this);
                if (SynchronizeElement(MasterDataGridSynchronizationOptions.HorizontalScroll) ||
                    SynchronizeElement(MasterDataGridSynchronizationOptions.VerticalScroll))
                {
                    InitializeScrollSynchronization(MasterDataGridObject, this);
                }
                if ((SynchronizeElement(MasterDataGridSynchronizationOptions.SortColumns) ||
                     SynchronizeElement(MasterDataGridSynchronizationOptions.GroupColumns)) ||
                    SynchronizeElement(MasterDataGridSynchronizationOptions.CurrentIndex))
                {
                    // Sorting, grouping and current-index options also need column links, so
                    // InitializeColumnsSynchronization may run twice in one pass. Once one call
                    // has completed, _isColumnSynchronisationEnabled makes the next one return at
                    // once.
                    InitializeCollectionViewSynchronisation(MasterDataGridObject);
                    InitializeColumnsSynchronization(MasterDataGridObject, this);
                }
                if ((SynchronizeElement(MasterDataGridSynchronizationOptions.ColumnsDisplayIndex) ||
                     SynchronizeElement(MasterDataGridSynchronizationOptions.ColumnsVisibility) ||
                     SynchronizeElement(MasterDataGridSynchronizationOptions.ColumnsWidth) || 
                     SynchronizeElement(MasterDataGridSynchronizationOptions.OverrideRightType)) ||
                    SynchronizeElement(MasterDataGridSynchronizationOptions.SortColumns))
                {
                    InitializeColumnsSynchronization(MasterDataGridObject, this);
                }
                if (SynchronizeElement(MasterDataGridSynchronizationOptions.FrozenColumnCount))
                {
                    InitializeFrozenColumnCountSynchronization(MasterDataGridObject, this);
                }
            }
        }
        /// <summary>
        /// Used for a previous master: only the column and scroll links are removed.
        /// </summary>
        private void DisableSynchronisation(ExtendedDataGrid oldMasterDataGrid)
        {
            DisableColumnsSynchronization(this);
            DisableScrollSynchronization(oldMasterDataGrid, this);
        }

        /// <summary>
        /// Binds each slave column to the master column or columns at the same logical position. It
        /// returns without linking when the slave has no columns yet, is initializing, or is
        /// already linked.
        /// </summary>
        protected internal static void InitializeColumnsSynchronization(ExtendedDataGrid master, ExtendedDataGrid slave)
        {
            var masterColumnIndex = 0;
            if (slave.Columns.Count == 0)
            {
                //Columns are not in sync because the current grid has not generated columns 
                //just wait for the event Sorting
                return;
            }
            if (slave._isColumnSynchronisationEnabled)
            {
                return;
            }

            if (slave.IsInitializing)
            {
                return;
            }

            //Check if all columns have ColumnSpan = 1
            bool hasOnlyOneColumnSpan = true;
            // A single column spanning more than one master column turns off display-index syncing
            // below, because slave and master positions no longer match one to one.
            for (int i = 0; i < slave.Columns.Count; i++)
            {
                if (GetColumnSpan(slave.Columns[i]) > 1)
                {
                    hasOnlyOneColumnSpan = false;
                    break;
                }
            }

            // masterColumnIndex advances by each slave column's span. Example: slave spans 1, 2, 1
            // link to master columns 0, 1–2 and 3. The loop stops once the master columns run out.
            for (int i = 0; i < slave.Columns.Count; i++)
            {
                // For the slave, the HasDisplayIndexes result is passed as the second argument;
                // master columns are requested with true in every call here.
                DataGridColumn slaveColumn = slave.GetColumnByIndex(i, HasDisplayIndexes(slave));
                int columnSpan = GetColumnSpan(slaveColumn);
                if (masterColumnIndex >= master.Columns.Count)
                {
                    break;
                }
                if (columnSpan <= 1)
                {
                    //we need to link the current column with the master column
                    DataGridColumn masterColumn = master.GetColumnByIndex(masterColumnIndex, true);
                    if (slave.SynchronizeElement(MasterDataGridSynchronizationOptions.ColumnsWidth))
                    {
                        // Width: a converter receives the master column's ActualWidth, the slave's
                        // MasterDataGridFirstColumnDelta and the master column's Visibility, with
                        // the slave column and grid as its parameter. Its result sets the slave
                        // column's Width.
                        MultiBinding multiBinding = new MultiBinding() { Converter = WidthWithoutColspanConverter, ConverterParameter = new object[] {slaveColumn, slave} };
                        Binding binding = new Binding() { Source = masterColumn, Path = new PropertyPath(Microsoft.Windows.Controls.DataGridColumn.ActualWidthProperty) };
                        multiBinding.Bindings.Add(binding);
                        binding = new Binding() { Source = slave, Path = new PropertyPath(MasterDataGridFirstColumnDeltaProperty) };
                        multiBinding.Bindings.Add(binding);
                        binding = new Binding() { Source = masterColumn, Path = new PropertyPath(Microsoft.Windows.Controls.DataGridColumn.VisibilityProperty) };
                        multiBinding.Bindings.Add(binding);
                        BindingOperations.SetBinding(slaveColumn, Microsoft.Windows.Controls.DataGridColumn.WidthProperty, multiBinding);
                    }
                    if (slave.SynchronizeElement(MasterDataGridSynchronizationOptions.ColumnsVisibility))
                    {
                        // Visibility: the master's IsColumnGroupHiddenIfOnlyOneColumnVisible and
                        // the master column's Visibility feed OverrideVisibility. The parameter
                        // tells whether this slave is the master's OverColumnsContent.
                        MultiBinding multiBinding = new MultiBinding() { Converter = ColumnVisibilityConverter, ConverterParameter = new object[] { master.OverColumnsContent==slave} };
                        Binding binding = new Binding(IsColumnGroupHiddenIfOnlyOneColumnVisibleProperty.Name) { Source = master };
                        multiBinding.Bindings.Add(binding);
                        binding = new Binding(Microsoft.Windows.Controls.DataGridColumn.VisibilityProperty.Name) { Source = masterColumn };
                        multiBinding.Bindings.Add(binding);
                        BindingOperations.SetBinding(slaveColumn, FunctionManager.OverrideVisibilityProperty, multiBinding);
                    }
                    if (slave.SynchronizeElement(MasterDataGridSynchronizationOptions.OverrideRightType))
                    {
                        // binding the override right type on masterColumn to keep the original value, as master datagrid needs to edit its elements
                        Binding binding = new Binding()
                        {
                            Mode = BindingMode.TwoWay,
                            Source = masterColumn,
                            Path = new PropertyPath(FunctionManager.OverrideRightTypeProperty)
                        };
                        BindingOperations.SetBinding(slaveColumn, FunctionManager.OverrideRightTypeProperty, binding);
                    }
                    if (hasOnlyOneColumnSpan && slave.SynchronizeElement(MasterDataGridSynchronizationOptions.ColumnsDisplayIndex))
                    {
                        // Display index flows one way, from the master column to the slave's
                        // InternalDisplayIndexOnColumn property, so the slave follows reordering
                        // without writing back.
                        Binding binding = new Binding() { Mode = BindingMode.OneWay, Source = masterColumn, Path = new PropertyPath(Microsoft.Windows.Controls.DataGridColumn.DisplayIndexProperty) };
                        BindingOperations.SetBinding(slaveColumn, InternalDisplayIndexOnColumnProperty, binding);
                    }
                    masterColumnIndex++;
                }
                else
                {
                    //we need to link the current column with multiple column from master (like autogen columns for not GALOIS datagrid)
                    if (slave.SynchronizeElement(MasterDataGridSynchronizationOptions.ColumnsWidth))
                    {
                        // With a span, the width converter receives the slave's first-column
                        // delta, then for each spanned master column its ActualWidth, its
                        // Visibility and the column itself. It writes to InternalWidthOnColumn
                        // rather than Width. Example: span 3 gives 1 + 3 × 3 = 10 bound values.
                        MultiBinding multiBinding = new MultiBinding() { Converter = WidthWithColspanConverter, ConverterParameter = new object[] { slaveColumn, slave } };
                        Binding binding = new Binding() { Source = slave, Path = new PropertyPath(MasterDataGridFirstColumnDeltaProperty) };
                        multiBinding.Bindings.Add(binding);
                        for (int j = 0; j < columnSpan; j++)
                        {
                            DataGridColumn masterColumn = master.GetColumnByIndex(masterColumnIndex + j, true);
                            binding = new Binding() { Source = masterColumn, Path = new PropertyPath(Microsoft.Windows.Controls.DataGridColumn.ActualWidthProperty) };
                            multiBinding.Bindings.Add(binding);
                            binding = new Binding() { Source = masterColumn, Path = new PropertyPath(Microsoft.Windows.Controls.DataGridColumn.VisibilityProperty) };
                            multiBinding.Bindings.Add(binding);
                            binding = new Binding() { Source = masterColumn };
                            multiBinding.Bindings.Add(binding);
                        }
                        BindingOperations.SetBinding(slaveColumn, InternalWidthOnColumnProperty, multiBinding);
                    }
                    if (slave.SynchronizeElement(MasterDataGridSynchronizationOptions.ColumnsVisibility))
                    {
                        // Visibility here gets the group-hidden flag, followed by one Visibility
                        // value for each spanned master column.
                        MultiBinding multiBinding = new MultiBinding() { Converter = ColumnVisibilityConverter, ConverterParameter = new object[] { master.OverColumnsContent == slave } };
                        Binding binding = new Binding() { Source = master, Path = new PropertyPath(IsColumnGroupHiddenIfOnlyOneColumnVisibleProperty) };
                        multiBinding.Bindings.Add(binding);
                        for (int j = 0; j < columnSpan; j++)
                        {
                            DataGridColumn masterColumn = master.GetColumnByIndex(masterColumnIndex + j, true);
                            binding = new Binding() { Source = masterColumn, Path = new PropertyPath(Microsoft.Windows.Controls.DataGridColumn.VisibilityProperty) };
                            multiBinding.Bindings.Add(binding);
                        }       
                        BindingOperations.SetBinding(slaveColumn, FunctionManager.OverrideVisibilityProperty, multiBinding);
                    }
                    masterColumnIndex += columnSpan;
                }
            }
            // Set only after a full pass. The early return on this flag keeps bindings from being
            // added twice.
            slave._isColumnSynchronisationEnabled = true;
        }

        /// <summary>
        /// True only when no column has DisplayIndex -1; an empty Columns collection also gives
        /// true.
        /// </summary>
        private static bool HasDisplayIndexes(ExtendedDataGrid grid)
        {
            var hasDisplayIndexes = true;
            foreach (var col in grid.Columns)
            {
                if (col.DisplayIndex == -1)
                {
                    hasDisplayIndexes = false;
                    break;
                }
            }
            return hasDisplayIndexes;
        }

        #endregion
    }
}
