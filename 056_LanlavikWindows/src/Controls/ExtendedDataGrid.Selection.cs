/*
 * Keeps the grid's own selection (SelectedItem, SelectedItems, SelectedCells) in step with a
 * second list, RealSelectedItems, and with the IsSelected flag of items that implement
 * ISelectableObject. OnSelectionChanged sorts the added and removed items by row position, passes
 * them to the base and then to UpdateIsSelectedRow. UpdateIsSelectedRow branches on Single or
 * Extended mode and asks CanPersistedSelection whether checked items should survive a grid
 * deselection. It then calls UpdateSelectedItem to choose which item should become SelectedItem,
 * and ReplaceSelectedItem applies that choice and restores the other selected rows. The
 * UpdatingIsSelectedRow flag marks these nested selection changes, and ScrollIntoSelectedItem
 * brings the result into view, at once or deferred on the dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Lanlavik.Data;
using Lanlavik.Reflection;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using Microsoft.Windows.Controls.Primitives;
using System.ComponentModel;
using DataGrid = Microsoft.Windows.Controls.DataGrid;
using DataGridRow = Microsoft.Windows.Controls.DataGridRow;
using DataGridSelectionMode = Microsoft.Windows.Controls.DataGridSelectionMode;
using DataGridRowsPresenter = Microsoft.Windows.Controls.Primitives.DataGridRowsPresenter;

namespace Lanlavik.Windows.Controls
{
    public partial class ExtendedDataGrid : DataGrid, IExtendedWPFToolkitDataGrid, IComponentFunction, ICommandSourceList, IContextMenuInternal
    {
        #region Protected method(s)

        /// <summary>
        /// Gère la modification de la sélection.
        /// </summary>
        /// <param name="e">Un <see cref="SelectionChangedEventArgs"/> qui contient la donnée de l'événement.</param>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // AddedItems and RemovedItems are non-generic lists, so they are copied into
            // List<object> before LINQ can order them.
            List<object> l1 = new List<object>(); foreach (var v in e.AddedItems) l1.Add(v);
            List<object> l2 = new List<object>(); foreach (var v in e.RemovedItems) l2.Add(v);
            // Both lists are ordered by position in ItemsFast, so index 0 is always the topmost
            // row. For example, a Shift+Up range that adds rows 7, 6 and 5 becomes [5, 6, 7]. The
            // constructor takes the removed items before the added ones, which is why l2 comes
            // first.
            var selectionChangedEventArgs = new SelectionChangedEventArgs(e.RoutedEvent, l2.OrderBy(item => ItemsFast.IndexOf(item)).ToList(), l1.OrderBy(item => ItemsFast.IndexOf(item)).ToList());

            // The base raises SelectionChanged with the sorted arguments, so outside handlers and
            // UpdateIsSelectedRow see the same ordering.
            base.OnSelectionChanged(selectionChangedEventArgs);
            // This runs after the base so that SelectedItem and SelectedItems already reflect the
            // new selection when IsSelected and RealSelectedItems are brought into line.
            UpdateIsSelectedRow(selectionChangedEventArgs);

            // When a row is deselected in a grid whose row details host a child grid that shares
            // its behaviour, the child's selection is cleared. Otherwise a detail selection would
            // stay under a parent row that is no longer selected. Only the first removed item,
            // which after sorting is the topmost one, is looked at.
            if (selectionChangedEventArgs.RemovedItems.Count > 0 && RowDetailsTemplate != null && IsDataGridInRowDetailAndParentShareCommonBehavior && Items.Count > 0)
            {
                var removedItem = selectionChangedEventArgs.RemovedItems[0];
                var dataGridRowParent = ExtendedDataGridUtils.GetRow(this, removedItem);
                if (dataGridRowParent != null && dataGridRowParent.DetailsPresenter != null)
                {
                    var dataGridRowDetail = dataGridRowParent.DetailsPresenter.DetailsElement as ExtendedDataGrid;
                    if (dataGridRowDetail != null)
                    {
                        dataGridRowDetail.SelectedItem = null;
                    }
                }
            }

            // Scrolling follows only when the topmost added item is the new SelectedItem. When an
            // extension leaves SelectedItem on an older row, the view is not moved.
            if (selectionChangedEventArgs.AddedItems.Count > 0 && selectionChangedEventArgs.AddedItems[0].Equals(SelectedItem))
            {
                ScrollIntoSelectedItem();
            }

            // The header check-box flag lives only for the selection change it started. It is
            // cleared here unless a forced selection or a nested update is still running.
            if (!_isForceSelectionItem && !UpdatingIsSelectedRow)
            {
                _isSelectedCheckBoxHeaderClickDown = false;
            }
        }

        /// <summary>
        /// True while keyboard focus is inside the cells area. ScrollIntoSelectedItem uses it to
        /// avoid jumping the view while the user works in a cell.
        /// </summary>
        private bool isKeyboardFocusInCellsPresenter
        {
            get { return InternalScrollContentPresenter.IsKeyboardFocusWithin; }
        }

        /// <summary>
        /// Scroll into selected item.
        /// </summary>
        protected internal void ScrollIntoSelectedItem()
        {
            // L'item n'est scrollé que si !_isKeyboardFocusInCellsPresenter pour démarrer le focus l'item avec click.
            if (this.IsLoaded && this.IsVisible)
                if ((_needScrollIntoView || !isKeyboardFocusInCellsPresenter) && (!IsExtendedSelectionOnSelectedItem || UpdatingIsSelectedRow))
                {
                    // Groups are expanded first, because a row inside a collapsed group has no
                    // container to scroll to.
                    ExpandCollectionViewGroupsToItemIfNecessary(SelectedItem);
                    // Without a visible vertical scroll bar every row is already in view, so
                    // nothing is done.
                    if (InternalScrollHost != null && InternalScrollHost.ComputedVerticalScrollBarVisibility == Visibility.Visible && SelectedItem != null)
                    {
                        ScrollIntoSelectedItemInternal();
                    }
                }
            // Set back to true on every call, whether or not a scroll happened, so the next call
            // passes the focus check unless the flag is cleared again in between.
            _needScrollIntoView = true;
        }

        /// <summary>
        /// Expands the groups leading to item only when the grid is grouped, loaded and not in
        /// performance mode, and only when the item has no row container yet. An item that already
        /// has a realized row is left alone, so groups the user collapsed elsewhere keep their
        /// state.
        /// </summary>
        private void ExpandCollectionViewGroupsToItemIfNecessary(object item)
        {
            // On évite l'expand des groupes car cela a pour effet de faire bégayer la DataGrid
            if (this.IsGrouping && this.IsLoaded && item != null && !DisableFeaturesForPerformance)
            {
                // Pour la grille RDV il est préféré dasn un premier temps de conserver l'état précédent des groupes
                // afin d'éviter de réouvrir tous les groupes au moment de changer de rendez-vous
                var row = this.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
                if (row == null)
                    GroupExplorer.ExpandCollectionViewGroupsToItem(item);
            }
        }

        /// <summary>
        /// Created on first use and then reused for the life of the grid.
        /// </summary>
        private ExtendedDataGridGroupExplorer GroupExplorer
        {
            get
            {
                if (_groupExplorer == null)
                {
                    _groupExplorer = new ExtendedDataGridGroupExplorer(this);
                }
                return _groupExplorer;
            }
        }

        /// <summary>
        /// One paging step used while searching a grouped view for an item's row. It returns true
        /// when the caller may go on, either because there is no grouping or because a step was
        /// taken. It returns false when containers are not generated yet, no rows presenter is
        /// found, or the generator does not hold the item.
        /// </summary>
        internal bool DataGridRowGettingWorker_ScrollIntoView(
            FrameworkElement root,
            ItemContainerGenerator parentGenerator,
            object item)
        {
            // Without group descriptions the item can be reached directly, so no paging is needed.
            if (Lanlavik.Data.EnumerableHelper.IsEmpty(Items.GroupDescriptions))
            {
                return true;
            }

            if (parentGenerator.Status == GeneratorStatus.ContainersGenerated)
            {
                var rowsPresenter = ExtendedVisualTreeHelper.FindVisualChild<DataGridRowsPresenter>(root);
                if (rowsPresenter != null)
                {
                    // The item must belong to this generator's items; otherwise the step is
                    // refused and false is returned.
                    int dataIndex = parentGenerator.Items.IndexOf(item);
                    if (dataIndex >= 0)
                    {
                        // sinon il y a bouclage sur offset différent de 0 à la fin de la list, infini.
                        if (Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, verticalOffset, 5) == 
                            Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, rowsPresenter.VerticalOffset, 5))
                        {
                            // The offset has not moved since the last step (compared to five
                            // decimals), so paging has hit the end. The view wraps to the top, and
                            // -1, which a real scroll offset never takes, keeps the next
                            // comparison from matching again. For example, offsets 0, 400, 800,
                            // 800 lead to a reset to 0.
                            rowsPresenter.SetVerticalOffset(0);
                            verticalOffset = -1;
                        } 
                        else
                        {
                            // The offset is remembered before paging, so the next call can tell
                            // whether PageDown actually moved the view.
                            verticalOffset = rowsPresenter.VerticalOffset;
                            rowsPresenter.PageDown();
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Scroll into selected item.
        /// </summary>
        protected virtual void ScrollIntoSelectedItemInternal()
        {
            // A realized row for SelectedIndex means the item can be scrolled to at once, and
            // CurrentColumn is passed so the current cell is also brought into view horizontally.
            var dataGridRow = SelectedIndex < 0 ? null : (DataGridRow)ItemContainerGenerator.ContainerFromIndex(SelectedIndex);
            if (dataGridRow != null)
            {
                ScrollIntoView(SelectedItem, CurrentColumn);
            }
            else
            {
                if (_scrollIntoSelectedItemDispatcher != null)
                {
                    // Any pending deferred scroll is cancelled, so only the latest request runs.
                    _scrollIntoSelectedItemDispatcher.Abort();
                }
                // Background priority lets layout and container generation finish before the
                // scroll is tried.
                _scrollIntoSelectedItemDispatcher = Dispatcher.BeginInvoke((System.Action)(() =>
                {
                    // The field is cleared first so a new request made later is not aborted as if
                    // it were still this one.
                    _scrollIntoSelectedItemDispatcher = null;
                    // Every condition is checked again because the selection, visibility or scroll
                    // bar may have changed since the request was queued.
                    if (InternalScrollHost != null && InternalScrollHost.ComputedVerticalScrollBarVisibility == Visibility.Visible && SelectedItem != null && IsVisible)
                    {
                        var selectedItem = SelectedItem as EditableAdapterBase;
                        // In a grouped grid, an EditableAdapterBase that is still being added
                        // makes the view jump to the bottom before ScrollIntoView is called.
                        if (IsGrouping && selectedItem != null && selectedItem.IsAdding)
                        {
                            InternalScrollHost.ScrollToBottom();
                        }
                        var presenter = InternalScrollHost.Content as FrameworkElement;
                        // A hidden presenter is skipped, while a content that is not a
                        // FrameworkElement still lets the scroll through.
                        if (presenter == null || presenter.IsVisible)
                        {
                            ScrollIntoView(SelectedItem);
                        }
                    }
                }), DispatcherPriority.Background);
            }
        }

        /// <summary>
        /// Tells whether the current change extends an existing multi-selection. Single mode never
        /// extends, and Shift+Tab does not count as a range move. Select-all and the header check
        /// box always extend. With Shift or Ctrl held, a pressed mouse button extends only if the
        /// grid has keyboard focus, and the keyboard extends only while Up, Down, PageUp or
        /// PageDown is down. For example, Shift+Down gives true and Shift+End gives false. Without
        /// modifiers, the base grid's own rule decides.
        /// </summary>
        protected bool IsExtendedSelectionOnSelectedItem
        {
            get
            {
                if (SelectionMode == DataGridSelectionMode.Single)
                {
                    return false;
                }
                else
                {
                    var keyboardModifiersShift = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;
                    var keyboardModifiersCtrl = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;

                    if (keyboardModifiersShift && Keyboard.IsKeyDown(Key.Tab))
                    {
                        return false;
                    }
                    else
                    {
                        if (_isSelectingAll || _isSelectedCheckBoxHeaderClickDown)
                        {
                            return true;
                        }
                        else
                        {
                            if (keyboardModifiersShift || keyboardModifiersCtrl)
                            {
                                if ((Mouse.LeftButton == MouseButtonState.Pressed || Mouse.RightButton == MouseButtonState.Pressed))
                                {
                                    return IsKeyboardFocusWithin;
                                }
                                else
                                {
                                    return (
                                               Keyboard.IsKeyDown(Key.Up) || Keyboard.IsKeyDown(Key.Down) || Keyboard.IsKeyDown(Key.PageUp)
                                           )
                                           || Keyboard.IsKeyDown(Key.PageDown);
                                }
                            }
                            else return ShouldExtendSelectionInternal;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the base DataGrid's non-public ShouldExtendSelection through an accessor that is
        /// built once and then cached.
        /// </summary>
        private bool ShouldExtendSelectionInternal
        {
            get
            {
                if (_piShouldExtendSelection == null)
                {
                    _piShouldExtendSelection = PropertyAccessorHelper.GetFastAccessor(typeof(DataGrid), "ShouldExtendSelection", BindingFlags.Instance | BindingFlags.NonPublic);
                }
                return (bool)_piShouldExtendSelection.GetValue(this);
            }
        }

        /// <summary>
        /// Reentrancy marker. While it is true, the Extended branch of UpdateIsSelectedRow is
        /// skipped, and ScrollIntoSelectedItem may scroll even during an extended selection.
        /// </summary>
        private bool UpdatingIsSelectedRow
        {
            get { return _updatingIsSelectedRow; }
            set
            {
                if (_updatingIsSelectedRow != value)
                {
                    _updatingIsSelectedRow = value;
                }
            }
        }

        /// <summary>
        /// Decides whether checked items (IsSelected and RealSelectedItems) should be kept when the
        /// grid itself deselects them, instead of following the grid. The rules are tried in order
        /// and the first match wins: a bulk select, unselect or reverse never persists. A read-only
        /// grid that already has real selections, or one loading items, persists when no base items
        /// change, no IsSelected notification and no extension is running. The source-collection
        /// flag, focus on an item check box, sorting, and a focused QueryControl with a
        /// SearchPlugin on this grid also persist.
        /// </summary>
        private bool CanPersistedSelection
        {
            get
            {
                if (_isSelectingAll || _isUnselectingAll || _isReversingAll)
                {
                    return false;
                }
                if (((IsReadOnly && RealSelectedItems.Count > 0) || _isLoadingItem) &&
                    !_onItemsChangingBase && _canPersistedSelection && !_onNotifyIsSelectedChanged &&
                    !IsExtendedSelectionOnSelectedItem)
                {
                    return true;
                }

                if (_canPersistedSelectionFromSourceCollection)
                {
                    return true;
                }

                // A check box that has focus without a header click means the user is toggling
                // items one by one, so their checked state must survive the grid's row selection.
                if (Keyboard.FocusedElement is ExtendedDataGridIsSelectedCheckBoxBase && !_isSelectedCheckBoxHeaderClickDown)
                {
                    return true;
                }
                // En cours de tri, les items actuellements sélectionnés sont déjà dans la collection contrairement à extendedcomboboxdataGrid
                if (InSorting && IsLoaded)
                {
                    return true;
                }
                // Only a QueryControl attached to this very grid counts, and only if one of its
                // plugins is a SearchPlugin.
                var queryControl = BindingHelper.GetFocusComponent() as QueryControl;
                if (queryControl != null && Equals(queryControl.AttachedDataGrid))
                {
                    foreach (var plugin in queryControl.Plugins)
                    {
                        if (plugin is SearchPlugin)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Calls the base DataGrid's non-public UpdateSelectedCells, caching both the MethodInfo
        /// and its fast accessor. The returned IDisposable is used as a using scope around cell
        /// selection updates.
        /// </summary>
        private IDisposable UpdateSelectedCells()
        {
            if (_miUpdateSelectedCells == null)
            {
                _miUpdateSelectedCells = typeof(DataGrid).GetMethod("UpdateSelectedCells", BindingFlags.Instance | BindingFlags.NonPublic);
            }
            if (_maUpdateSelectedCells == null)
            {
                _maUpdateSelectedCells = MethodAccessorHelper.GetFastAccessor(_miUpdateSelectedCells);
            }
            return (IDisposable)_maUpdateSelectedCells.Execute(this, null);
        }

        /// <summary>
        /// Brings IsSelected, RealSelectedItems and SelectedCells into line with a selection change
        /// that has already been applied. Single mode only mirrors the one removed and the one
        /// added item. Extended mode runs only when not already inside an update, on an enabled
        /// grid. It first handles count transitions (1 to many, many to 1, extensions), then
        /// processes removed items, then added items, then replaces SelectedItem if needed, and
        /// finally schedules a cell sync.
        /// </summary>
        private void UpdateIsSelectedRow(SelectionChangedEventArgs e)
        {
            // SingleMode
            if (SelectionMode == DataGridSelectionMode.Single)
            {
                UpdatingIsSelectedRow = true;
                try
                {
                    // During a reset that comes from a base items change, the removed item keeps
                    // its IsSelected, because the reset is not a user deselection.
                    if (!_onItemsChangingResetAction || !_onItemsChangingBase)
                    {
                        if (e.RemovedItems.Count > 0)
                        {
                            var selectableItem = e.RemovedItems[0] as ISelectableObject;
                            if (selectableItem != null)
                            {
                                selectableItem.IsSelected = false;
                            }
                        }
                    }
                    if (e.AddedItems.Count > 0)
                    {
                        var selectableItem = e.AddedItems[0] as ISelectableObject;
                        if (selectableItem != null)
                        {
                            selectableItem.IsSelected = true;
                        }
                    }
                    // The cell sync is deferred at Normal priority, and an earlier pending sync is
                    // aborted first, so quick changes of row lead to a single pass for the latest
                    // SelectedItem.
                    if (SelectedItem != null)
                    {
                        // Accélération pour les grilles en mode vertical (Grille RDV)
                        // avec des expanders en DataGridGroupHeader
                        if (_synchronizeSelectedCellsDispatcher != null)
                        {
                            _synchronizeSelectedCellsDispatcher.Abort();
                            _synchronizeSelectedCellsDispatcher = null;
                        }
                        _synchronizeSelectedCellsDispatcher = Dispatcher.BeginInvoke((System.Action)(() =>
                        {
                            _synchronizeSelectedCellsDispatcher = null;
                            // SelectedItem is read when the callback runs, not when it is queued,
                            // so the sync always targets the current row.
                            UpdateSelectionOfCellsInRow(SelectedItem, true);
                        }), DispatcherPriority.Normal);
                    }
                }
                finally
                {
                    UpdatingIsSelectedRow = false;
                }
            }
            // Extended
            else if (!UpdatingIsSelectedRow && SelectionMode == DataGridSelectionMode.Extended && IsEnabled)
            {
                UpdatingIsSelectedRow = true;
                try
                {
                    // The count before the change is rebuilt from the current count. For example,
                    // 3 selected now with 2 added and 0 removed gives 1 before, which is the
                    // 1-to-many case below.
                    var selectedItemsCountOld = SelectedItems.Count - e.AddedItems.Count + e.RemovedItems.Count;

                    // Le clic sur les boutons d'un autre datagrid ne doit pas modifier les sélections
                    // Single selection number
                    // Avec clic droit fermeture du menu contextuel il faut occulter pour sans laisser la sélection multiple
                    if (selectedItemsCountOld == 1 && SelectedItems.Count > 1)
                    {
                        var selectedItem = SelectedItem;
                        if (!_onItemsChangingResetAction && _isSelectedCheckBoxHeaderClickDown && !RealSelectedItems.Contains(selectedItem))
                        {
                            SelectedItems.Remove(selectedItem);
                            var pi = selectedItem as ISelectableObject;
                            if (pi != null)
                            {
                                pi.IsSelected = false;
                            }
                        }
                        else if (IsRowSelectable(selectedItem))
                        {
                            var pi = selectedItem as ISelectableObject;
                            if (pi != null)
                            {
                                pi.IsSelected = true;
                            }
                            RealSelectedItemsAdd(selectedItem, true);
                        }
                    }
                    else if (!_onItemsChangingResetAction && !InSorting && (selectedItemsCountOld > 1 && SelectedItems.Count == 1))
                    {
                        var selectableItem = SelectedItem as ISelectableObject;
                        if (selectableItem != null)
                        {
                            // Otherwise, we cannot unselect an item by the check-box control, as the folowing code deselects it systematically 
                            if (!CanPersistedSelection || _isSelectedCheckBoxHeaderClickDown)
                            {
                                if (!selectableItem.IsSelected)
                                {
                                    // An unchecked row is checked only if the current row is in
                                    // the selection and the row is selectable.
                                    selectableItem.IsSelected = CurrentRowInSelection && IsRowSelectable(selectableItem);
                                }
                                else
                                {
                                    // MutiSelect integration : Donot cancel row selection (BadgeRow : WPFtoolkitDataGrid QueryControl)
                                    if (!CurrentRowInSelection && !_isForceSelectionItem)
                                    {
                                        selectableItem.IsSelected = false;
                                    }
                                    // With Space held, the toggle comes from the keyboard, so the
                                    // item stays in RealSelectedItems.
                                    if (!_isSelectedCheckBoxHeaderClickDown && !Keyboard.IsKeyDown(Key.Space))
                                    {
                                        RealSelectedItemsRemove(selectableItem);
                                    }
                                }
                            }
                        }
                    }
                    else if (IsExtendedSelectionOnSelectedItem && SelectedItems.Count >= 2 && e.AddedItems.Count > 0)
                    {
                        // Sélection multiple
                        var selectedItem = SelectedItem as ISelectableObject;
                        if (selectedItem != null && IsRowSelectable(selectedItem))
                        {
                            selectedItem.IsSelected = true;
                            RealSelectedItemsAdd(SelectedItem, true);
                        }
                    }
                    else if (IsExtendedSelectionOnSelectedItem && SelectedItems.Count == 2 && selectedItemsCountOld > 2)
                    {
                        if (!_isSelectedCheckBoxHeaderClickDown)
                        {
                            var selectedItem = SelectedItem as ISelectableObject;
                            if (selectedItem != null)
                            {
                                selectedItem.IsSelected = true;
                                RealSelectedItemsAdd(SelectedItem, true);
                            }
                        }
                    }

                    // Removed items are skipped during a reset that comes from a base items
                    // change, except while sorting, where the selection must be carried across.
                    if (!(_onItemsChangingResetAction && _onItemsChangingBase) || InSorting)
                    {
                        #region e.RemovedItems
                        if (e.RemovedItems.Count > 0)
                        {
                            // Begin and End are called only when no outer batch is open, so a
                            // caller's batch is not closed early.
                            bool forceEndUpdateSelectedItems = IsUpdatingSelectedItems;
                            if (!forceEndUpdateSelectedItems)
                            {
                                BeginUpdateSelectedItems();
                            }
                            var itemsSourceAsListViewInternal = ItemsSource as IListViewInternal;
                            try
                            {
                                // Removal items are always deferred
                                if (itemsSourceAsListViewInternal != null)
                                {
                                    // Deferring on the source is switched off again in finally,
                                    // even if handling an item throws.
                                    itemsSourceAsListViewInternal.DeferItemSelectionWithIsManageSelectedItems(true);
                                }
                                foreach (var item in e.RemovedItems)
                                {
                                    var selectableItem = item as ISelectableObject;
                                    if (selectableItem != null)
                                    {
                                        // Réponse to : Impossible to unslect articles from a same article group line.
                                        if (!CanPersistedSelection)
                                        {
                                            selectableItem.IsSelected = false;
                                            RealSelectedItemsRemove(selectableItem);
                                        }
                                        else
                                        {
                                            // When selection is persisted, an item still in
                                            // RealSelectedItems is put back into SelectedItems,
                                            // undoing the grid's deselection. After a header click
                                            // it is released instead. An item that was never real
                                            // is simply unchecked.
                                            if (RealSelectedItems.Contains(selectableItem))
                                            {
                                                if (!_isSelectedCheckBoxHeaderClickDown)
                                                {
                                                    SelectedItems.Add(selectableItem);
                                                }
                                                else
                                                {
                                                    selectableItem.IsSelected = false;
                                                    RealSelectedItemsRemove(selectableItem);
                                                }
                                            }
                                            else
                                            {
                                                selectableItem.IsSelected = false;
                                            }
                                        }
                                    }
                                    //  Integration MultiSelect : Always manage selected item collection based in selection (SelectedItem section Model)
                                    else
                                    {
                                        // Items without IsSelected only keep RealSelectedItems in
                                        // step, and only when selection is not persisted.
                                        if (RealSelectedItems.Contains(item) && !CanPersistedSelection)
                                        {
                                            RealSelectedItemsRemove(item);
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                if (itemsSourceAsListViewInternal != null)
                                {
                                    itemsSourceAsListViewInternal.DeferItemSelectionWithIsManageSelectedItems(false);
                                }
                            }
                            if (!forceEndUpdateSelectedItems)
                            {
                                EndUpdateSelectedItems();
                            }
                        }
                        #endregion
                    }

                    if (e.AddedItems.Count > 0)
                    {
                        // On ajoute les éléments dans RealSelectedItems en même temps pour éviter de loucher dessus lors des traitements suivants.                        
                        var realselectableItemsCout = CountItemsWithoutPlaceHolder();
                        var isAddedAll = e.AddedItems.Count > 1 && e.AddedItems.Count == realselectableItemsCout;
                        for (int i = 0; i < e.AddedItems.Count; i++)
                        {
                            var addedItem = e.AddedItems[i];
                            var selectableItem = addedItem as ISelectableObject;
                            if (selectableItem != null)
                            {
                                if (isAddedAll || CanPutItemInRealSelectedItems(selectableItem))
                                {
                                    RealSelectedItemsAdd(selectableItem, true);
                                }
                                // Called for every selectable added item before its IsSelected is
                                // set.
                                AbortSelectedItemAsyncOperation();
                                if (!CanPersistedSelection)
                                {
                                    if (!_onItemsChangingResetAction)
                                    {
                                        // A direct, non-reset selection makes any IsSelected
                                        // updates still queued from a reset obsolete. Setting the
                                        // counter to 0 makes those callbacks do nothing.
                                        if (_nbSelectedItemsResetAction > 0)
                                        {
                                            _nbSelectedItemsResetAction = 0;
                                        }
                                        // On vérifie que le nombre d'éléments sélectionnés soit égal à 1, car dans le cas d'une sélection
                                        // de toutes les lignes, l'élément sélectionné le dernier à une sélection à true, les autres false
                                        // puis est mis à true ... et donc toutes les lignes sont mises à true.
                                        if (SelectedItems.Count == 1 && !_isForceSelectionItem && !_onNotifyIsSelectedChanged && !_isLoadingItem)
                                        {
                                            selectableItem.IsSelected = CurrentRowInSelection && IsRowSelectable(selectableItem);
                                        }
                                        else
                                        {
                                            // In a multi-selection, or while forcing, notifying or
                                            // loading, the check follows only whether the row is
                                            // selectable.
                                            selectableItem.IsSelected = IsRowSelectable(selectableItem);
                                        }
                                    }
                                    else
                                    {
                                        // During a reset the check is deferred to Loaded priority
                                        // and counted. The callback acts only if the counter is
                                        // still above zero and the item is still in the list, and
                                        // it always decrements afterwards.
                                        _nbSelectedItemsResetAction++;
                                        _selectedItemAsync = Dispatcher.BeginInvoke((System.Action)(() =>
                                            {
                                                if (_nbSelectedItemsResetAction > 0)
                                                {
                                                    if (ItemsFast.Contains(selectableItem))
                                                    {
                                                        // The flag is raised so the IsSelected change does
                                                        // not start another extended update.
                                                        UpdatingIsSelectedRow = true;
                                                        try
                                                        {
                                                            if (SelectedItems.Count == 1 && !_isForceSelectionItem)
                                                            {
                                                                selectableItem.IsSelected = CurrentRowInSelection && IsRowSelectable(selectableItem);
                                                            }
                                                            else
                                                            {
                                                                selectableItem.IsSelected = true;
                                                            }
                                                        }
                                                        finally
                                                        {
                                                            UpdatingIsSelectedRow = false;
                                                        }
                                                    }
                                                    _nbSelectedItemsResetAction--;
                                                }
                                            }), DispatcherPriority.Loaded);
                                    }
                                }
                                else
                                {
                                    // When selection is persisted, only the SelectedItem of a lone
                                    // selection takes its check from the current-row test. Other
                                    // added items are checked directly.
                                    if (selectableItem.Equals(SelectedItem))
                                    {
                                        // On vérifie que le nombre d'éléments sélectionnés soit égal à 1, car dans le cas d'une sélection
                                        // de toutes les lignes, l'élément sélectionné le dernier à une sélection à true, les autres false
                                        // puis est mis à true ... et donc toutes les lignes sont mises à true.
                                        if (SelectedItems.Count == 1 && !_onNotifyIsSelectedChanged && !_isLoadingItem)
                                        {
                                            selectableItem.IsSelected = CurrentRowInSelection && IsRowSelectable(selectableItem);
                                        }
                                    }
                                    else
                                    {
                                        selectableItem.IsSelected = true;
                                    }
                                }
                            }
                            else
                            {
                                // Items without IsSelected are recorded only under the same rule
                                // as checkable items.
                                if (CanPutItemInRealSelectedItems(addedItem))
                                {
                                    RealSelectedItemsAdd(addedItem, true);
                                }
                            }
                        }
                    }

                    // A replacement is not sought while a select-all is changing the selection,
                    // since every row ends up selected anyway.
                    if (SelectedItem != null && !IsSelectedAllChanging)
                    {
                        var replaceSelectedItem = UpdateSelectedItem(e, selectedItemsCountOld);
                        ReplaceSelectedItem(replaceSelectedItem);
                    }

                    // #15167 : Sinon erreur en cas deCTRL + A sur une grille editable. 
                    if (SelectedItems.Count > 1 && e.AddedItems.Count > 0 && IsExtendedSelectionOnSelectedItem)
                    {
                        if (CurrentCellContainerFromBase != null && CurrentCellContainerFromBase.IsEditing)
                        {
                            CurrentCellContainerFromBase.CancelEdit();
                        }
                    }

                    //// Optimisation de la performance, pour permettre de mettre la propriété de l'élément checkbox IsSelected sélectionné à true
                    //// en cours de désélection.
                    if (!_isUnselectingAll)
                    {
                        // Only read-only grids update the persistence flag: it is off while
                        // extending and on otherwise. Editable grids and unselect-all leave it
                        // unchanged.
                        if (IsReadOnly && IsExtendedSelectionOnSelectedItem)
                        {
                            _canPersistedSelection = false;
                        }
                        else if (IsReadOnly)
                        {
                            _canPersistedSelection = true;
                        }
                    }

                    // Each selected row should have one selected cell per column. For example, 3
                    // rows and 4 columns expect 12. Any shortfall is made up later at Normal
                    // priority.
                    var numSelectedCells = SelectedItems.Count * Columns.Count;
                    if (SelectedCells.Count < numSelectedCells)
                    {
                        if (_synchronizeSelectedCellsDispatcher != null)
                        {
                            _synchronizeSelectedCellsDispatcher.Abort();
                            _synchronizeSelectedCellsDispatcher = null;
                        }
                        _synchronizeSelectedCellsDispatcher = Dispatcher.BeginInvoke((System.Action)(() =>
                        {
                            _synchronizeSelectedCellsDispatcher = null;
                            // The count is checked again inside the callback, because the
                            // selection may already have caught up by then. numSelectedCells keeps
                            // the value from when the sync was queued.
                            if (SelectedCells.Count < numSelectedCells)
                            {
                                using (UpdateSelectedCells())
                                {
                                    foreach (var item in SelectedItems)
                                    {
                                        UpdateSelectionOfCellsInRow(item, true);
                                    }
                                }
                            }
                        }), DispatcherPriority.Normal);
                    }
                }
                finally
                {
                    UpdatingIsSelectedRow = false;
                }
            }
        }

        /// <summary>
        /// Only SelectedItem can be refused. As a lone selection it is kept out of
        /// RealSelectedItems on a plain click, but admitted on a header click, an IsSelected
        /// notification or a load. Inside a multi-selection it is kept out when selection is
        /// persisted.
        /// </summary>
        private bool CanPutItemInRealSelectedItems(object item)
        {
            var can = true;
            if (item.Equals(SelectedItem))
            {
                if (SelectedItems.Count == 1)
                {
                    if (!_isSelectedCheckBoxHeaderClickDown && !_onNotifyIsSelectedChanged && !_isLoadingItem)
                    {
                        can = false;
                    }
                }
                else if (this.CanPersistedSelection)
                {
                    can = false;
                }
            }

            return can;
        }

        /// <summary>
        /// Walks up from the element directly under the mouse to its DataGridRow.
        /// </summary>
        private static DataGridRow MouseOverRow
        {
            get
            {
                return global::Microsoft.Windows.Controls.DataGridHelper.FindVisualParent<DataGridRow>(System.Windows.Input.Mouse.DirectlyOver as UIElement);
            }
        }

        /// <summary>
        /// Returns the item that should become SelectedItem, or null to keep the current one. It
        /// has two cases: removals when selection is not persisted, and additions.
        /// </summary>
        protected virtual object UpdateSelectedItem(SelectionChangedEventArgs e, int selectedItemsCountOld)
        {
            object replaceSelectedItem = null;
            if (e.RemovedItems.Count > 0 && !CanPersistedSelection)
            {
                // ReadOnly from column Definitions (binding)
                if (IsSelectionRowReadOnlyBinding != null && e.AddedItems.Count > 0 || (selectedItemsCountOld > 2 && SelectedItems.Count == 2))
                {
                    if (IsExtendedSelectionOnSelectedItem)
                    {
                        // A mouse selection started on a row, not from the header check box,
                        // prefers the row now under the pointer. If the pointer is not over a row,
                        // the row where the button went down is used.
                        if (_mouseLeftButtonDownRow != null && !_isSelectedCheckBoxHeaderClickDown)
                        {
                            var mouseOverRow = MouseOverRow;
                            if (mouseOverRow != null)
                            {
                                replaceSelectedItem = mouseOverRow.Item;
                            }
                            else // NewItemPlaceholder
                            {
                                replaceSelectedItem = _mouseLeftButtonDownRow.Item;
                            }
                        }
                        else
                        {
                            // With the keyboard, Up takes the last added row and Down the first.
                            // The candidate is dropped if SelectedItems[0] is at least as close to
                            // the removed row. For example, with the removed row at 5 and
                            // SelectedItems[0] at 3: a candidate at 6 (distance 1 against 2) is
                            // kept, while a candidate at 9 (distance 4 against 2) is dropped.
                            var indexRemovedItem = ItemsFast.IndexOf(e.RemovedItems[0]);
                            var indexSelectedItem = ItemsFast.IndexOf(SelectedItems[0]);
                            if (Keyboard.IsKeyDown(Key.Up) && e.AddedItems.Count > 0)
                            {
                                replaceSelectedItem = e.AddedItems[e.AddedItems.Count - 1];
                            }
                            else if (Keyboard.IsKeyDown(Key.Down) && e.AddedItems.Count > 0)
                            {
                                replaceSelectedItem = e.AddedItems[0];
                            }
                            if (replaceSelectedItem != null)
                            {
                                var indexAddedItem = ItemsFast.IndexOf(replaceSelectedItem);
                                var distanceRemovedItem = System.Math.Abs(indexRemovedItem - indexAddedItem);
                                var distanceSelectedItem = System.Math.Abs(indexRemovedItem - indexSelectedItem);
                                if (System.Math.Min(distanceSelectedItem, distanceRemovedItem) == distanceSelectedItem)
                                {
                                    replaceSelectedItem = null;
                                }
                            }
                        }
                    }
                }

                // Synchro impossible à résoudre.
                if (replaceSelectedItem == null && SelectedItems.Count > 0)
                {
                    replaceSelectedItem = SelectedItems[0];
                }
            }
            else if (e.AddedItems.Count > 0)
            {
                if (IsExtendedSelectionOnSelectedItem)
                {
                    // Dans tous les cas remplacer par la ligne de la sélection souris (Problème potentiel de lenteur constaté sur certaines grilles)
                    // and condition : !(SelectedItems.Count > 1 && selectedItemsCountOld == 1) : Suite à cette instruction il y a un bouclage en mode readonly comme le pannel rechercher into le QueryControl
                    if (_mouseLeftButtonDownRow != null)
                    {
                        var mouseOverRow = MouseOverRow;
                        if (mouseOverRow != null)
                        {
                            replaceSelectedItem = mouseOverRow.Item;
                        }
                        else // NewItem
                        {
                            replaceSelectedItem = _mouseLeftButtonDownRow.Item;
                        }
                        // The new-item placeholder cannot become SelectedItem, so the first added
                        // item is used instead.
                        if (replaceSelectedItem == CollectionView.NewItemPlaceholder)
                        {
                            replaceSelectedItem = e.AddedItems[0];
                        }
                    }
                    else if (!this.CanPersistedSelection || SelectedItems.Count > 1 && selectedItemsCountOld == 1)
                    {
                        // Shift+PageDown takes the last added row. With a row read-only binding
                        // and several rows added, Up takes the first and Down the last, which is
                        // the opposite of the removal case. Otherwise the first added row is used.
                        if (Keyboard.IsKeyDown(Key.PageDown) && (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
                        {
                            replaceSelectedItem = e.AddedItems[e.AddedItems.Count - 1];
                        }
                        else
                        {
                            if (IsSelectionRowReadOnlyBinding != null && e.AddedItems.Count > 1)
                            {
                                if (Keyboard.IsKeyDown(Key.Up))
                                {
                                    replaceSelectedItem = e.AddedItems[0];
                                }
                                else if (Keyboard.IsKeyDown(Key.Down))
                                {
                                    replaceSelectedItem = e.AddedItems[e.AddedItems.Count - 1];
                                }
                            }
                            if (replaceSelectedItem == null)
                            {
                                replaceSelectedItem = e.AddedItems[0];
                            }
                        }
                    }
                }
            }
            return replaceSelectedItem;
        }

        /// <summary>
        /// Replace the selected item in the fallback selections.
        /// </summary>
        /// <param name="replaceSelectedItem">The selected item in fallback selections.</param>
        private void ReplaceSelectedItem(object replaceSelectedItem)
        {
            // Pas de remise à jour en cours de création de sélection avec la souris (performance)
            if (IsOptimizationOfMultiSelectionByMouseActive(this))
            {
                return;
            }

            // The guard is raised only if it was not already set, and lowered only in that same
            // case, so an outer update keeps its flag.
            var oldUpdateIsSelectedRow = UpdatingIsSelectedRow;
            if (!oldUpdateIsSelectedRow)
            {
                UpdatingIsSelectedRow = true;
            }
            try
            {
                if (replaceSelectedItem != null && !replaceSelectedItem.Equals(SelectedItem))
                {
                    // Assigning SelectedItem leaves only that item selected. The other selectable,
                    // non-placeholder rows are therefore saved first, so they can be restored
                    // afterwards.
                    var selectedItemsBackup = new List<object>();
                    foreach (var selectedItem in SelectedItems)
                    {
                        if (!selectedItem.Equals(replaceSelectedItem) && selectedItem != CollectionView.NewItemPlaceholder && IsRowSelectable(selectedItem))
                        {
                            selectedItemsBackup.Add(selectedItem);
                        }
                    }
                    // Only when synchronization is explicitly turned off is the current item moved
                    // by hand, so a different current item is not shown apart from the selection.
                    if (IsSynchronizedWithCurrentItem.HasValue && !IsSynchronizedWithCurrentItem.Value)
                    {
                        // Lors d'un changement de plusieurs éléments, simulation d'un changement d'éléments suffisant 
                        // pour ne pas mettre en évidence cet autre élément "Current".
                        Items.MoveCurrentTo(replaceSelectedItem);
                    }
                    SelectedItem = replaceSelectedItem;
                    bool forceEndUpdateSelectedItems = IsUpdatingSelectedItems;
                    if (!forceEndUpdateSelectedItems)
                    {
                        BeginUpdateSelectedItems();
                    }
                    try
                    {
                        // Replace now the selected items of the fallback selections.
                        PopulateSelectedItems(selectedItemsBackup);
                    }
                    finally
                    {
                        if (!forceEndUpdateSelectedItems)
                        {
                            EndUpdateSelectedItemsInternal();
                        }
                    }
                    ScrollIntoSelectedItem();
                }
                else if (replaceSelectedItem != null && IsSelectionRowReadOnlyBinding != null)
                {
                    var selectedItemsBackup = new List<object>();
                    foreach (var item in SelectedItems)
                    {
                        if (!item.Equals(replaceSelectedItem) && !IsRowSelectable(item))
                        {
                            selectedItemsBackup.Add(item);
                        }
                    }
                    if (selectedItemsBackup.Count > 0)
                    {
                        bool forceEndUpdateSelectedItems = IsUpdatingSelectedItems;
                        if (!forceEndUpdateSelectedItems)
                        {
                            BeginUpdateSelectedItems();
                        }
                        try
                        {
                            for (int i = 0; i < selectedItemsBackup.Count; i++)
                            {
                                SelectedItems.Remove(selectedItemsBackup[i]);
                            }
                        }
                        finally
                        {
                            if (!forceEndUpdateSelectedItems)
                            {
                                EndUpdateSelectedItemsInternal();
                            }
                        }
                    }
                }
            }
            finally
            {
                if (!oldUpdateIsSelectedRow)
                {
                    UpdatingIsSelectedRow = false;
                }
            }
        }

        /// <summary>
        /// True only while the left button is held, the base grid has auto-scrolled, and the
        /// pointer is outside the items host. In that state ReplaceSelectedItem is skipped.
        /// </summary>
        private static bool IsOptimizationOfMultiSelectionByMouseActive(ExtendedDataGrid dataGrid)
        {
            if (Mouse.LeftButton == MouseButtonState.Pressed && GetHasAutoScrolled(dataGrid))
            {
                if (dataGrid.RelativeMousePositionToItemsHost != RelativeMousePositions.Over)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a set of flags telling where the pointer lies relative to the items host. For
        /// example, on a 200 by 300 host, a point at (-5, 320) adds Left and Below. With no host,
        /// the result stays Over.
        /// </summary>
        private RelativeMousePositions RelativeMousePositionToItemsHost
        {
            get
            {
                // Pour optimiser lors de la grille en mode AutoScroll lors d'une multi séléction à la souris
                // on vérifie qu'il y a changement pour que la sélection des éléments qui défilent visuellement soit effectué. 
                RelativeMousePositions relativeMousePosition = RelativeMousePositions.Over;
                Panel panel = InternalItemsHost;
                if (panel != null)
                {
                    Point newPoint = Mouse.GetPosition(panel);
                    var rectPanel = new Rect(new Point(), panel.RenderSize);
                    if (newPoint.X < rectPanel.Left)
                    {
                        relativeMousePosition |= RelativeMousePositions.Left;
                    }
                    else if (newPoint.X > rectPanel.Right)
                    {
                        relativeMousePosition |= RelativeMousePositions.Right;
                    }
                    if (newPoint.Y < rectPanel.Top)
                    {
                        relativeMousePosition |= RelativeMousePositions.Above;
                    }
                    else if (newPoint.Y > rectPanel.Bottom)
                    {
                        relativeMousePosition |= RelativeMousePositions.Below;
                    }
                }
                return relativeMousePosition;
            }
        }

        /// <summary>
        /// Reads the base DataGrid's private _hasAutoScrolled. The FieldInfo is cached in a static
        /// field shared by all grids.
        /// </summary>
        private static bool GetHasAutoScrolled(ExtendedDataGrid dataGrid)
        {
            if (_fiHasAutoScrolled == null)
            {
                _fiHasAutoScrolled = typeof(DataGrid).GetField("_hasAutoScrolled", BindingFlags.Instance | BindingFlags.NonPublic);
            }
            return (bool)_fiHasAutoScrolled.GetValue(dataGrid);
        }

        /// <summary>
        /// When the left button is released after an auto-scrolled drag that left at least one real
        /// selection, the replacement skipped during the drag is applied, using the last item of
        /// RealSelectedItems.
        /// </summary>
        private static void OnAnyMouseUpThunk(object sender, MouseButtonEventArgs e)
        {
            var dataGrid = (ExtendedDataGrid)sender;

            if (e.LeftButton == MouseButtonState.Released && dataGrid.RealSelectedItemsCount > 0 && GetHasAutoScrolled(dataGrid))
            {
                dataGrid.ReplaceSelectedItem(dataGrid.RealSelectedItems.Last());
            }
        }

        /// <summary>
        /// Populates the selected items in fallback selections.
        /// </summary>
        private void PopulateSelectedItems(List<object> selectedItemsBackup)
        {
            for (int i = 0; i < selectedItemsBackup.Count; i++)
            {
                var selectedItem = selectedItemsBackup[i];
                if (!SelectedItems.Contains(selectedItem))
                {
                    SelectedItems.Add(selectedItem);
                }
            }
        }

        #endregion Protected method(s)
    }
}
