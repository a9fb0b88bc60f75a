/*
 * Extends a WPF Toolkit DataGrid with editing, selection and keyboard behavior. Begin-edit passes
 * through OnExecutedBeginEdit, which may refuse the edit, validate a pending add-new item, or let
 * OnExecutedBeginEditWithoutRowDataItemBeginEdit run the base edit with the row item's begin-edit
 * controllers disabled. A separate HashSet of "real" selected items sits beside SelectedItems.
 * ForceSelectionItem moves items between the two, and the Add/Remove/Clear helpers keep each row's
 * multiple-selected flag, IsSelectedAll and RealSelectedItemsCount in step with it. Several
 * deferred dispatcher operations are kept in fields and aborted before a replacement is queued,
 * and private toolkit members are reached through cached reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Lanlavik.Data;
using Lanlavik.Exceptions;
using Lanlavik.Reflection;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using Action = System.Action;

namespace Lanlavik.Windows.Controls
{
    public partial class ExtendedDataGrid : DataGrid, IExtendedWPFToolkitDataGrid, IComponentFunction, ICommandSourceList, IContextMenuInternal 
    {
        /// <summary>
        /// Returns the generated cell for an item and column, or null. When the first lookup finds
        /// nothing, it scrolls the item and column into view and looks up exactly once more, so the
        /// result can still be null if no container exists after scrolling. A null item throws
        /// rather than being scrolled to.
        /// </summary>
        internal DataGridCell TryFindCellInternal(object targetItem, DataGridColumn targetColumn)
        {
            if (targetItem == null)
            {
                throw new ArgumentNullException("targetItem");
            }

            // Find the cell corresponding to the item.
            var targetCell = TryFindCell(targetItem, targetColumn);
            if (targetCell == null)
            {
                // Item found but no cell, happens when we scroll the grid very fast (for an unknown reason).
                ScrollIntoView(targetItem, targetColumn);
                // Second and last attempt. Callers such as SynchronizeCurrentCell assign the
                // result even when it is null.
                targetCell = TryFindCell(targetItem, targetColumn);
            }
            return targetCell;
        }

        /// <summary>
        /// Moves the current cell to the selected item, or clears it. Work is done only while
        /// keyboard focus is inside the grid, no items change is in progress and ViewMode is Text.
        /// The move is deferred to the dispatcher at Input priority, so it runs after queued
        /// layout, render and binding work. Outside those conditions a current cell that still
        /// refers to an item is cleared at once.
        /// </summary>
        private void SynchronizeCurrentCell()
        {
            if (IsKeyboardFocusWithin && !_onItemsChangingBase && GetValue(ViewModeProperty).Equals(DisplayDataModesAvailablesBase.Text))
            {
                // Drops any earlier queued synchronization before deciding whether a new one is
                // needed.
                AbortSynchronizeCurrentCellDispather();

                // A new operation is queued only while the field is empty and the current cell
                // points at something other than SelectedItem. When the two already match there is
                // nothing to do.
                if (_synchronizeCurrenCellDispather == null && !CurrentCell.Item.Equals(SelectedItem))
                {
                    _synchronizeCurrenCellDispather = Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() =>
                    {
                        // The field is cleared first so a later call can queue again, even if the
                        // work below returns early or throws.
                        _synchronizeCurrenCellDispather = null;
                        // Rechecked because the grid can be unloaded, or lose focus, between
                        // queuing and running.
                        if (IsLoaded && this.IsKeyboardFocusWithin)
                        {
                            // When a row-header selection checkbox has focus, or a header checkbox
                            // click is under way, no data cell may be current, so both cell
                            // references are cleared.
                            if (Keyboard.FocusedElement is ExtendedDataGridIsSelectedCheckBoxBase || _isSelectedCheckBoxHeaderClickDown)
                            {
                                FocusedCell = null;
                                CurrentCellContainerFromBase = null;

                                // Only a plain checkbox focus, not a header click, moves keyboard
                                // focus to the checkbox of the row at SelectedIndex. If no row or
                                // checkbox is found, focus stays where it was.
                                if (!_isSelectedCheckBoxHeaderClickDown)
                                {
                                    DataGridRow dataGridRow = ExtendedDataGridUtils.GetRow(this, this.SelectedIndex);
                                    if (dataGridRow != null)
                                    {
                                        ExtendedDataGridIsSelectedCheckBoxBase isSelectedCheckBox = ExtendedDataGridUtils.GetRowHeaderSelectedCheckBox(dataGridRow);
                                        if(isSelectedCheckBox != null)
                                        {
                                            isSelectedCheckBox.Focus();
                                        }
                                    }
                                }
                            }
                            else if (!CurrentCell.Item.Equals(SelectedItem))
                            {
                                // SelectedItem is read once, so the containment check and the cell
                                // lookup both use the same object.
                                object selectedItem = SelectedItem;
                                // The item may have left the collection since the operation was
                                // queued. A missing or null item falls to the else branch, which
                                // clears the current cell.
                                if (selectedItem != null && ItemsFast.Contains(selectedItem))
                                {
                                    // Keeps the current column and changes only the row.
                                    // TryFindCellInternal may scroll the grid to realize the cell.
                                    DataGridCell cell = TryFindCellInternal(selectedItem, CurrentColumn);
                                    FocusedCell = cell;
                                }
                                else
                                {
                                    //Gestion non conforme à l'IDataGrid
                                    FocusedCell = null;
                                    CurrentCellContainerFromBase = null;
                                }
                            }
                        }

                    }));

                }
            }
            else if (CurrentCell.Item != DependencyProperty.UnsetValue)
            {
                // Clearing here keeps a stale current cell from surviving while the grid is
                // unfocused, in another view mode or changing items. It is skipped when the
                // current cell already holds no item (UnsetValue).
                FocusedCell = null;
                CurrentCellContainerFromBase = null;
            }
        }

        /// <summary>
        /// Reads the non-public RowDataItem of a DataGridCell. The fast accessor is built on first
        /// use and cached in _piCellRowDataItem for every later call.
        /// </summary>
        private static object GetRowDataItem(DataGridCell cell)
        {
            if (_piCellRowDataItem == null)
            {
                _piCellRowDataItem = PropertyAccessorHelper.GetFastAccessor(typeof(DataGridCell), "RowDataItem", BindingFlags.NonPublic | BindingFlags.Instance);
            }

            return _piCellRowDataItem.GetValue(cell);
        }

        /// <summary>
        /// Récupère la colonne dont le nom est passé en paramètre.
        /// </summary>
        /// <param name="name">Nom de la colonne recherchée.</param>
        /// <returns>
        /// Retourne la colonne, ou <c>null</c> si aucune colonne ne porte ce nom.
        /// </returns>
        public DataGridColumn GetColumnByName(string name)
        {
            DataGridColumn column;
            // On a miss TryGetValue sets the out value to default, so null is returned rather than
            // an exception thrown.
            _columnsByName.TryGetValue(name, out column);

            return column;
        }

        /// <summary>
        /// Surcharge la méthode qui est appelée au moment de l'activation de l'édition d'une cellule.
        /// </summary>
        /// <param name="e">Paramètres de routage d'évèments.</param>
        /// <exception cref="ValidationViewException">
        /// Une erreur de validation de vue est survenue.
        /// </exception>
        protected override void OnExecutedBeginEdit(ExecutedRoutedEventArgs e)
        {
            // A counter, not a flag, so nested begin-edit calls keep it raised until the outermost
            // one leaves. The matching decrement is in the outer finally, so every path, including
            // exceptions, restores it.
            _onBeginingEdit++;

            try
            {
                // Precondition: a current cell container exists, because cell is dereferenced
                // below without a null check.
                DataGridCell cell = CurrentCellContainerFromBase;

                // Starting an edit on a row flagged as multiple-selected takes its item out of the
                // real selection, which also clears that row's flag.
                if(GetIsMultipleSelectedRow(cell.RowOwner))
                {
                    RealSelectedItemsRemove(cell.RowDataItem);
                }

                // A read-only owned editable item refuses the edit. Marking the command handled
                // stops the base begin-edit and any further routing.
                var rowDataItemI = cell.RowDataItem as OwnedEditableObjectBase;
                if (! (rowDataItemI == null) && rowDataItemI.IsReadOnly)
                {
                    e.Handled = true;
                    return;
                }

                // Verify If we have another item in AddNewMode.
                if(IsAddingNewItem && rowDataItemI != null && !rowDataItemI.Equals(Items.CurrentItem))
                {
                    // Another row's item is still in add-new mode. If it has pending changes it is
                    // validated through EndEdit before this cell may start editing.
                    IUpdatableObject updatableObject = Items.CurrentItem as IUpdatableObject;

                    if (updatableObject != null && updatableObject.IsModifying)
                    {
                        // If the item in AddNewMode is dirty we try to validate it.
                        try
                        {
                            updatableObject.EndEdit();
                        }
                        catch (ValidationViewException)
                        {
                            // Validation failed, so the pending new item stays in edit and this
                            // cell's begin-edit is swallowed. Exceptions of other types propagate,
                            // and the outer finally still decrements the counter.
                            e.Handled = true;
                            return;
                        }
                    }
                }

                // True means the controller path below has already run the base begin-edit, or
                // swallowed its validation error, so it must not run twice.
                if (OnExecutedBeginEditWithoutRowDataItemBeginEdit(e))
                {
                    return;
                }

                // The cell's state is kept only for the duration of the base call and is released
                // in finally, even when the base throws.
                _beginEditStateKeeper.Keep(cell);
                try
                {
                    try
                    {
                        base.OnExecutedBeginEdit(e);
                    }
                    catch(IWWarningException ex)
                    {
                        // A warning exception with an empty message is swallowed, so begin-edit
                        // simply continues. One that carries a message is rethrown unchanged.
                        if (!string.IsNullOrEmpty(ex.Message))
                        {
                            throw;
                        }
                    }
                }
                finally
                {
                    _beginEditStateKeeper.Release();

                    // After the base begin-edit, successful or not, any pending placeholder
                    // begin-edit operation held in the field is aborted and forgotten, so it
                    // cannot start a second edit later.
                    if (_cellWithNewItemPlaceHolderBeginEditDispatcherOperation != null)
                    {
                        _cellWithNewItemPlaceHolderBeginEditDispatcherOperation.Abort();
                        _cellWithNewItemPlaceHolderBeginEditDispatcherOperation = null;
                    }
                }

                // Corrige le bug de WPFToolkit qui nécessite un 'CancelEdit' en plus en cas de cellule Readonly!
                IEditableCollectionView editableCollectionView = Items;
                // Applies only while the view is adding a new item. It cancels an edit that ended
                // up on a cell reported read-only.
                if (editableCollectionView.IsAddingNew)
                {
                    if (CurrentCellContainerFromBase.IsReadOnly && CurrentCellContainerFromBase.IsEditing)
                    {
                        CurrentCellContainerFromBase.CancelEdit();
                    }
                }
            }
            finally
            {
                _onBeginingEdit--;
            }
        }

        /// <summary>
        /// Runs the base begin-edit while the row item's begin-edit controllers are disabled, and
        /// returns true when it did so. It returns false, with no side effects, when the cell is
        /// already editing, when the editing element's bindings are held by the input framework, or
        /// when no controller is found. In those cases the caller performs the normal base
        /// begin-edit.
        /// </summary>
        private bool OnExecutedBeginEditWithoutRowDataItemBeginEdit(ExecutedRoutedEventArgs e)
        {
            DataGridCell cell = CurrentCellContainerFromBase;

            // An already editing cell never takes this path.
            bool mustBeginEdit = !cell.IsEditing;

            var iExtendedDataGridColumn = cell.Column as IInternalExtendedDataGridColumn;
            // The binding check applies only when the column authorizes begin-edit or the command
            // was triggered by typed text. Otherwise mustBeginEdit stays as computed above.
            if (mustBeginEdit && ((iExtendedDataGridColumn != null && iExtendedDataGridColumn.AuthorizesBeginEdit()) ||
                e.Parameter is TextCompositionEventArgs))
            {
                // If any binding on the editing element is in input-framework property editing,
                // this path is skipped and the caller's normal begin-edit runs instead.
                var bindingsExpression = BindingHelper.GetBindingExpressions(cell.EditingElement);
                if (BindingHelper.HasPropertyEditingOfInputFramework(bindingsExpression))
                {
                    mustBeginEdit = false;
                }

            }

            if (mustBeginEdit)
            {
                // The row item may itself be a controller that differs from the one resolved for
                // the column's property. In that case both are disabled.
                var rowDataItemBeginEdit = cell.RowDataItem as IBeginEditController;
                var beginEditController = FindControllerForBeginEdit(cell);
                if (beginEditController != null)
                {
                    if (rowDataItemBeginEdit != null && !rowDataItemBeginEdit.Equals(beginEditController))
                    {
                        rowDataItemBeginEdit.DisableBeginEdit();
                    }

                    // Disabled just before the base call and re-enabled in finally, so begin-edit
                    // requests fired from the base call are not passed on to the controllers.
                    beginEditController.DisableBeginEdit();

                    _beginEditStateKeeper.Keep(cell);
                    try
                    {
                        base.OnExecutedBeginEdit(e);
                        // Both the success return and the validation-failure return report the
                        // edit as handled. The finally block below runs before either value
                        // reaches the caller.
                        return true;
                    }
                    catch (ValidationViewException)
                    {
                        return true;
                    }
                    finally
                    {
                        // Re-enables the controllers in the reverse of the order they were
                        // disabled, then releases the kept cell state.
                        beginEditController.EnableBeginEdit();

                        if (rowDataItemBeginEdit != null && !rowDataItemBeginEdit.Equals(beginEditController))
                        {
                            rowDataItemBeginEdit.EnableBeginEdit();
                        }
                        _beginEditStateKeeper.Release();
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// Gets the row item through the reflected RowDataItem accessor. If it is a controller, the
        /// controller is narrowed to the object that owns the column's property, and otherwise null
        /// is returned.
        /// </summary>
        private static IBeginEditController FindControllerForBeginEdit(DataGridCell cell)
        {
            var result = GetRowDataItem(cell) as IBeginEditController;
            if (result != null)
            {
                result = FindRealControllerForBeginEdit(result, cell);
            }

            return result;
        }

        /// <summary>
        /// When TryGetPropertyInfo resolves the column on the item, the result becomes the reported
        /// owner object, or null if that owner is not a controller. Only an unresolved column keeps
        /// the row item as the controller.
        /// </summary>
        private static IBeginEditController FindRealControllerForBeginEdit(IBeginEditController controller,
            DataGridCell cell)
        {
            var result = controller;

            PropertyDescriptor propertyDescriptor;
            object ownObject;
            object[] entries;
            if (ExtendedDataGridUtils.TryGetPropertyInfo(result, cell.Column, out propertyDescriptor, out ownObject, out entries))
            {
                result = ownObject as IBeginEditController;
            }
            return result;
        }


        /// <summary>
        /// Adjusts the new-item placeholder while an ItemsSource is set, and is guarded against
        /// re-entry by _updatingNewItemPlaceholder. One branch covers a settings reload on an
        /// add-new view and grids with no real editable item. It can put the placeholder at the end
        /// temporarily and hide it, then a Loaded-priority callback removes it again. The other
        /// branch defers to the base update and, for grids that cannot add rows, queues removal of
        /// the placeholder position.
        /// </summary>
        private void UpdateNewItemPlaceholderPrivate(bool needUpdateNewItemPlaceholderForUpdateLayout = false)
        {
            if (ItemsSource != null && !_updatingNewItemPlaceholder)
            {
                _updatingNewItemPlaceholder = true;
                bool mustRestoreNewItemPlaceholderPosition = false;

                try
                {
                    // For example, with CanUserAddRows false this is true for an empty list or a
                    // list holding only the placeholder. It is false as soon as one real item
                    // exists.
                    bool currentDataGridHasNoRealEditableItem = !CanUserAddRows &&
                        (Items.IsEmpty || (Items.Count == 1 && Items[0] == CollectionView.NewItemPlaceholder));
                    if (_hasEditableCollectionViewAddNewItem && _isDataGridReloadingToApplyNewSettingsColumnFormat
                        | currentDataGridHasNoRealEditableItem)
                    {
                        // Counts as a selection only when both selected items and selected cells
                        // are non-empty.
                        bool hasASelection = (SelectedItems.Count > 0 && SelectedCells != null &&
                            SelectedCells.Any());
                        if (!hasASelection && needUpdateNewItemPlaceholderForUpdateLayout)
                        {
                            if (EditableItems.NewItemPlaceholderPosition == NewItemPlaceholderPosition.None)
                            {
                                // Placing the placeholder at the end lets layout account for it.
                                // mustRestoreNewItemPlaceholderPosition records that the callback
                                // below has to undo it.
                                EditableItems.NewItemPlaceholderPosition = NewItemPlaceholderPosition.AtEnd;
                                mustRestoreNewItemPlaceholderPosition = true;
                            }

                            this.PlaceholderVisibility = Visibility.Hidden;
                            if (mustRestoreNewItemPlaceholderPosition)
                            {
                                // Runs at Loaded priority, after the layout pass. It removes the
                                // placeholder only if the grid still has no real editable item,
                                // and it is the only place the re-entry flag is cleared on this
                                // path.
                                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Loaded, (Action)(() =>
                                {
                                    if (EditableItems.NewItemPlaceholderPosition != NewItemPlaceholderPosition.None)
                                    {
                                        currentDataGridHasNoRealEditableItem = !this.CanUserAddRows &&
                                            (this.Items.IsEmpty || (this.Items.Count == 1 &&
                                            this.Items[0] == CollectionView.NewItemPlaceholder));
                                        if (currentDataGridHasNoRealEditableItem)
                                        {
                                            EditableItems.NewItemPlaceholderPosition = NewItemPlaceholderPosition.None;
                                        }
                                    }
                                    _updatingNewItemPlaceholder = false;
                                }));
                            }
                        }
                    }
                    else
                    {
                        // For example, items [A, B] give true, while an empty list or a list
                        // starting with the placeholder gives false.
                        bool needDisplayNewItemPlaceholder =
                            (!Items.IsEmpty && Items[0] != CollectionView.NewItemPlaceholder);
                        base.UpdateNewItemPlaceholder(needDisplayNewItemPlaceholder);
                        if (!this.CanUserAddRows & needDisplayNewItemPlaceholder && _hasEditableCollectionViewAddNewItem)
                        {
                            // The placeholder position is removed later, at Loaded priority, and
                            // never while a new item is being added, so an ongoing add is not
                            // disturbed.
                            if (!EditableItems.IsAddingNew)
                            {
                                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Loaded, (Action)(() =>
                                {
                                    if (EditableItems.NewItemPlaceholderPosition != NewItemPlaceholderPosition.None)
                                    {
                                        EditableItems.NewItemPlaceholderPosition = NewItemPlaceholderPosition.None;
                                    }
                                }));
                            }
                        }
                    }
                }
                finally
                {
                    // When a restore callback was queued, the flag stays raised until that
                    // callback clears it, so no other update can interleave in the meantime.
                    if (!mustRestoreNewItemPlaceholderPosition)
                    {
                        _updatingNewItemPlaceholder = false;
                    }
                }
            }
        }

        public event EventHandler<PreviousDataValueCopyingEventArgs> PreviousDataValueCopying;

        /// <summary>
        /// Returns whether keyboard focus actually left. With no modifiers, focus moves forward
        /// from the PART_NextTabBorder template part, past the grid's own content. With Shift held,
        /// with or without other modifiers, it moves backward from the grid itself. Any other
        /// combination, or a template without that part, returns false.
        /// </summary>
        private bool MoveFocusOutOfGrid(KeyEventArgs e)
        {
            if (e.KeyboardDevice.Modifiers == ModifierKeys.None)
            {
                System.Windows.Controls.Border nextTabBorder = GetTemplateChild("PART_NextTabBorder") as System.Windows.Controls.Border;
                if (nextTabBorder != null)
                {
                    TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                    return nextTabBorder.MoveFocus(request);
                }
            }
            else if ((e.KeyboardDevice.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Previous);
                return this.MoveFocus(request);
            }

            return false;
        }

        internal bool NeedAddNew
        {
            get
            {
                return _needAddNew;
            }
        }

        /// <summary>
        /// Shields layout from an ArgumentOutOfRangeException thrown by the base arrange. The given
        /// bounds are reported as the arranged size, and one retry is queued at Loaded priority.
        /// </summary>
        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            try
            {
                return base.ArrangeOverride(arrangeBounds);
            }
            catch (ArgumentOutOfRangeException)
            {
                // No retry is queued while a retry is running. Otherwise an arrange triggered by
                // that retry could queue another one.
                if (!_isTryingToUpdateLayoutInError)
                {
                    // Any earlier queued retry is aborted, so at most one is pending.
                    if (_updateLayoutTask != null)
                    {
                        _updateLayoutTask.Abort();
                    }

                    _updateLayoutTask = Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Loaded, (Action)(() =>
                    {
                        // The retry acts only when the placeholder is missing from the items.
                        if (!Items.Contains(CollectionView.NewItemPlaceholder))
                        {
                            bool canUserAddRows = CanUserAddRows;
                            _isTryingToUpdateLayoutInError = true;
                            try
                            {
                                if (!canUserAddRows)
                                {
                                    // CanUserAddRowsProperty is coerced once with the error flag
                                    // raised and once after it is lowered, but only when
                                    // CanUserAddRows was false before the retry.
                                    CoerceValue(CanUserAddRowsProperty);
                                }

                                UpdateNewItemPlaceholder(false);
                            }
                            finally
                            {
                                _isTryingToUpdateLayoutInError = false;
                                if (!canUserAddRows)
                                {
                                    CoerceValue(CanUserAddRowsProperty);
                                }
                            }
                        }
                    }));
                }

                // Claims the whole available size, as no arranged size is known after the failure.
                return arrangeBounds;
            }
        }

        public event EventHandler<BeginPreviewKeyDownEventArgs> BeginPreviewKeyDown;

        /// <summary>
        /// Clearing the start time also resets _lastSec to 0 and _step to 1, so the next navigation
        /// burst starts from its initial step.
        /// </summary>
        private DateTime? StartNavigateTime
        {
            get
            {
                return _startNavigateTime;
            }
            set
            {
                _startNavigateTime = value;
                if (!_startNavigateTime.HasValue)
                {
                    _lastSec = 0;
                    _step = 1;
                }
            }
        }

        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            base.OnPreviewKeyUp(e);
            // Releasing a key ends the current navigation burst.
            StartNavigateTime = null;
        }

        /// <summary>
        /// Returns the key the user meant when WPF wraps it. For example, Alt+F arrives as
        /// Key.System with SystemKey F, and this returns F. Dead-key and IME keys are unwrapped the
        /// same way, and all other keys are returned unchanged.
        /// </summary>
        private static Key GetKeyEventArgsKey(KeyEventArgs e)
        {
            Key key;
            switch (e.Key)
            {
                case Key.DeadCharProcessed:
                    key = e.DeadCharProcessedKey;
                    break;
                case Key.System:
                    key = e.SystemKey;
                    break;
                case Key.ImeProcessed:
                    key = e.ImeProcessedKey;
                    break;
                default:
                    key = e.Key;
                    break;
            }

            return key;
        }

        /// <summary>
        /// Retourne une valeur qui indique si on peut annuler la modification créée par
        /// l'événement <see cref="OnExecutedBeginEdit" />.
        /// </summary>
        /// <param name="e">Paramètres de routage de commande.</param>
        protected override void OnCanExecuteCancelEdit(CanExecuteRoutedEventArgs e)
        {
            Requires.NotNull(e, "e");

            // ...Si la cellule courante existe et n'est pas en mode d'édition il est inutile de l'annuler...
            if (CurrentCellContainerFromBase != null && !CurrentCellContainerFromBase.IsEditing)
            {
                // ...d'où on passe tout de suite au suivant...
                e.CanExecute = false;
                // Leaving the event unhandled with ContinueRouting set lets CancelEdit reach
                // handlers further up the element tree. When there is no current cell container,
                // the base decides.
                e.Handled = false;
                e.ContinueRouting = true;
            }
            else
            {
                // ...sinon, on appelle la méthode de base.
                base.OnCanExecuteCancelEdit(e);
            }
        }

        /// <summary>
        /// Commits or starts a row from the keyboard. If changing the current cell is refused, the
        /// key is swallowed. Tab is always marked handled, so default tab navigation never runs
        /// afterwards.
        /// </summary>
        internal void AddNewLine(KeyEventArgs e, IEditableCollectionView collectionView)
        {
            try
            {
                if (OKToChangeCurrent())
                {
                    // O on détermine si la cellule live, en AddingNewMode, appartient toujours à ce DataGrid
                    // O la condition est réunie quand l'utilisateur change de DataContext dans la vue
                    // (par exemple l'écran d'édition change de document) mais en restant sur la même page.
                    if (CurrentCellContainerFromBase != null
                        && CurrentCellContainerFromBase.DataGridOwner == null)
                    {
                        // The live cell has lost its owner, so it is looked up again by item and
                        // column. TryFindCell can return null, which skips the block below.
                        CurrentCellContainerFromBase = TryFindCell(
                            CurrentCellContainerFromBase.RowDataItem,
                            CurrentCellContainerFromBase.Column);

                        // If the looked-up cell is still detached, the item's edit is ended and a
                        // still-editing cell is committed, so the stale row does not block the
                        // steps below.
                        if (CurrentCellContainerFromBase != null && CurrentCellContainerFromBase.DataGridOwner == null)
                        {
                            // ...on extrait l'item "IsAddingNewLocal"...
                            if (IsEditingRowItem || IsAddingNewItem)
                            {
                                Lanlavik.Data.IEditableObject item = CurrentCellContainerFromBase.RowDataItem as Lanlavik.Data.IEditableObject;
                                if (item != null)
                                {
                                    // ...demander au IZEditableObject de terminer!
                                    item.EndEdit();
                                    if (CurrentCellContainerFromBase.IsEditing)
                                    {
                                        CurrentCellContainerFromBase.CommitEdit();
                                    }
                                }
                            }
                        }
                    }

                    // ...si la ligne est en instance d'edition ou en mode "AddNewMode"...
                    if (IsEditingRowItem || IsAddingNewItem)
                    {
                        // ...et on fait l'ajout du nouvel item à la collection.
                        if (CommitEdit(DataGridEditingUnit.Cell, true))
                        {
                            // The row is committed only when the cell commit succeeded.
                            CommitEdit(DataGridEditingUnit.Row, true);
                        }
                    }

                    // ... sinon...
                    if (!IsEditingRowItem && !IsAddingNewItem)
                    {
                        // This test is made after the commits above, so committing the pending row
                        // leads straight to adding the next one in the same call. Scroll-into-view
                        // is off during AddNew and is restored in finally even if AddNew throws.
                        _needScrollIntoView = false;
                        try
                        {
                            // ...on commence l'ajout d'un nouvel item dans la collection (Mode AddNewMode).
                            collectionView.AddNew();
                        }
                        finally
                        {
                            _needScrollIntoView = true;
                        }
                    }
                }
                else
                {
                    // ...sinon, on annule l'évènement.
                    e.Handled = true;
                }
                if (e.Key == Key.Tab)
                {
                    e.Handled = true;
                }
            }
            catch (NotCriticalException)
            {
                // A non-critical failure still consumes the key before being rethrown.
                e.Handled = true;
                throw;
            }
        }

        /// <summary>
        /// Moves one page of rows up or down, staying on a realized row that is not the
        /// placeholder. For example, with the current index 10 and ViewportHeight 8, the step is 7
        /// and PageDown targets 17. With 15 items the target is clamped to 14. If that row is not
        /// realized or is the placeholder, the target steps back toward 10 one row at a time. The
        /// search stops at the first usable row, or gives up when it reaches the current row.
        /// </summary>
        private void OnPageUpOrDownKeyDownInternal(KeyEventArgs e)
        {
            System.Windows.Controls.ScrollViewer scrollViewer = InternalScrollHost;

            if (scrollViewer != null)
            {
                // Check if the focus stay on the 'RowHeaderSelectedCheckBox'.
                ExtendedDataGridIsSelectedCheckBoxBase focusedIsSelectedCheckBox =
                    Keyboard.FocusedElement as ExtendedDataGridIsSelectedCheckBoxBase;

                // When a row-header checkbox has focus, navigation starts from the selected item
                // rather than the current item.
                object currentObject = focusedIsSelectedCheckBox == null ? CurrentItem : SelectedItem;
                
                DataGridColumn currentColumn = CurrentColumn;

                // An index below zero means the item is no longer in ItemsFast, and nothing
                // happens.
                int currentRowIndex = ItemsFast.IndexOf(currentObject);

                // Check if the current object is still present in the grid's DataSource.
                if (currentRowIndex < 0) return;

                // The key is consumed only if focus is inside the grid, but the move is made
                // either way.
                e.Handled = IsKeyboardFocusWithin;
                // ViewportHeight is treated as a row count, one row is kept as overlap, and the
                // step is at least 1. For example, 1.5 truncates to 1, minus 1 gives 0, and
                // Math.Max raises it to 1.
                int nbItemVisible = Math.Max(1, (int)scrollViewer.ViewportHeight - 1);
                int oldRowIndex = e.Key == Key.PageUp
                    ? currentRowIndex - nbItemVisible
                    : currentRowIndex + nbItemVisible;
                // Clamped to the item range. For example, PageUp from index 3 with a step of 7
                // gives -4, which becomes 0.
                oldRowIndex = Math.Max(0, Math.Min(oldRowIndex, Items.Count - 1));

                object oldRow = Items[oldRowIndex];

                ScrollRowIntoView(oldRow);
                
                DataGridRow newRow = ExtendedDataGridUtils.GetRow(this, oldRowIndex);
                while (newRow == null || oldRow == CollectionView.NewItemPlaceholder)
                {
                    oldRowIndex = e.Key == Key.PageUp
                        ? oldRowIndex + 1
                        : oldRowIndex - 1;

                    oldRow = Items[oldRowIndex];
                    // The search has come back to the starting row, so there is no other row to
                    // move to.
                    if (currentRowIndex == oldRowIndex)
                        break;
                    ScrollRowIntoView(oldRow);
                    newRow = ExtendedDataGridUtils.GetRow(this, oldRowIndex);
                }

                // S'il est vide de sens d'aller plus loin, on quitte
                if (currentRowIndex == oldRowIndex)
                {
                    return;
                }

                // If no cell had been set yet, we just change the current item without change the current cell.
                if(currentColumn == null)
                {
                    // With no current column, only the row changes. If a checkbox had focus, the
                    // new row's checkbox gets focus and its item is selected. Otherwise just
                    // CurrentItem moves.
                    if(focusedIsSelectedCheckBox != null)
                    {
                        ExtendedDataGridIsSelectedCheckBoxBase isSelectedCheckBox = ExtendedDataGridUtils.GetRowHeaderSelectedCheckBox(newRow);
                        if(isSelectedCheckBox != null)
                        {
                            SelectedItem = oldRow;
                            isSelectedCheckBox.Focus();
                        }
                    }
                    else
                    {
                        CurrentItem = oldRow;
                    }
                }
                else
                {
                    // With a current column, the same column is kept in the new row. The cell is
                    // scrolled into view before the lookup so that its container exists.
                    ScrollCellIntoView(oldRow, currentColumn);
                    DataGridCell newCell = TryFindCell(oldRow, currentColumn);

                    if (newCell != null)
                    {
                        // The navigating-key counter is raised before focusing the cell.
                        _countNavigatingKey++;

                        newCell.Focus();

                        // The base's own rule picks between row-header selection and cell
                        // selection, as for normal input.
                        if (ShouldSelectRowHeader)
                        {
                            HandleSelectionForRowHeaderAndDetailsInput(newCell.RowOwner, false);
                        }
                        else
                        {
                            HandleSelectionForCellInput(newCell, false, true, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calls DataGrid's non-public ScrollRowIntoView through reflection. The MethodInfo is
        /// looked up on first use and cached in _miScrollRowIntoView.
        /// </summary>
        private void ScrollRowIntoView(object targetRow)
        {
            if (_miScrollRowIntoView == null)
            {
                _miScrollRowIntoView =
                    typeof(DataGrid).GetMethod("ScrollRowIntoView", BindingFlags.NonPublic | BindingFlags.Instance);
            }

            _miScrollRowIntoView.Invoke(this, new object[] { targetRow });
        }

        /// <summary>
        /// Reads DataGrid's non-public ShouldSelectRowHeader through a PropertyInfo that is cached
        /// on first use.
        /// </summary>
        private bool ShouldSelectRowHeader
        {
            get
            {
                if (_piShouldSelectRowHeader == null)
                {
                    _piShouldSelectRowHeader = typeof(DataGrid).GetProperty("ShouldSelectRowHeader",
                        BindingFlags.Instance | BindingFlags.NonPublic);
                }

                return (bool)_piShouldSelectRowHeader.GetValue(this, null);
            }
        }

        /// <summary>
        /// The real selection, apart from SelectedItems. It is a HashSet&lt;object&gt; with the
        /// default comparer, so membership follows each item's Equals and GetHashCode.
        /// </summary>
        internal HashSet<object> RealSelectedItems
        {
            get
            {
                return _realSelectedItems;
            }
        }

        /// <summary>
        /// Nombre d'items réellement sélectionnés dans le grid.
        /// </summary>
        public int RealSelectedItemsCount
        {
            // The setter is internal. The add, remove and clear helpers set it to the set's count
            // after each change.
            get { return (int)GetValue(RealSelectedItemsCountProperty); }
            internal set { SetValue(RealSelectedItemsCountProperty, value); }
        }

        /// <summary>
        /// Escape is consumed when a cell is editing or no current cell exists, and left unhandled
        /// otherwise. Navigation keys turn off scroll-into-view before base handling. Ctrl+Tab
        /// returns before the base runs, so the grid does no handling of its own for it.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    if (CurrentCellContainerFromBase != null && !CurrentCellContainerFromBase.IsEditing)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }

                    break;
                case Key.Tab:
                case Key.Enter:
                case Key.PageUp:
                case Key.PageDown:
                case Key.Up:
                case Key.Down:
                    _needScrollIntoView = false;
                    break;
            }

            _keyPress = e.Key;

            if (e.Key == Key.Tab)
            {
                if ((e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                {
                    return;
                }

                // The Tab flag is raised only for the base key handling and is lowered in finally,
                // even if the base throws.
                _isTabKeyPress = true;
            }

            if (this.IsReadOnly)
            {
                // Read-only grids track selection persistence and Space toggling before the base
                // sees the key.
                HandleReadOnlySelection(e);
            }

            try
            {
                base.OnKeyDown(e);
            }
            finally
            {
                _isTabKeyPress = false;
            }
        }

        /// <summary>
        /// _canPersistedSelection is false when the key is Ctrl or Shift itself, or when exactly
        /// Shift or exactly Control is held. For example, Ctrl+Shift+Down matches neither exact
        /// modifier, so it is true. In a multi-select grid, Space toggles the real selection of the
        /// current row's item.
        /// </summary>
        private void HandleReadOnlySelection(KeyEventArgs e)
        {
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl
                || e.Key == Key.LeftShift || e.Key == Key.RightShift
                || (e.KeyboardDevice != null && 
                    (e.KeyboardDevice.Modifiers == ModifierKeys.Shift ||
                    e.KeyboardDevice.Modifiers == ModifierKeys.Control)))
            {
                _canPersistedSelection = false;
            }
            else
            {
                _canPersistedSelection = true;
            }

            if (this.SelectionMode != DataGridSelectionMode.Single &&
                e.Key == Key.Space && CurrentCellContainerFromBase != null)
            {
                ISelectableObject selectableObject = CurrentCellContainerFromBase.RowDataItem as ISelectableObject;
                if(selectableObject != null)
                {
                    ForceSelectionItem(selectableObject);
                }
            }
        }

        /// <summary>
        /// Toggles one item's selection. A row that cannot be selected is ignored. There are three
        /// cases: the item is SelectedItem, the item's IsSelected is false, or it is true.
        /// _isForceSelectionItem stays raised throughout, and it is cleared with the header-click
        /// flag in the outer finally, whichever return is taken.
        /// </summary>
        internal void ForceSelectionItem(ISelectableObject selectableItem)
        {
            if(!IsRowSelectable(selectableItem))
            {
                return;
            }

            _isForceSelectionItem = true;
            try
            {
                // The item is the current selection, so its membership in the real set is toggled.
                if (selectableItem.Equals(SelectedItem))
                {
                    if (RealSelectedItems.Contains(selectableItem))
                    {
                        RealSelectedItemsRemove(selectableItem);

                        // With several rows selected, the item leaves SelectedItems on a
                        // header-checkbox click or Ctrl plus left mouse button. Otherwise only its
                        // IsSelected is cleared.
                        if (SelectedItems.Count > 1)
                        {
                            if (_isSelectedCheckBoxHeaderClickDown 
                                || Keyboard.Modifiers.HasFlag(ModifierKeys.Control)
                                    && Mouse.LeftButton == MouseButtonState.Pressed)
                            {
                                SelectedItems.Remove(selectableItem);
                            }
                            else
                            {
                                selectableItem.IsSelected = false;
                            }
                        }
                        else
                        {
                            // When it is the only selected row, IsSelected then reflects whether
                            // the current row is kept in the selection and is selectable.
                            selectableItem.IsSelected = CurrentRowInSelection && IsRowSelectable(selectableItem);
                        }
                    }
                    else
                    {
                        // The two branches differ only in whether IsSelected is set before or
                        // after the item joins the real set. Code reacting to IsSelected sees a
                        // different set state in each, so the order matters.
                        if (SelectedItems.Count == 1)
                        {
                            selectableItem.IsSelected = true;
                            RealSelectedItemsAdd(selectableItem, true);
                        }
                        else
                        {
                            RealSelectedItemsAdd(selectableItem, true);
                            selectableItem.IsSelected = true;
                        }
                    }
                    return;
                }
                if (!selectableItem.IsSelected)
                {
                    // With one selected row that is not really selected, a new item replaces it as
                    // SelectedItem. An item already in SelectedItems is only added to the real
                    // set.
                    if (SelectedItems.Count == 1
                        && !RealSelectedItems.Contains(SelectedItem))
                    {
                        if(!SelectedItems.Contains(selectableItem))
                        {
                            SelectedItem = selectableItem;
                        }
                        else
                        {
                            RealSelectedItemsAdd(selectableItem, true);
                        }
                    }
                    else
                    {
                        if (!SelectedItems.Contains(selectableItem))
                        {
                            // A batch is opened only when none is already open, so an outer batch
                            // is not ended early.
                            bool wasBeginUpdateSelectedItems = IsUpdatingSelectedItems;

                            if (!wasBeginUpdateSelectedItems)
                            {
                                BeginUpdateSelectedItems();
                            }

                            try
                            {
                                ISelectableObject selectedSelectableObject = SelectedItem as ISelectableObject;
                                // A SelectedItem whose own IsSelected is false is dropped before
                                // the new item is added, so the current row is not kept as part of
                                // the multiple selection.
                                if (selectedSelectableObject != null && !selectedSelectableObject.IsSelected)
                                {
                                    SelectedItems.Remove(selectedSelectableObject);
                                    _isForceSelectionItem = true;
                                }

                                SelectedItems.Add(selectableItem);
                            }
                            finally
                            {
                                if (!wasBeginUpdateSelectedItems)
                                {
                                    EndUpdateSelectedItemsInternal();
                                }
                            }
                        }
                        else
                        {
                            RealSelectedItemsAdd(selectableItem, true);
                        }
                    }
                }
                else
                {
                    
                    // With a valid SelectedIndex, several selected rows and a SelectedItem outside
                    // the real set, SelectedItem leaves SelectedItems, and this item is deselected
                    // and removed from the real set.
                    if (SelectedIndex != -1 && SelectedItems.Count > 1 )
                    {
                        if(!RealSelectedItems.Contains(SelectedItem))
                        {
                            bool wasBeginUpdateSelectedItems = IsUpdatingSelectedItems;
                            if (!wasBeginUpdateSelectedItems)
                            {
                                BeginUpdateSelectedItems();
                            }
                            try
                            {
                                SelectedItems.Remove(SelectedItem);
                                selectableItem.IsSelected = false;
                                
                                RealSelectedItemsRemove(selectableItem);

                                // The finally block below still runs after this return. It ends
                                // any batch it opened, then calls ReplaceSelectedItem with this
                                // item.
                                return;
                            }
                            finally
                            {
                                if (!wasBeginUpdateSelectedItems)
                                {
                                    EndUpdateSelectedItemsInternal();
                                }
                                ReplaceSelectedItem(selectableItem);
                            }
                        }
                    }
                    // Otherwise a selected item simply leaves SelectedItems.
                    SelectedItems.Remove(selectableItem);
                }
            }
            finally
            {
                _isForceSelectionItem = false;
                _isSelectedCheckBoxHeaderClickDown = false;
            }
        }

        /// <summary>
        /// Ends a selected-items batch and then resynchronizes the current cell. Both batches
        /// opened in ForceSelectionItem close through it, so each batch end is followed by a
        /// current-cell synchronization.
        /// </summary>
        protected void EndUpdateSelectedItemsInternal()
        {
            EndUpdateSelectedItems();

            // Keep the current cell in direct sync with the SelectedItems value.
            SynchronizeCurrentCell();
        }

        /// <summary>
        /// Adds an item to the real selection and returns true only when it was newly added. A null
        /// item throws. The placeholder, an item already present and a non-selectable row all
        /// return false without side effects. A new item aborts any pending async selected-item
        /// operation, flags its row if one is realized, optionally recounts IsSelectedAll and
        /// updates the count property.
        /// </summary>
        protected virtual bool RealSelectedItemsAdd(object item, bool needRefreshAll = true)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            bool isAddDone = false;
            if (item != CollectionView.NewItemPlaceholder)
            {
                if (!RealSelectedItems.Contains(item))
                {
                    if (!IsRowSelectable(item))
                    {
                        return false;
                    }

                    RealSelectedItems.Add(item);
                    AbortSelectedItemAsyncOperation();
                    isAddDone = true;

                    // ItemContainerGenerator.ContainerFromItem returns null when no container is
                    // generated, so only a realized row is flagged here.
                    DataGridRow row = (DataGridRow)ItemContainerGenerator.ContainerFromItem(item);

                    if(row != null)
                    {
                        SetIsMultipleSelectedRow(row, true);
                    }
                    if (needRefreshAll)
                    {
                        // Callers adding many items can pass false and recount once at the end.
                        RefreshIsSelectedAll();
                    }

                    RealSelectedItemsCount = RealSelectedItems.Count;
                }
            }

            return isAddDone;
        }

        private void AbortSelectedItemAsyncOperation()
        {
            // if the operation hasn't started yet
            if (_selectedItemAsync != null)
            {
                // abort it
                _selectedItemAsync.Abort();
                // Clearing the field keeps a later call from aborting the same operation again.
                _selectedItemAsync = null;
            }
        }

        /// <summary>
        /// HashSet.Remove returns false for an absent item, and then nothing else changes. On
        /// removal the row flag, IsSelectedAll and the count are updated. Unlike adding, this does
        /// not abort the async selected-item operation.
        /// </summary>
        protected virtual bool RealSelectedItemsRemove(object item)
        {
            bool wasRemoveDone = RealSelectedItems.Remove(item);
            if (wasRemoveDone)
            {
                AfterRealSelectedItemsRemove(item);
            }
            return wasRemoveDone;
        }

        /// <summary>
        /// The items are copied out before clearing, because the row flags can only be reset once
        /// the set is already empty. An empty set still triggers the recount and sets the count to
        /// 0.
        /// </summary>
        private void RealSelectedItemsClear()
        {
            object[] removedItems = new object[RealSelectedItems.Count];
            _realSelectedItems.CopyTo(removedItems);
            RealSelectedItems.Clear();
            AfterRealSelectedItemsRemove(removedItems);
        }

        /// <summary>
        /// Unflags every realized row among the removed items, then recounts IsSelectedAll and
        /// updates the count once for the whole batch.
        /// </summary>
        private void AfterRealSelectedItemsRemove(params object[] items)
        {
            foreach (object item in items)
            {
                DataGridRow row = (DataGridRow)ItemContainerGenerator.ContainerFromItem(item);
                if (row != null)
                {
                    SetIsMultipleSelectedRow(row, false);
                }
            }

            RefreshIsSelectedAll();

            RealSelectedItemsCount = RealSelectedItems.Count;

        }

        /// <summary>
        /// Sets IsSelectedAll to whether every selectable row is really selected. It does nothing
        /// during a reset or a select-all or unselect-all, and it changes nothing outside Extended
        /// selection mode. For example, with 5 rows and 1 not selectable the target is 4. A real
        /// set of 4 gives true and 3 gives false. If no row is selectable, the target is 0 and the
        /// result is false.
        /// </summary>
        private void RefreshIsSelectedAll()
        {
            if (_onItemsChangingResetAction || _isSelectingAll || _isUnselectingAll)
            {
                return;
            }

            // Raised while IsSelectedAll is assigned and lowered in finally, even if the
            // assignment throws.
            _inRefreshIsSelectedAll = true;
            try
            {
                if (this.SelectionMode == DataGridSelectionMode.Extended)
                {
                    int rowsCount = this.CountItemsWithoutPlaceHolder();
                    // Non-selectable rows are subtracted only when a read-only selection binding
                    // is configured. Otherwise every row except the placeholder counts.
                    if (IsSelectionRowReadOnlyBinding != null)
                    {
                        foreach (object item in Items)
                        {
                            if (!IsRowSelectable(item))
                            {
                                rowsCount--;
                            }
                        }
                    }
                    if (rowsCount == 0)
                    {
                        IsSelectedAll = false;
                    }
                    else
                    {
                        int selectedCount = RealSelectedItems.Count;
                        if (selectedCount == rowsCount)
                        {
                            IsSelectedAll = true;
                        }
                        else
                        {
                            IsSelectedAll = false;
                        }
                    }
                }
            }
            finally
            {
                _inRefreshIsSelectedAll = false;
            }
        }
    }
}
