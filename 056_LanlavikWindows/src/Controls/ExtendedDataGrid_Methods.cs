/*
 * Manages keyboard focus, cell editing and row lifecycle for an extended data grid. When focus is
 * about to move, the grid checks and commits the current row before a different row can take
 * focus. When the current cell changes, it starts editing that cell. Rows are tagged and prepared
 * as they load and cleaned up as they unload, and the context menu is controlled before it opens.
 * The preview-lost and preview-got focus handlers share state through fields such as
 * _newFocusElement, _lostEditingElement, _lastCellBeginEdit and the _isCellValidating re-entry
 * guard; the got-focus handler clears _newFocusElement at the end of each focus change. Work that
 * needs realized containers is deferred through Dispatcher.BeginInvoke, and some of these
 * operations are kept in fields so they can be aborted or not queued twice.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Resources;
using Lanlavik.ServiceModel;

using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Media;

using Microsoft.Windows.Controls;
using DataGrid = Microsoft.Windows.Controls.DataGrid;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;
using DataGridRow = Microsoft.Windows.Controls.DataGridRow;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;
using DataGridCellInfo = Microsoft.Windows.Controls.DataGridCellInfo;
using DataGridEditingUnit = Microsoft.Windows.Controls.DataGridEditingUnit;
using DataGridRowEventArgs = Microsoft.Windows.Controls.DataGridRowEventArgs;
using DataGridDetailsPresenter = Microsoft.Windows.Controls.Primitives.DataGridDetailsPresenter;
using DataGridRowHeader = Microsoft.Windows.Controls.Primitives.DataGridRowHeader;
using IEditableObject = Lanlavik.Data.IEditableObject;
using Lanlavik.Windows.Rights;
using Lanlavik.Rights;

using System.Windows.Interop;
using Action = System.Action;

namespace Lanlavik.Windows.Controls
{
	public partial class ExtendedDataGrid
	{
		#region Properties
		/// <summary>
		/// Gives the display index of the first visible column. When the internal column list
		/// reports none visible (-1), it falls back to 0 if any columns exist. For example, a grid
		/// whose columns are all hidden gives 0, and a grid with no columns gives -1.
		/// </summary>
		private int FirstColumnVisibleDisplayIndex
		{
			get
			{
				if (InternalColumns.FirstVisibleDisplayIndex != -1)
				{
					return InternalColumns.FirstVisibleDisplayIndex;
				}
				else
				{
					return Columns.Count > 0 ? 0 : -1;
				}
			}
		}
		#endregion

		#region Protected Methods

		/// <summary>
		/// Runs before focus leaves an element inside the grid. It records the cell being left and
		/// notes a Tab out of the last column of a row being added. When the target is a cell of
		/// this grid, it saves the value or checks the row before letting focus go. Setting
		/// e.Handled cancels the move, so the user stays on the cell in error.
		/// </summary>
		protected override void OnPreviewLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			DataGridCell oldFocus = e.OldFocus as DataGridCell;
			DataGridCell newFocus = e.NewFocus as DataGridCell;
			// LastCell is only updated when the element losing focus is a cell, or is the content
			// of the current cell container.
			if (oldFocus != null || CurrentCellContainerFromBase != null && CurrentCellContainerFromBase.Content != null && CurrentCellContainerFromBase.Content.Equals(e.OldFocus))
			{
				// Leaving some other cell records that cell. Otherwise the current container is
				// recorded when focus leaves its non-null editing element or lands on the
				// container itself.
				if (oldFocus != null && oldFocus.Equals(CurrentCellContainerFromBase) == false)
				{
					LastCell = oldFocus;
				}
				else if ((CurrentCellContainerFromBase.EditingElement == null || CurrentCellContainerFromBase.EditingElement.Equals(e.NewFocus)) == false || CurrentCellContainerFromBase.Equals(e.NewFocus))
				{
					LastCell = CurrentCellContainerFromBase;
				}
			}

			// Columns.IndexOf gives the position in the collection, not the display index, so this
			// detects a Tab from the last collection entry while the current adapter is still
			// being added.
			if (_isTabKeyPress)
			{
				int indexCol = Columns.IndexOf(CurrentCell.Column);
				if (indexCol == (Columns.Count - 1))
				{
					var realData = CurrentItem as EditableAdapterBase;
					if (realData != null && realData.IsAdding)
					{
						_isLastColumnTabOfAddingItem = true;
					}
				}
			}

			// Validation runs only when focus moves to a cell owned by this grid that is not on
			// the new-item placeholder row, and only if no validation is already running.
			// _isCellValidating stops the commit from re-entering this block through the focus
			// changes it causes.
			if ((CurrentCellContainerFromBase != null || Keyboard.FocusedElement is ExtendedDataGridIsSelectedCheckBoxBase) && _isCellValidating == false && newFocus != null && newFocus.DataGridOwner == this && CurrentCell.Item.Equals(CollectionView.NewItemPlaceholder) == false)
			{
				_isCellValidating = true;
				try
				{
					// Moving to a different row first saves the focused element's value to its
					// source, then asks OKToChangeCurrent. If either fails, the event is handled
					// and focus does not move.
					if (newFocus.RowDataItem.Equals(SelectedItem) == false && _inLoadingNewItem == false)
					{
						if (!UpdateSourceFromFocusedElement())
						{
							e.Handled = true;
							return;
						}

						if (OKToChangeCurrent())
						{
							// The row is committed only when the items view is adding or editing,
							// the current item is an IViewBaseInternal, and focus is going to a
							// cell other than the current container.
							if (IsAddingNewItem || IsEditingRowItem)
							{
								var view = Items.CurrentItem as IViewBaseInternal;
								if (view != null)
								{
									if (newFocus.Equals(CurrentCellContainerFromBase) == false)
									{
										CommitEdit(DataGridEditingUnit.Row, true);
									}
								}
							}


							// A selected item that is being added, but whose IsModifying is false,
							// has CancelEdit called on it after the commit step.
							var so = SelectedItem as IEditableObject;
							var ro = SelectedItem as IUpdatableObject;
							var isAdding = IsAddingNewItem || (ro != null && ro.IsAdding);
							if (so != null && so.IsModifying == false && isAdding)
							{
								so.CancelEdit();
							}
						}
						else
						{
							e.Handled = true;
							return;
						}
					}
					else
					{
						// Within the same row, only the focused element's value is saved to its
						// source. If that save fails, focus is kept.
						if (!UpdateSourceFromFocusedElement())
						{
							e.Handled = true;
							return;
						}
					}
				}
				finally
				{
					_isCellValidating = false;
				}
			}


			// The raw new focus is stored first. For a FrameworkElement, the code climbs the
			// TemplatedParent chain and stores the outermost templated owner, so later comparisons
			// use the control rather than a part of its template.
			_newFocusElement = e.NewFocus;

			FrameworkElement newFocusElement = e.NewFocus as FrameworkElement;
			if (newFocusElement != null)
			{
				while (newFocusElement != null && newFocusElement.TemplatedParent != null)
				{
					FrameworkElement templatedParent = newFocusElement.TemplatedParent as FrameworkElement;
					if (templatedParent != null)
					{
						newFocusElement = templatedParent;
					}
				}

				_newFocusElement = newFocusElement;
			}

			// Focus is leaving for something that is not a cell of this grid. An editing cell
			// whose editing element is not the target is saved as _lostEditingElement for the
			// got-focus check. A cell that is not editing clears _lastCellBeginEdit, so returning
			// to it can start an edit again.
			if (CurrentCellContainerFromBase != null && (newFocus == null || Equals(newFocus.DataGridOwner) == false))
			{
				if (CurrentCellContainerFromBase.IsEditing && _newFocusElement != null && _newFocusElement.Equals(CurrentCellContainerFromBase.EditingElement) == false)
				{
					_lostEditingElement = CurrentCellContainerFromBase.Content as System.Windows.Controls.Control;
				}
				else if (CurrentCellContainerFromBase.IsEditing == false)
				{
					_lastCellBeginEdit = null;
				}
			}

			base.OnPreviewLostKeyboardFocus(e);
		}

		protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnLostKeyboardFocus(e);

			// Clearing this after focus leaves lets OnCurrentCellChanged begin editing the same
			// cell again once focus comes back.
			_lastCellBeginEdit = null;
		}

		/// <summary>
		/// Runs first in OnPreviewGotKeyboardFocus. It acts only when the lost-focus handler
		/// recorded a lost editing element and focus lands somewhere other than the recorded
		/// target. The record is cleared so the check happens once. If the target is a cell of this
		/// grid on another row, and OKToChangeCurrent refuses, focus is cancelled and
		/// ReplaceCellInError is called.
		/// </summary>
		private void ValidateCurrentCellOnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			if (_lostEditingElement != null && e.NewFocus != null && _newFocusElement != null && e.NewFocus.Equals(_newFocusElement) == false
				)
			{
				_lostEditingElement = null;
				DataGridCell newFocus = e.NewFocus as DataGridCell;
				if ((CurrentCellContainerFromBase == null || Keyboard.FocusedElement is ExtendedDataGridIsSelectedCheckBoxBase) && _lastCell != null && _isCellValidating == false && newFocus != null && newFocus.DataGridOwner == this)
				{
					_isCellValidating = true;
					try
					{
						if (newFocus.RowDataItem.Equals(SelectedItem) == false)
						{
							if (!OKToChangeCurrent())
							{
								e.Handled = true;
								ReplaceCellInError();
							}
						}
					}
					finally
					{
						_isCellValidating = false;
					}
				}
			}
		}

		protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			ValidateCurrentCellOnPreviewGotKeyboardFocus(e);

			// A refusal from the validation step ends processing, so neither the base class nor
			// the Ctrl shortcuts see the event.
			if (e.Handled)
			{
				return;
			}


			// A stale cell-error flag is reset once the items view is neither adding nor editing
			// an item.
			if (HasCellValidationError && (((IEditableCollectionView)Items).IsAddingNew == false && ((IEditableCollectionView)Items).IsEditingItem == false))
			{
				HasCellValidationError = false;
			}

			// Intercepts Ctrl+Tab or Ctrl+F6 arriving from outside the grid.
			// _forceChangingCellFocus is set while this code focuses a cell itself, so that focus
			// call passes straight through.
			if (_forceChangingCellFocus == false &&
				IsKeyboardFocusWithin == false &&
				e.NewFocus != this &&
				(e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control &&
				(e.KeyboardDevice.IsKeyDown(Key.Tab) || e.KeyboardDevice.IsKeyDown(Key.F6)))
			{
				if (IsDataGridInRowDetailAndParentShareCommonBehavior && TemplatedParent is DataGridDetailsPresenter)
				{
					base.OnPreviewGotKeyboardFocus(e);
				}
				else
				{
					// Without header navigation, focus goes to the selected row's last tab column.
					// If that cell is not realized, the event is handled and the grid itself takes
					// focus.
					if (CanNavigateColumnsHeaders == false && SelectedItem != null)
					{
						int lastTabColumn = GetLastTabColumnIndexFromItem(SelectedItem);
						DataGridCell cell = TryFindCellInternal(SelectedItem, GetColumnByDisplayIndex(lastTabColumn));
						if (cell != null)
						{
							_forceChangingCellFocus = true;
							try
							{
								cell.Focus();
								e.Handled = true;
							}
							finally
							{
								_forceChangingCellFocus = false;
							}

							return;
						}
					}

					e.Handled = true;
					Focus();
				}
			}
			else
			{
				base.OnPreviewGotKeyboardFocus(e);
			}
		}
		/// <summary>
		/// While this is set, any change in IsKeyboardFocusWithin just refocuses that cell and
		/// skips the base handling.
		/// </summary>
		DataGridCell forcingCell = null;
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
		{
			if (forcingCell == null)
			{
				base.OnIsKeyboardFocusWithinChanged(e);
				// Stored so that OnGotKeyboardFocus runs its entry logic only on the first focus
				// after keyboard focus came into the grid.
				_isKeyboardFocusWithinForGotKeyboardFocus = (bool)e.NewValue;
			}
			else
			{
				forcingCell.Focus();
			}
		}

		protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnGotKeyboardFocus(e);

			// Focus on the selection check box drops the focused cell and the current container.
			// Focus coming back from one of this grid's own context menu items is otherwise
			// ignored.
			ExtendedDataGridIsSelectedCheckBoxBase isSelectedCheckBoxBase = e.OriginalSource as ExtendedDataGridIsSelectedCheckBoxBase;
			if (isSelectedCheckBoxBase != null)
			{
				FocusedCell = null;
				CurrentCellContainerFromBase = null;
			}
			else if (ContextMenu != null)
			{
				MenuItem mi = e.OldFocus as MenuItem;
				if (mi != null)
				{
					if (ContextMenu.Items.Contains(mi) || ContextMenu.Items.Contains(mi.Header))
					{
						return;
					}
				}
			}

			// The flag is used up here, so later focus moves inside the grid skip the entry logic.
			if (_isKeyboardFocusWithinForGotKeyboardFocus)
			{
				_isKeyboardFocusWithinForGotKeyboardFocus = false;

				// Walks up from the old focus by Parent, falling back to TemplatedParent at each
				// step. Reaching this grid, a cell it owns, or LastCell means focus came from
				// inside the grid, and nothing more is done.
				FrameworkElement from = e.OldFocus as FrameworkElement;
				if (from != null)
				{
					FrameworkElement fromParent = from.Parent as FrameworkElement;
					if (fromParent == null)
					{
						fromParent = from.TemplatedParent as FrameworkElement;
					}

					while (fromParent != null)
					{
						if (Equals(fromParent))
						{
							return;
						}

						DataGridCell fromParentAsDataGridCell = fromParent as DataGridCell;
						if (fromParentAsDataGridCell != null
							&& (Equals(fromParentAsDataGridCell.DataGridOwner) || fromParentAsDataGridCell.Equals(LastCell)))
						{
							return;
						}

						FrameworkElement newFromParent = fromParent.Parent as FrameworkElement;
						if (newFromParent != null)
						{
							fromParent = newFromParent;
						}
						else
						{
							fromParent = fromParent.TemplatedParent as FrameworkElement;
						}
					}
				}

				// When the current cell has focus and row details are shown, the selection of the
				// nested detail grid is cleared.
				if (IsDataGridInRowDetailAndParentShareCommonBehavior && RowDetailsTemplate != null
					&& CurrentCellContainerFromBase != null && CurrentCellContainerFromBase.IsKeyboardFocusWithin)
				{
					ExtendedDataGrid focusedDataGridRowDetail = CurrentCellContainerFromBase.RowOwner.DetailsPresenter.DetailsElement as ExtendedDataGrid;
					if (focusedDataGridRowDetail != null)
					{
						focusedDataGridRowDetail.SelectedItem = null;
					}
				}

				// Treats focus on the grid itself as keyboard entry only when no mouse button is
				// involved and no scrollbar context menu is open. This means the mouse is not over
				// the grid, or all buttons are released outside a right-button-up handler.
				if (e.NewFocus == this
					&& (!IsMouseOver
						|| IsMouseOver && !_inPreviewMouseRightButtonUp
													 && Mouse.LeftButton == MouseButtonState.Released
													 && Mouse.MiddleButton == MouseButtonState.Released
													 && Mouse.RightButton == MouseButtonState.Released)
					&& IsMenuOpenOnScrollBar() == false)
				{
					if (CanNavigateColumnsHeaders)
					{
						this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
						return;
					}
					else
					{
						OwnedEditableObjectBase grid = ItemsSource as OwnedEditableObjectBase;
						// When nothing is selected and there is no deferred refresh, the first
						// item is selected. The placeholder can only be chosen while it is
						// visible, and only if CanActiveSelection allows it.
						if (SelectedItem == null && (grid == null || grid.IsDeferredRefresh == false))
						{
							CurrentCellContainerFromBase = null;

							if (Items.Count > 0 && CanActiveSelection && (Items[0] != CollectionView.NewItemPlaceholder || PlaceholderVisibility == Visibility.Visible))
							{
								SelectedItem = Items[0];
							}
						}

						OnGotKeyboardFocusInternal(e);
					}
				}
			}


			// Cleared so the value only lives from the preview-lost handler to the end of one
			// focus change.
			_newFocusElement = null;
		}

		/// <summary>
		/// Returns false when the grid is not loaded or its scroll viewer is not an
		/// ExtendedScrollViewer.
		/// </summary>
		bool IsMenuOpenOnScrollBar()
		{
			bool contextMenuOpened = false;
			if (IsLoaded) //hack.. pour palier à un plantage si on affichait le datagrid dans une fenetre pas encore loadée.
			{
				ExtendedScrollViewer scroll = InternalScrollViewer as ExtendedScrollViewer;
				if (scroll != null && scroll.IsScrollBarContextMenuOpened())
				{
					contextMenuOpened = true;
				}
			}

			return contextMenuOpened;
		}

		/// <summary>
		/// Picks the first tab column of the selected item when Tab is held, and otherwise the
		/// first visible column. SetFocusOnFirstCellEditableFromColumn gets the first chance. If
		/// its cell is not realized yet, a single Input-priority operation is queued; the stored
		/// operation prevents duplicates. That operation selects the first item when nothing is
		/// selected and then focuses the cell. NeedFocusInFirstCell is cleared only when a Focus
		/// call succeeds.
		/// </summary>
		protected virtual void OnGotKeyboardFocusInternal(KeyboardFocusChangedEventArgs e)
		{
			if (SelectedItem != null)
			{
				int indexCol;
				if (Keyboard.IsKeyDown(Key.Tab))
				{
					indexCol = GetFirstTabColumnIndexFromItem(SelectedItem);
				}
				else
				{
					indexCol = FirstColumnVisibleDisplayIndex;
				}

				DataGridColumn firstTabColumn = GetColumnByDisplayIndex(indexCol);

				bool isFocusedByBehavior = SetFocusOnFirstCellEditableFromColumn(firstTabColumn);
				if (isFocusedByBehavior == false)
				{
					if (GroupExplorer.DataGridRowWorker != null)
					{
						NeedFocusInFirstCell = true;
					}

					DataGridCell firstCell = TryFindCell(SelectedItem, firstTabColumn);
					if (firstCell == null)
					{
						if (_onGotKeyboardFocusInternalSetFocusCellDispatcherOperation == null)
						{
							_onGotKeyboardFocusInternalSetFocusCellDispatcherOperation = ApplicationBase.Current.Dispatcher.BeginInvoke((Action)(() =>
							{
								_onGotKeyboardFocusInternalSetFocusCellDispatcherOperation = null;
								if (SelectedItem == null)
								{
									if (Items.Count > 0)
									{
										SelectedItem = Items[0];
									}
								}

								if (SelectedItem != null)
								{
									var firstCell_ = TryFindCellInternal(SelectedItem, firstTabColumn);
									if (firstCell_ != null)
									{
										if (firstCell_.Focus())
										{

											NeedFocusInFirstCell = false;
										}
									}
								}
							}), DispatcherPriority.Input);
						}
					}
					else
					{
						if (firstCell.Focus())
						{
							NeedFocusInFirstCell = false;
						}
					}
				}
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Calls a non-public instance method named HandleSelectionForCellInput through reflection,
		/// caching the MethodInfo after the first lookup. It passes LastCell, whether the mouse is
		/// free of capture, and two true flags. It does nothing when LastCell is null.
		/// </summary>
		private void ReplaceHandleSelectionForCellInput()
		{
			if (LastCell == null)
			{
				return;
			}

			if (_miHandleSelectionForCellInput == null)
			{
				_miHandleSelectionForCellInput = this.GetType().GetMethod("HandleSelectionForCellInput", BindingFlags.NonPublic | BindingFlags.Instance);
			}
			_miHandleSelectionForCellInput.Invoke(this, new object[] { LastCell, Mouse.Captured == null, true, true });
		}
		#endregion

		#region Events

		#region DataGridCell
		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);

			// A pending current-cell synchronisation is aborted before any edit is started for the
			// new cell.
			AbortSynchronizeCurrentCellDispather();

			// Edits are started only when _onBeginingEdit is zero. BeginEditCellInternal raises
			// that counter, so a current-cell change caused by BeginEdit does not start a second
			// edit.
			if (_onBeginingEdit == 0)
			{
				if (CurrentItem == CollectionView.NewItemPlaceholder)
				{
					// mise à jour du cellule dans new row place holder
					if (_removingItemsIsKeyboardFocusWithindispatcherOperation == null)
					{
						_cellWithNewItemPlaceHolderBeginEditDispatcherOperation = Dispatcher.BeginInvoke(new Action(() =>
							{
								_cellWithNewItemPlaceHolderBeginEditDispatcherOperation = null;
								BeginEditCellInternal();
							}), DispatcherPriority.Normal);
					}
				}
				else if (SelectedItems.Count == 1 && _countNavigatingKey <= 1 && CurrentCellContainerFromBase != null && !CurrentCellContainerFromBase.Equals(_lastCellBeginEdit))
				{
					DataGridRow dataGridRow = (DataGridRow)ItemContainerGenerator.ContainerFromItem(SelectedItem);
					var grid = ItemsSource as OwnedEditableObjectBase;
					if (dataGridRow != null && dataGridRow.IsLoaded && (grid == null || grid.IsDeferredRefresh == false))
					{
						BeginEditCellInternal();
					}
					else
					{
						Dispatcher.BeginInvoke(new Action(() =>
							{
								BeginEditCellInternal();
							}));
					}
				}
			}

			// Scrolls horizontally when the current column is wider than the room left beside the
			// frozen area. For example, a 500 viewport with a 30 row header and one 120 frozen
			// column leaves 350, so a 400-wide column scrolls. A pending scroll is aborted and
			// replaced, and the conditions are checked again at Render priority because layout may
			// have changed.
			if (_inLoadingNewItem == false && CurrentCell.Item != DependencyProperty.UnsetValue && CurrentCell.Column != null && InternalScrollHost != null && InternalScrollHost.ComputedHorizontalScrollBarVisibility == Visibility.Visible)
			{
				double incompressibleWidth = CalculateIncompressibleWidth(CurrentCell.Column.DisplayIndex);
				if (CurrentCell.Column.ActualWidth > InternalScrollHost.ActualWidth - incompressibleWidth)
				{
					if (_scrollIntoCurrentCellDispatcher != null)
					{
						_scrollIntoCurrentCellDispatcher.Abort();
					}
					_scrollIntoCurrentCellDispatcher = Dispatcher.BeginInvoke(new Action(() =>
						{
							if (CurrentCell.Item != DependencyProperty.UnsetValue && InternalScrollHost != null && InternalScrollHost.ComputedHorizontalScrollBarVisibility == Visibility.Visible && CurrentCell.Column.ActualWidth > InternalScrollHost.ActualWidth - incompressibleWidth && IsVisible)
							{
								FrameworkElement content = InternalScrollHost.Content as FrameworkElement;
								if (content == null || content.IsVisible)
								{
									ScrollIntoView(SelectedItem, CurrentColumn);
								}
							}

							_scrollIntoCurrentCellDispatcher = null;
						}), DispatcherPriority.Render);
				}
			}
		}

		/// <summary>
		/// Ajuste du programme rapide aux débordement des colonnes gelées et des header de ligne.
		/// </summary>
		private double CalculateIncompressibleWidth(int currentColumnIndex)
		{
			// Adds the row header width to the widths of every frozen column among the first
			// currentColumnIndex entries of Columns. For example, a 30 header plus frozen columns
			// of 80 and 40 gives 150.
			double incompressibleWidth = RowHeaderActualWidth;
			for (int i = 0; i < currentColumnIndex; ++i)
			{
				DataGridColumn column = Columns[i];
				if (column.IsFrozen)
				{
					incompressibleWidth += column.ActualWidth;
				}
			}

			return incompressibleWidth;
		}

		/// <summary>
		/// Editing may start only with a current container and a selection, no mouse-down focusing,
		/// at most one navigation key, no multiple selection, and a cell that is not read-only.
		/// Otherwise the command is handled but ContinueRouting is set so routing goes on.
		/// </summary>
		protected override void OnCanExecuteBeginEdit(CanExecuteRoutedEventArgs e)
		{
			bool cond1 = _countNavigatingKey <= 1 && CurrentCellContainerFromBase != null && SelectedItem != null && !_previewMouseLeftButtonDownCellFocusing;
			bool cond2 = cond1 && RealSelectedItems.Count == 0 && !ExtendedDataGridHelper.GetIsCellReadOnly(CurrentCellContainerFromBase);

			if (cond2)
			{
				base.OnCanExecuteBeginEdit(e);
			}
			else
			{
				e.ContinueRouting = true;
				e.Handled = true;
			}
		}
		#endregion

		#region DataGridRow
		/// <summary>
		/// The counter is raised around BeginEdit. The finally block records the current container
		/// as last edited even if BeginEdit throws.
		/// </summary>
		private void BeginEditCellInternal()
		{
			try
			{
				_onBeginingEdit++;
				BeginEdit();
			}
			finally
			{
				_onBeginingEdit--;
				_lastCellBeginEdit = CurrentCellContainerFromBase;
			}
		}

		/// <summary>
		/// When a row container that holds the current cell is prepared for a different item, and
		/// the old item was the placeholder, the container reference is dropped.
		/// </summary>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
		{
			if (CurrentCellContainerFromBase != null)
			{
				var row1 = CurrentCellContainerFromBase.RowOwner;
				var row2 = element;
				var data1 = CurrentCellContainerFromBase.RowDataItem;
				var data2 = item;
				if (row1 == row2 && data1 != data2)
				{
					if (CurrentCellContainerFromBase.RowDataItem == CollectionView.NewItemPlaceholder)
					{
						CurrentCellContainerFromBase = null;
					}
				}
			}

			base.PrepareContainerForItemOverride(element, item);
		}

		/// <summary>
		/// When the row of the selected adapter being added or just added loads while that adapter
		/// is not current, and the grid belongs to the active validation scope or there is none,
		/// any open cell edit is committed. The adapter then becomes current on its first editable
		/// column. For an item still being added, an edit and focus are scheduled at Render
		/// priority. _inLoadingNewItem holds off validation and scrolling in the other handlers
		/// meanwhile.
		/// </summary>
		protected override void OnLoadingRow(DataGridRowEventArgs e)
		{
			base.OnLoadingRow(e);
			EditableAdapterBase newItem = SelectedItem as EditableAdapterBase;
			if (_inNavigateKeyDown == false && newItem != null && (newItem.IsAdding || newItem.IsAdded) && newItem.Equals(e.Row.Item) && newItem.Equals(CurrentItem) == false)
			{
				var activeForm = ValidationScopeManager.Instance.ActiveForm;
				if (activeForm == null || ValidationScopeManager.CompareValidationScope(this, activeForm))
				{
					_inLoadingNewItem = true;
					try
					{
						if (CurrentCellContainerFromBase != null && CurrentCellContainerFromBase.IsEditing)
						{
							CurrentCellContainerFromBase.CommitEdit();
						}
						AbortSynchronizeCurrentCellDispather();

						CurrentItem = newItem;
						var column = GetFirstFocusableAndEditableColumn();
						if (column != null && newItem.IsReadOnly == false)
						{
							CurrentCell = new DataGridCellInfo(newItem, column, this);
						}

						if (newItem.IsAdding)
						{
							DataGridColumn col = null;
							if (CurrentCell.IsValid)
							{
								col = CurrentCell.Column;
							}

							col = FindColumnToFocus(col);

							Action action = () =>
							{
								var c = TryFindCell(newItem, col);
								if (c != null)
								{
									if (c.IsEditing == false)
									{
										c.BeginEdit(new RoutedEventArgs());
									}

									SetFocusOnCell(c);
								}
							};

							Dispatcher.BeginInvoke(action, DispatcherPriority.Render);
						}
					}
					finally
					{
						_inLoadingNewItem = false;
					}
				}
			}

			// The multiple-selection mark and the read-only binding are applied again on every
			// load because OnUnloadingRow clears them.
			if (RealSelectedItems.Contains(e.Row.Item))
			{
				SetIsMultipleSelectedRow(e.Row, true);
			}
			else
			{
				SetIsMultipleSelectedRow(e.Row, false);
			}

			if (IsSelectionRowReadOnlyBinding != null)
			{
				e.Row.SetBinding(IsSelectionRowReadOnlyProperty, IsSelectionRowReadOnlyBinding);
			}

			// Row names combine the grid Name, "_DataGridRow_" and either the container index in
			// invariant culture or "NewItemPlaceholder". For example, a grid named Orders gives
			// Orders_DataGridRow_3.
			var rowIndex = (e.Row.Item == CollectionView.NewItemPlaceholder) ? "NewItemPlaceholder" : ItemContainerGenerator.IndexFromContainer(e.Row).ToString(CultureInfo.InvariantCulture);
			e.Row.Name = new StringBuilder(Name).Append("_DataGridRow_").Append(rowIndex).ToString();

			// A row that _beginEditStateKeeper marks as in edit gets its edit restored on the
			// recorded column, or on the one FindColumnToFocus chooses, after rendering.
			if (_beginEditStateKeeper.IsInBeginEdit(e.Row.Item))
			{
				var col = _beginEditStateKeeper.GetColumn();
				var item = e.Row.Item;
				Action action = () =>
				{
					col = FindColumnToFocus(col);
					var c = TryFindCell(item, col);
					if (c != null && c.IsEditing == false)
					{
						c.BeginEdit(new RoutedEventArgs());
						SetFocusOnCell(c);
					}
				};

				Dispatcher.BeginInvoke(action, DispatcherPriority.Render);
			}
		}

		/// <summary>
		/// Undoes what OnLoadingRow set up. Each cell has its validation violations removed, and
		/// any DynamicControl content is detached. Afterwards, the current item is cleared if it is
		/// the selected adapter being added or just added and its row was unloaded.
		/// </summary>
		protected override void OnUnloadingRow(DataGridRowEventArgs e)
		{
			e.Row.Name = string.Empty;

			BindingOperations.ClearBinding(e.Row, IsSelectionRowReadOnlyProperty);
			SetIsMultipleSelectedRow(e.Row, false);

			for (int i = 0; i < Columns.Count; i++)
			{
				var cell = e.Row.TryGetCell(i);
				if (cell != null)
				{
					if (cell.EditingElement != null && System.Windows.Controls.Validation.GetHasError(cell.EditingElement))
					{
						ValidationManager.RemoveDataGridCellViolation(cell.EditingElement); //permet de rétablir la couleur de fond en cas de valeur indule désactivation d'une colonne puis son activation.
					}

					if (System.Windows.Controls.Validation.GetHasError(cell))
					{
						ValidationManager.RemoveDataGridCellViolation(cell);
					}

					DynamicControl dyn = cell.Content as DynamicControl;
					if (dyn != null)
					{
						cell.Content = null;
					}
				}
			}

			base.OnUnloadingRow(e);

			EditableAdapterBase newItem = SelectedItem as EditableAdapterBase;
			if (_inNavigateKeyDown == false && newItem != null && (newItem.IsAdding || newItem.IsAdded) && newItem.Equals(e.Row.Item) && newItem.Equals(CurrentItem))
			{
				CurrentItem = null;
			}
		}
		#endregion

		/// <summary>
		/// Raised before focusing a cell of a new or restored row. A handler can set ColumnName to
		/// choose another column.
		/// </summary>
		public event EventHandler<DataGridCellFocusEventArgs> DataGridCellFocusing;

		/// <summary>
		/// Returns col unless a handler names a column that GetColumnByName finds. An empty or
		/// unknown name keeps col. All handlers share one args object, so the last value written
		/// wins.
		/// </summary>
		private DataGridColumn FindColumnToFocus(DataGridColumn col)
		{
			DataGridColumn columnToFocus = col;
			if (DataGridCellFocusing != null)
			{
				DataGridCellFocusEventArgs dataGridCellFocusEventArgs = new DataGridCellFocusEventArgs();
				DataGridCellFocusing(this, dataGridCellFocusEventArgs);
				if (string.IsNullOrEmpty(dataGridCellFocusEventArgs.ColumnName) == false)
				{
					var column = GetColumnByName(dataGridCellFocusEventArgs.ColumnName);
					if (column != null)
					{
						columnToFocus = column;
					}
				}
			}

			return columnToFocus;
		}
		/// <summary>
		/// Does nothing while selection is locked. A right click already handled on the same source
		/// suppresses the menu once, and the stored source is cleared in both cases.
		/// </summary>
		protected override void OnContextMenuOpening(ContextMenuEventArgs e)
		{
			if (IsSelectionLocked)
			{
				return;
			}

			if (_lastHandledRightClicSource != null)
			{
				if (_lastHandledRightClicSource.Equals(e.OriginalSource))
				{
					_lastHandledRightClicSource = null;
					e.Handled = true;
					return;
				}
				else
				{
					_lastHandledRightClicSource = null;
				}
			}

			CheckBuildContextMenu();

			if (IsKeyboardFocusWithin)
			{
				// bug 59163 le contexte menu est rattaché à la cellule en cliquant avec le bouton droit
				// malgré le fait que l'on ne peut pas changer de cellule hors d'une colonne validée (ce qui le bloque le 
				// changement de la sélection ) , je récupère ici la première cellule "propriétaire" du contenu cliqué
				// pour s'assurer que ceci ne sera pas le cas
				var cleanFrom = ExtendedVisualTreeHelper.GetRealComponent(e.OriginalSource as IFrameworkInputElement);
				var dataGridCell = FindCell(cleanFrom);
				// Before the menu opens on an unselected row, the pending value must save and
				// OKToChangeCurrent must agree; if so, the clicked cell is selected, and if not,
				// the menu is cancelled. This happens only when the grid is writable.
				if (dataGridCell != null && dataGridCell.RowOwner.IsSelected == false && AmIInWritingState())
				{
					if (BindingHelper.UpdateSourceFromFocusedElement() && OKToChangeCurrent())
					{
						HandleSelectionForCellInput(dataGridCell, false, true, true);
					}
					else
					{
						e.Handled = true;
						return;
					}
				}
			}

			// With selection options on, a right click inside a row header returns before the base
			// handling.
			if (ShowContextMenuSelectionOptions)
			{
				DataGridRowHeader orig = ExtendedVisualTreeHelper.GetParentByType<DataGridRowHeader>((DependencyObject)e.OriginalSource);
				if (orig != null)
				{
					return;
				}
			}

			base.OnContextMenuOpening(e);

			// The group commands are refreshed so their menu items reflect the current state.
			CollapseAllGroupsCommand.Refresh();
			ExpandAllGroupsCommand.Refresh();
		}

		/// <summary>
		/// Returns true unless the override right is ReadOnly, so a null override counts as
		/// writable.
		/// </summary>
		private bool AmIInWritingState()
		{
			RightType? explicitRight = FunctionManager.GetOverrideRightType(this);
			return (explicitRight != RightType.ReadOnly);
		}

		#endregion

		#region Static Methods

		/// <summary>
		/// Property-changed callback that forwards the change to the grid's columns and column
		/// headers.
		/// </summary>
		private static void OnNotifyColumnAndColumnHeaderPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var dg = (DataGrid)d;
			dg.NotifyPropertyChanged(d, e, NotificationTarget.Columns | NotificationTarget.ColumnHeaders);
		}
		#endregion
	}
}
