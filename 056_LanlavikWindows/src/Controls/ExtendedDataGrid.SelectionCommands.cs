/*
 * Adds selection, grouping, sort-transfer and items-source handling to the extended data grid.
 * Mouse handlers first push the focused editor's value and ask whether the current row may change,
 * and they cancel the gesture if either step refuses. Select-all, unselect-all and reverse all
 * edit SelectedItems inside one Begin/EndUpdateSelectedItems batch and skip the new-item
 * placeholder. Re-entrancy flags such as _isSelectingAll, _isUnselectingAll and _isReversingAll
 * are set around each bulk change and cleared in finally blocks. When ItemsSource changes, sort
 * descriptions are carried over, pending edits on the old view are cancelled, and event
 * subscriptions move from the old source to the new one before the base grid switches sources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Windows.Controls;
using Microsoft.Windows.Controls.Primitives;
using Lanlavik.Data;
using Lanlavik.Data.Framework;
using Lanlavik.Diagnostics;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Windows.Controls
{
	public partial class ExtendedDataGrid: Microsoft.Windows.Controls.DataGrid, Microsoft.Windows.Controls.IExtendedWPFToolkitDataGrid, IComponentFunction, ICommandSourceList, IContextMenuInternal
	{
		/// <summary>
		/// When false, UpdateSourceFromFocusedElement skips the binding push and reports success,
		/// so callers go on as if the commit worked.
		/// </summary>
		internal bool AllowUpdateSourceFromFocusedElement
		{
			get { return _allowUpdateSourceFromFocusedElement; }
			set { _allowUpdateSourceFromFocusedElement = value; }
		}

		private bool UpdateSourceFromFocusedElement()
		{
			return UpdateSourceFromFocusedElement(null);
		}

		/// <summary>
		/// Returns false only when pushing is allowed and BindingHelper refuses the commit; a false
		/// result makes the mouse handlers mark the event handled and stop.
		/// </summary>
		private bool UpdateSourceFromFocusedElement(object sourceItemForBindingExpression)
		{
			if (_allowUpdateSourceFromFocusedElement)
				return BindingHelper.UpdateSourceFromFocusedElement(sourceItemForBindingExpression);
			return true;
		}

		/// <summary>
		/// Records the current cell container in LastCell before deciding. The answer is false
		/// whenever IsSelectionLocked is set; otherwise CollectionViewHelper decides for the grid's
		/// Items.
		/// </summary>
		private bool OKToChangeCurrent()
		{
			bool ok = false;
			LastCell = base.CurrentCellContainerFromBase;

			IViewBaseInternal currentItem = (Items as CollectionView).CurrentItem as IViewBaseInternal;
			bool currentItemIsValidated = currentItem != null ? currentItem.IsValidated : false;

			if (!this.IsSelectionLocked)
				ok = CollectionViewHelper.OKToChangeCurrent(this.Items);
			if (ok && !currentItemIsValidated)
			{
				// Le viewmodel dont on perd le focus est invalide.
				if (currentItem != null && currentItem.IsValidated && (currentItem.HasPropertiesViolation(BusinessViolationLevel.Error) || currentItem.HasViolation(BusinessViolationLevel.Error)))
					ok = false;
			}
			return ok;
		}

		/// <summary>
		/// A left-button release on a column header first tries to commit the focused editor and
		/// leave the current row. If either step refuses, the mouse state is reset, capture is
		/// released and the event is marked handled.
		/// </summary>
		protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			if (e != null)
			{
				DataGridColumnHeader columnHeader = e.OriginalSource as DataGridColumnHeader;
				if (columnHeader != null)
				{
					// Cleared on every release over a header, before the checks, so a flag set
					// earlier does not carry into this click.
					columnHeader.SuppressClickEvent = false;

					if (!UpdateSourceFromFocusedElement() || !OKToChangeCurrent())
					{
						this._isMouseLeftButtonDown = false;
						this._mouseLeftButtonDownRow = null;
						base.OnPreviewMouseLeftButtonUp(e);

						// The header can still hold mouse capture from the press; it is released
						// here because this path returns before the normal cleanup below.
						if (columnHeader.IsMouseCaptured)
							columnHeader.ReleaseMouseCapture();

						e.Handled = true;
						return;
					}
				}
			}

			// On the normal path the base handler runs before the press state is cleared.
			base.OnPreviewMouseLeftButtonUp(e);
			this._isMouseLeftButtonDown = false;
			this._mouseLeftButtonDownRow = null;

			// Any dispatcher operation still held in this field is aborted so it cannot run after
			// the button is released, and the field is cleared.
			if (_dispatcherOnPreviewMouseLeftButtonDown != null)
			{
				_dispatcherOnPreviewMouseLeftButtonDown.Abort();
				_dispatcherOnPreviewMouseLeftButtonDown = null;
			}
		}

		protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e)
		{
			if (e == null)
			{
				throw new ArgumentNullException("e");
			}

			// When the grid has neither a current cell nor a current container, focus is moved to
			// the first focusable element. The flag is set only for that call and is cleared in
			// finally even if MoveFocus throws.
			base.OnMouseRightButtonUp(e);

			if (base.CurrentCell == DataGridCellInfo.Unset && CurrentCellContainerFromBase == null)
			{
				_inPreviewMouseRightButtonUp = true;
				try
				{
					MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
				}
				finally
				{
					_inPreviewMouseRightButtonUp = false;
				}
			}

			// Resolves the clicked element to its cell so a right-click can move focus there, but
			// only if the cell does not already hold keyboard focus.
			FrameworkElement originalSource = ExtendedVisualTreeHelper.GetRealComponent(e.OriginalSource as IFrameworkInputElement);
			DataGridCell cellContent = FindCell(originalSource);
			if ((cellContent != null) && !cellContent.IsKeyboardFocusWithin)
			{
				// The focused editor is committed first; if that fails the click is swallowed and
				// focus stays where it is.
				if (!this.UpdateSourceFromFocusedElement())
				{
					e.Handled = true;
					return;
				}
				else if (!object.Equals(cellContent.RowDataItem, base.CurrentCell.Item) && !OKToChangeCurrent())
				{
					// The original source is stored when the right-click targets another row that
					// cannot become current, and then the click is swallowed.
					_lastHandledRightClicSource = e.OriginalSource;
					e.Handled = true;
					return;
				}

				cellContent.Focus();
			}
		}

		/// <summary>
		/// Walks up the visual tree from the element and returns the first DataGridCell it meets.
		/// It returns null when it meets a DataGridRowHeader first or reaches the root, so clicks
		/// on a row header never map to a cell.
		/// </summary>
		private static DataGridCell FindCell(UIElement element)
		{
			DataGridCell cellContent = null;
			for (UIElement parent = element; parent != null; parent = VisualTreeHelper.GetParent(parent) as UIElement)
			{
				cellContent = parent as DataGridCell;
				if (cellContent != null)
				{
					return cellContent;
				}

				if (parent is DataGridRowHeader) // On est sur le header de la ligne
					return null;
			}
			return null;
		}

		/// <summary>
		/// Explicit interface member that hands out the same dictionary as the private GetCommands.
		/// </summary>
		Dictionary<ICommand, object> ICommandSourceList.GetCommands()
		{
			return GetCommands();
		}

		/// <summary>
		/// Builds a new dictionary on each call, with every value null. The three selection command
		/// getters create their command on first read and so never return null, which leaves only
		/// OpenSettingCommand able to be missing.
		/// </summary>
		private Dictionary<ICommand, object> GetCommands()
		{
			Dictionary<ICommand, object> commands = new Dictionary<ICommand, object>();
			if (OpenSettingCommand != null)
				commands.Add(OpenSettingCommand, null);
			if (ReverseSelectionCommand != null)
				commands.Add(ReverseSelectionCommand, null);
			if (SelectedAllCommand != null)
				commands.Add(SelectedAllCommand, null);
			if (UnselectedAllCommand != null)
				commands.Add(UnselectedAllCommand, null);
			return commands;
		}

		/// <summary>
		/// Created on first read and then reused, so every caller and binding gets the same
		/// instance.
		/// </summary>
		public DelegateCommand SelectedAllCommand
		{
			get
			{
				if (this._selectedAllCommand == null)
					_selectedAllCommand = new DelegateCommand(new Action<object>(SelectedAllCommand_Executed));
				return _selectedAllCommand;
			}
		}

		/// <summary>
		/// Setting the property runs IsSelectedAll_PropertyChanged, which does the actual
		/// selection.
		/// </summary>
		private void SelectedAllCommand_Executed(object parameter)
		{
			IsSelectedAll = true;
		}

		public DelegateCommand UnselectedAllCommand
		{
			get
			{
				if (this._unselectedAllCommand == null)
					_unselectedAllCommand = new DelegateCommand(new Action<object>(UnselectedAllCommand_Executed));
				return _unselectedAllCommand;
			}
		}

		private void UnselectedAllCommand_Executed(object parameter)
		{
			UnselectAll();
		}

		/// <summary>
		/// Throws in Single selection mode. If IsSelectedAll is true, clearing it lets the change
		/// callback unselect everything. If it is already false, setting it again would not raise a
		/// change, so the items are unselected directly.
		/// </summary>
		public void UnselectAll()
		{
			if (this.SelectionMode == DataGridSelectionMode.Single)
				throw new NotSupportedException();

			if (IsSelectedAll)
				IsSelectedAll = false;
			else
				UnselectAllItems();
		}

		/// <summary>
		/// Mirror of UnselectAll: setting IsSelectedAll to true goes through the change callback.
		/// When it is already true, SelectAllItems is called directly because an unchanged value
		/// raises no callback.
		/// </summary>
		public void SelectAll()
		{
			if (this.SelectionMode == DataGridSelectionMode.Single)
				throw new NotSupportedException();

			if (!IsSelectedAll)
				IsSelectedAll = true;
			else
				SelectAllItems();
		}

		public DelegateCommand ReverseSelectionCommand
		{
			get
			{
				if (this._reverseSelectionCommand == null)
					_reverseSelectionCommand = new DelegateCommand(new Action<object>(ReverseSelectionCommand_Executed));
				return _reverseSelectionCommand;
			}
		}

		private void ReverseSelectionCommand_Executed(object parameter)
		{
			ReverseSelection();
		}

		/// <summary>
		/// Inverts the selection of every item except the new-item placeholder. For example, items
		/// A, B and C with only B selected end with A and C selected. A batch is opened only if the
		/// caller has not already opened one, so nested calls share the outer batch.
		/// </summary>
		public void ReverseSelection()
		{
			if (this.SelectionMode == DataGridSelectionMode.Single)
				throw new NotSupportedException();

			bool isUpdatingSelectedItems = this.IsUpdatingSelectedItems;
			if (!isUpdatingSelectedItems)
			{
				this.BeginUpdateSelectedItems();
			}

			this._isReversingAll = true;

			try
			{
				// Takes a snapshot of the selection before the loop. Membership is then tested
				// against the state before any Add or Remove here, not against the collection
				// being changed.
				System.Collections.Generic.HashSet<object> selectedItems = new HashSet<object>(SelectedItems.Cast<object>());
				foreach (object item in this.Items)
				{
					if (item != CollectionView.NewItemPlaceholder)
					{
						if (!selectedItems.Contains(item))
						{
							this.SelectedItems.Add(item);
						}
						else
						{
							this.SelectedItems.Remove(item);
						}
					}
				}
			}
			finally
			{
				// The batch is closed only by the call that opened it, and the reversing flag is
				// cleared in finally even if an Add or Remove throws.
				if (!isUpdatingSelectedItems)
				{
					this.EndUpdateSelectedItems();
				}
				this._isReversingAll = false;
			}
		}

		public DelegateCommand ExpandAllGroupsCommand
		{
			get
			{
				if (this._expandAllGroupsCommand == null)
					_expandAllGroupsCommand = new DelegateCommand("ExpandAllGroupsCommand", typeof(ExtendedDataGrid), new Action<object>(ExpandAllGroupsCommand_Execute), new Func<object, bool>(ExpandAllGroupsCommand_CanExecute));
				return _expandAllGroupsCommand;
			}
		}

		/// <summary>
		/// Enabled only when grouping exists and at least one live group expander is collapsed,
		/// that is, IsExpanded equals false.
		/// </summary>
		internal virtual bool ExpandAllGroupsCommand_CanExecute(object parameter)
		{
			bool canExecute = false;
			if (this.HasGroups())
				canExecute = IsOneOrMoreGroupsInExpandedState(false);
			return canExecute;
		}

		internal virtual void ExpandAllGroupsCommand_Execute(object parameter)
		{
			this.ExpandAllGroups();
		}

		public DelegateCommand CollapseAllGroupsCommand
		{
			get
			{
				if (this._collapseAllGroupsCommand == null)
					_collapseAllGroupsCommand = new DelegateCommand("CollapseAllGroupsCommand", typeof(ExtendedDataGrid), new Action<object>(CollapseAllGroupsCommand_Execute), new Func<object, bool>(CollapseAllGroupsCommand_CanExecute));
				return _collapseAllGroupsCommand;
			}
		}

		/// <summary>
		/// Enabled only when grouping exists and at least one live group expander is still
		/// expanded.
		/// </summary>
		internal virtual bool CollapseAllGroupsCommand_CanExecute(object parameter)
		{
			bool canExecute = false;
			if (this.HasGroups())
				canExecute = IsOneOrMoreGroupsInExpandedState(true);
			return canExecute;
		}

		internal virtual void CollapseAllGroupsCommand_Execute(object parameter)
		{
			this.CollapseAllGroups();
		}

		/// <summary>
		/// Returns true on the first expander whose IsExpanded equals the argument. Expanders that
		/// have been collected (weak target null) and expanders whose DataContext type is named
		/// NamedObject are skipped, so those never enable a command.
		/// </summary>
		private bool IsOneOrMoreGroupsInExpandedState(bool expanded)
		{
			bool res = false;
			foreach (WeakReference reference in Expanders)
			{
				ExtendedDataGridExpander expander = reference.Target as ExtendedDataGridExpander;
				if (expander != null && !expander.DataContext.GetType().Name.Equals("NamedObject") && expander.IsExpanded == expanded)
				{
					res = true;
					break;
				}
			}
			return res;
		}

		/// <summary>
		/// Backed by a dependency property whose change callback does the select or unselect work;
		/// the setter is internal.
		/// </summary>
		public bool IsSelectedAll
		{
			get { return (bool)base.GetValue(IsSelectedAllProperty); }
			internal set { base.SetValue(IsSelectedAllProperty, value); }
		}

		public bool IsSelectedAllChanging
		{
			get
			{
				// True while either bulk select-all or bulk unselect-all is running in
				// IsSelectedAll_PropertyChanged.
				return this._isSelectingAll || this._isUnselectingAll;
			}
		}

		/// <summary>
		/// Acts only in Extended mode on an enabled grid, and is skipped while a row update, a
		/// forced selection or RefreshIsSelectedAll is in progress, so writes made by those paths
		/// do not start another bulk change.
		/// </summary>
		private static void IsSelectedAll_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			ExtendedDataGrid extendedDataGrid = (ExtendedDataGrid)sender;
			if (extendedDataGrid.SelectionMode == DataGridSelectionMode.Extended && extendedDataGrid.IsEnabled)
			{
				if (!extendedDataGrid.UpdatingIsSelectedRow && !extendedDataGrid._isForceSelectionItem && !extendedDataGrid._inRefreshIsSelectedAll)
				{
					if (extendedDataGrid.IsSelectedAll)
					{
						// A current item that is still being added and has not been modified is
						// cancelled, and the view moves to its last item before the bulk selection
						// starts.
						IUpdatableObject iUpdatableObject = (extendedDataGrid.Items as CollectionView).CurrentItem as IUpdatableObject;
						bool cancelAdding = iUpdatableObject != null && iUpdatableObject.IsAdding && !iUpdatableObject.IsModifying;
						if (cancelAdding)
						{
							iUpdatableObject.CancelEdit();
							(extendedDataGrid.Items as CollectionView).MoveCurrentToLast();
						}

						extendedDataGrid._isSelectingAll = true;
						try
						{
							// Any edit on the current item is closed first. An updatable item that
							// was modified is committed and otherwise cancelled; a plain
							// IEditableObject is always committed.
							System.ComponentModel.IEditableObject editableDataItem = extendedDataGrid.CurrentItem as System.ComponentModel.IEditableObject;
							if (editableDataItem != null)
							{
								IUpdatableObject updatableDataItem = editableDataItem as IUpdatableObject;
								if (updatableDataItem != null)
								{
									if (updatableDataItem.IsModifying)
										updatableDataItem.EndEdit();
									else
										updatableDataItem.CancelEdit();
								}
								else
									editableDataItem.EndEdit();
							}

							Wait.ShowWaitStatus();

							extendedDataGrid.SelectAllItems();
							// The placeholder row is removed in case SelectAllItems or the base
							// grid added it.
							extendedDataGrid.SelectedItems.Remove(CollectionView.NewItemPlaceholder);
							// The single SelectedItem is also flagged IsSelected and pushed into
							// the real selected items when its row is selectable.
							if (extendedDataGrid.IsRowSelectable(extendedDataGrid.SelectedItem))
							{
								ISelectableObject selectedDataItem = extendedDataGrid.SelectedItem as ISelectableObject;
								if (selectedDataItem != null)
									selectedDataItem.IsSelected = true;

								if (extendedDataGrid.SelectedItem != null)
									extendedDataGrid.RealSelectedItemsAdd(extendedDataGrid.SelectedItem, true);
							}
						}
						finally
						{
							extendedDataGrid._isSelectingAll = false;
							// The flag is cleared before RefreshIsSelectedAll so the refresh does
							// not see a select-all still running, and both steps run even if
							// selection throws.
							extendedDataGrid.RefreshIsSelectedAll();
						}
					}
					else
					{
						// Guard against re-entry: unselecting can set IsSelectedAll back to false
						// while the unselect is still running.
						if (!extendedDataGrid._isUnselectingAll)
						{
							extendedDataGrid._isUnselectingAll = true;
							try
							{
								extendedDataGrid.UnselectAllItems();
							}
							finally
							{
								extendedDataGrid._isUnselectingAll = false;
								extendedDataGrid.RefreshIsSelectedAll();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds every selectable item except the placeholder to SelectedItems in a single batch,
		/// opening the batch only if none is already open.
		/// </summary>
		private void SelectAllItems()
		{
			Wait.ShowWaitStatus();

			bool isUpdatingSelectedItems = this.IsUpdatingSelectedItems;
			if (!isUpdatingSelectedItems)
			{
				this.BeginUpdateSelectedItems();
			}

			try
			{
				foreach (object item in this.Items)
				{
					if (IsRowSelectable(item))
					{
						if (item != CollectionView.NewItemPlaceholder)
						{
							this.SelectedItems.Add(item);
						}
					}
				}
			}
			finally
			{
				if (!isUpdatingSelectedItems)
				{
					this.EndUpdateSelectedItemsInternal();
				}
			}
		}

		/// <summary>
		/// Clears the whole selection in one batch and keeps SelectedItem so it can be put back
		/// afterwards. Persisting the selection is disabled from here on.
		/// </summary>
		private void UnselectAllItems()
		{
			Wait.ShowWaitStatus();

			_canPersistedSelection = false;
			bool isUpdatingSelectedItems = this.IsUpdatingSelectedItems;
			if (!isUpdatingSelectedItems)
			{
				this.BeginUpdateSelectedItems();
			}

			object excludeFromNotifyCollectionChanged = null;
			try
			{
				_selectedItemToRestore = SelectedItem;
				// The argument is null here, so no item is excluded from the notification.
				this.RealSelectedItemsRemove(excludeFromNotifyCollectionChanged); // Si on supprime l'item en cours, cela interferre sur la décocher toutes les lignes
				this.SelectedItems.Clear();
			}
			finally
			{
				if (!isUpdatingSelectedItems)
				{
					this.EndUpdateSelectedItemsInternal();
				}

				// The saved item is restored only when the grid is not subscribed to the source
				// list's SelectionChanged event.
				if (!_eventNotifySelectableListPluged)
					RestoreSelectedItem();
			}
		}

		/// <summary>
		/// One-shot: it does nothing unless UnselectAllItems saved an item, and it clears the field
		/// after use. The restored item's IsSelected is set true only when CurrentRowInSelection is
		/// set and its row is selectable; otherwise it is set false.
		/// </summary>
		private void RestoreSelectedItem()
		{
			if (_selectedItemToRestore != null)
			{
				SelectedItem = _selectedItemToRestore;

				ISelectableObject selectableObject = _selectedItemToRestore as ISelectableObject;
				if (selectableObject != null)
					selectableObject.IsSelected = this.CurrentRowInSelection && IsRowSelectable(selectableObject);

				_selectedItemToRestore = null;
			}
		}

		/// <summary>
		/// Casts to the base DataGrid only; select-all is offered only in Extended mode on an
		/// enabled grid, and the query is marked handled.
		/// </summary>
		private static void OnCanExecuteSelectAll(object sender, CanExecuteRoutedEventArgs e)
		{
			var extendedDataGrid = (Microsoft.Windows.Controls.DataGrid)sender;
			e.CanExecute = (extendedDataGrid.SelectionMode == DataGridSelectionMode.Extended) && extendedDataGrid.IsEnabled;
			e.Handled = true;
		}

		/// <summary>
		/// Toggles IsSelectedAll, so the same command alternates between selecting and unselecting
		/// everything.
		/// </summary>
		private static void OnExecutedSelectAll(object sender, ExecutedRoutedEventArgs e)
		{
			var extendedDataGrid = (ExtendedDataGrid)sender;
			extendedDataGrid.IsSelectedAll = !extendedDataGrid.IsSelectedAll;
		}

		/// <summary>
		/// Forces IsSynchronizedWithCurrentItem to false while CanActiveSelection is false;
		/// otherwise it keeps the requested value.
		/// </summary>
		private static object IsSynchronizedWithCurrentItemCoerce(DependencyObject d, object baseValue)
		{
			if (!((ExtendedDataGrid)d).CanActiveSelection)
				return false;
			return baseValue;
		}

		private static object InternalItemsSourceCoerce(DependencyObject d, object baseValue)
		{
			return baseValue;
		}

		/// <summary>
		/// Carries sort descriptions from one source to the next. For example, going from a source
		/// sorted by Name to null backs up [Name]. A later switch from null to a new source whose
		/// old view is missing or unsorted then applies [Name] to the new view, clears the backup,
		/// and backs up the new view's sorts.
		/// </summary>
		private void TransfertSortDescriptions(IEnumerable oldItemsSource, IEnumerable newItemsSource)
		{
			// Set for the duration of the view transfer and cleared in finally, so it holds even
			// when applying sorts throws.
			_inItemsSourceCoerce = true;
			try
			{
				if (oldItemsSource != newItemsSource)
				{
					if (newItemsSource != null)
					{
						ICollectionView newView = newItemsSource as ICollectionView;
						if (newView == null)
							newView = CollectionViewSource.GetDefaultView(newItemsSource);
						ICollectionView oldView = oldItemsSource as ICollectionView;
						if (oldView == null)
							oldView = CollectionViewSource.GetDefaultView(oldItemsSource);
						if (newView != null)
						{
							if ((oldView == null || oldView.SortDescriptions.Count == 0) && ((_backupItemsSourceSortDescriptions != null) && (_backupItemsSourceSortDescriptions.Count > 0)))
							{
								// Deferring refresh makes the view re-sort once after the clear
								// and all the adds, not once per change.
								using (newView.DeferRefresh())
								{
									newView.SortDescriptions.Clear();
									foreach (SortDescription sortDesc in _backupItemsSourceSortDescriptions)
									{
										newView.SortDescriptions.Add(sortDesc);
									}
								}

								_backupItemsSourceSortDescriptions.Clear();
							}
							// The backup always becomes the new view's current sorts, so the next
							// switch starts from them.
							_backupItemsSourceSortDescriptions = ((IEnumerable<SortDescription>)newView.SortDescriptions).ToList<SortDescription>();
						}
					}
					else
					{
						ICollectionView oldView = oldItemsSource as ICollectionView;
						if (oldView == null)
							oldView = CollectionViewSource.GetDefaultView(oldItemsSource);
						if (oldView != null)
						{
							_backupItemsSourceSortDescriptions = ((IEnumerable<SortDescription>)oldView.SortDescriptions).ToList<SortDescription>();
						}
					}
				}
			}
			finally
			{
				_inItemsSourceCoerce = false;
			}

			// This second pass runs only when both sources implement IListViewInternal. Each old
			// sort missing from the new list is added, and any comparer registered for that sort
			// on the old inner view is registered on the new one as well.
			if (oldItemsSource != null)
			{
				// On teste s'il reste des SortDescriptions dans la CVL, ce n'est pas le cas lorsqu'on change la source du binding deux fois d'affilé
				// sinon on re-appliques les SortDescriptions qui ont été transferés seulement lors du premier changement de source.
				IListViewInternal oldItemsSourceAsIListView = oldItemsSource as IListViewInternal;
				IListViewInternal newItemsSourceAsIListView = newItemsSource as IListViewInternal;
				if (oldItemsSourceAsIListView != null && newItemsSourceAsIListView != null)
				{
					SortDescriptionCollection oldSortDescriptions = oldItemsSourceAsIListView.SortDescriptions;
					if (oldSortDescriptions.Count > 0)
					{
						using (newItemsSourceAsIListView.DeferRefresh())
						{
							SortDescriptionCollection newSortDescriptions = newItemsSourceAsIListView.SortDescriptions;
							foreach (SortDescription sortDescription in oldSortDescriptions)
							{
								if (!newSortDescriptions.Contains(sortDescription))
									newSortDescriptions.Add(sortDescription);

								IComparer comparer = oldItemsSourceAsIListView.InnerListCollectionView.GetSortDescriptionComparer(sortDescription);
								if (comparer != null)
									newItemsSourceAsIListView.InnerListCollectionView.SortDescriptionsRegister(sortDescription, comparer);
							}
						}
					}
					else
					{
						// When the old list has no sorts left, the backed-up sorts are added to
						// Items instead. Refresh is deferred only when there is more than one sort
						// to add.
						if (_backupItemsSourceSortDescriptions != null)
						{
							IDisposable deferRefreshDisposable = null;
							if (_backupItemsSourceSortDescriptions.Count > 1)
								deferRefreshDisposable = this.Items.DeferRefresh();

							foreach (SortDescription sortDescription in _backupItemsSourceSortDescriptions)
							{
								Items.SortDescriptions.Add(sortDescription);
							}

							if (deferRefreshDisposable != null)
								deferRefreshDisposable.Dispose();
						}
					}
				}
			}
		}

		/// <summary>
		/// Raised from OnItemsSourceChanged after the base grid has switched sources and the
		/// placeholder and sorts have been updated.
		/// </summary>
		public event DependencyPropertyChangedEventHandler ItemsSourceChanged;

		/// <summary>
		/// Acts only when the grid becomes visible. It scrolls back to the selected item, rebuilds
		/// header and footer summary sections that have no custom content but do have summary
		/// lines, and refreshes the information rows.
		/// </summary>
		private static void VisibilityChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			ExtendedDataGrid extendedDataGrid = sender as ExtendedDataGrid;
			if (extendedDataGrid != null && extendedDataGrid.IsVisible)
			{
				extendedDataGrid.ScrollIntoSelectedItem();

				if (extendedDataGrid.HeaderContent == null && extendedDataGrid.HeaderDescription != null && extendedDataGrid.HeaderDescription.SummaryLines != null)
					extendedDataGrid.HeaderDescription.ReinitializeSectionForDataContext();

				if (extendedDataGrid.FooterContent == null && extendedDataGrid.FooterDescription != null && extendedDataGrid.FooterDescription.SummaryLines != null)
					extendedDataGrid.FooterDescription.ReinitializeSectionForDataContext();

				ExtendedDataGridUtils.RefreshInformationRows(extendedDataGrid);
			}
		}

		internal void ClearNeedNotifyIsSelectedList()
		{
			if (this._needNotifyIsSelectedList != null && this._needNotifyIsSelectedList.Count > 0)
				this._needNotifyIsSelectedList.Clear();
		}

		/// <summary>
		/// The order matters here. Sorts are transferred and edits on the old view are cancelled
		/// before the base grid switches sources. The placeholder position, sorting, the
		/// ItemsSourceChanged event and the horizontal scroll reset all run after the switch.
		/// </summary>
		protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
		{
			this.GroupExplorer.Stop();

			// Mise a jour du SortDescriptions
			this.TransfertSortDescriptions(oldValue, newValue);

			// A pending edit is cancelled when it can be; otherwise a pending add is cancelled.
			// Neither stays open on a view the grid is leaving.
			IEditableCollectionView editableCollectionView = CollectionViewSource.GetDefaultView(oldValue) as IEditableCollectionView;
			if (editableCollectionView != null)
			{
				if (editableCollectionView.IsEditingItem && editableCollectionView.CanCancelEdit)
					editableCollectionView.CancelEdit();
				else if (editableCollectionView.IsAddingNew)
					editableCollectionView.CancelNew();
			}

			this._hasEditableCollectionViewAddNewItem = this.CollectionViewSupportAddNewItem();

			// Ecoute des évènements
			ISelectableListInternal oldSelectableList = oldValue as ISelectableListInternal;
			if (oldSelectableList != null && oldSelectableList.CanListenToSelectionChangedEvent)
			{
				UnPlugNotifySelectableList(oldSelectableList);
			}

			ISelectableListInternal newSelectableList = newValue as ISelectableListInternal;
			if (newSelectableList != null && CanNotifyIsSelectedInternal && this.CanActiveSelection)
			{
				if (newSelectableList.CanListenToSelectionChangedEvent)
				{
					PlugNotifySelectableList(newSelectableList);
				}
			}

			// Ecoute des évènements sur le filtre des colonnes param
			if (this.CanUserFilterColumns)
			{
				IFilteredColumnSource oldFilteredColumnSource = oldValue as IFilteredColumnSource;
				if (oldFilteredColumnSource != null)
				{
					UnPlugNotifyRefreshBegins(oldFilteredColumnSource);
				}

				IFilteredColumnSource newFilteredColumnSource = newValue as IFilteredColumnSource;
				if (newFilteredColumnSource != null)
				{
					PlugNotifyRefreshBegins(newFilteredColumnSource);
				}
			}

			// Gestion des generics
			this._itemsViewType = null;
			if (this.Items.SourceCollection != null)
			{
				Type[] types = this.Items.SourceCollection.GetType().GetGenericArguments();
				if (types.Length > 0)
				{
					Type type = types[0];
					if (type.GetInterface("IEntityViewBase") != null)
					{
						this._itemsEntityType = type.GetProperty("UpdatingEntity").PropertyType;
						Type itemsViewType = typeof(EntityViewBase<>);
						itemsViewType = itemsViewType.MakeGenericType(this._itemsEntityType);
						this._itemsViewType = itemsViewType;
					}
				}
			}

			// On allume le deferred indexing si cela est possible.
			if (this._canDeferredIndexingFilled && this.ItemsSourceAsListCollectionView != null)
				this.ItemsSourceAsListCollectionView.CanDeferredIndexing = this.CanDeferredIndexing;

			base.OnItemsSourceChanged(oldValue, newValue);
			// Columns are generated here only if the grid is already loaded and has none;
			// otherwise generation happens on load.
			if (IsLoaded && AutoGenerateColumns && Columns.Count == 0) // Sinon c'est géré dans le Load
				GenerateColumnsInternal();

			// Force à mettre le NewItempPlaceholder dans la bonne position
			UpdateNewItemPlaceholderPrivate(true);

			ApplySortDescription(this.Items.SortDescriptions);

			if (ItemsSourceChanged != null)
				ItemsSourceChanged(this, new DependencyPropertyChangedEventArgs(ExtendedDataGrid.ItemsSourceProperty, oldValue, newValue));
			this._lastItemsSource = newValue;

			// Each new source starts scrolled fully to the left.
			if (InternalScrollViewer != null)
				InternalScrollViewer.ScrollToHorizontalOffset(0);
		}

		/// <summary>
		/// Subscribes to one item's PropertyChanged and tracks the item. This throws when the
		/// ItemsSource is an ISelectableList that is not internal or that can raise its own
		/// selection events, because that list already reports selection changes.
		/// </summary>
		private void PlugIsSelectedPropertyChanged(INotifyPropertyChanged item)
		{
			if (this.ItemsSource is ISelectableList)
			{
				ISelectableListInternal selectableList = this.ItemsSource as ISelectableListInternal;
				if (selectableList == null || selectableList.CanListenToSelectionChangedEvent)
					throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, "Monitoring the change selection of instances of the ItemsSource should not be performed because the list is {0}.", typeof(ISelectableList).FullName));
			}

			item.PropertyChanged += new PropertyChangedEventHandler(NotifyIsSelectedPropertyChanged);
			_itemsPropertyChanged.Add(item);
		}

		private void UnplugIsSelectedPropertyChanged(INotifyPropertyChanged item)
		{
			if (this.ItemsSource is ISelectableList)
			{
				ISelectableListInternal selectableList = this.ItemsSource as ISelectableListInternal;
				if (selectableList == null || selectableList.CanListenToSelectionChangedEvent)
					throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, "Monitoring the change selection of instances of the ItemsSource should not be performed because the list is {0}.", typeof(ISelectableList).FullName));
			}

			// Removing through a new delegate works because delegates compare by target and
			// method, so this detaches the handler added in PlugIsSelectedPropertyChanged.
			item.PropertyChanged -= new PropertyChangedEventHandler(NotifyIsSelectedPropertyChanged);
			_itemsPropertyChanged.Remove(item);
		}

		/// <summary>
		/// Idempotent: the flag stops a second subscription, so repeated calls never attach the
		/// handler twice.
		/// </summary>
		private void PlugNotifySelectableList(ISelectableList selectableList)
		{
			if (_eventNotifySelectableListPluged)
				return;

			selectableList.SelectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(NotifyItemsSource_SelectionChanged);
			_eventNotifySelectableListPluged = true;
		}

		private void UnPlugNotifySelectableList(ISelectableList selectableList)
		{
			if (!_eventNotifySelectableListPluged)
				return;

			selectableList.SelectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(NotifyItemsSource_SelectionChanged);
			_eventNotifySelectableListPluged = false;
		}

		/// <summary>
		/// Clears user filters while subscribing, so filters set on the previous source do not
		/// carry over; a flag keeps it to one subscription.
		/// </summary>
		private void PlugNotifyRefreshBegins(IFilteredColumnSource columnSource)
		{
			if (_eventNotifyRefreshBegins)
				return;

			columnSource.RefreshBegins += new EventHandler<EventArgs>(FilteredColumnSource_RefreshBegins);
			this.ClearUserFilters();
			_eventNotifyRefreshBegins = true;
		}

		private void UnPlugNotifyRefreshBegins(IFilteredColumnSource columnSource)
		{
			if (!_eventNotifyRefreshBegins)
				return;

			columnSource.RefreshBegins -= new EventHandler<EventArgs>(FilteredColumnSource_RefreshBegins);
			_eventNotifyRefreshBegins = false;
		}

		/// <summary>
		/// A refresh started by the grid's own parameter-filter apply or by sorting keeps the user
		/// filters; any other refresh of the source clears them.
		/// </summary>
		private void FilteredColumnSource_RefreshBegins(object sender, EventArgs e)
		{
			if (!_isApplyingColumnParamFilter && !this.InSorting)
				ClearUserFilters();
		}

		/// <summary>
		/// Only changes to IsSelected matter; the sender is wrapped in a one-item list and reported
		/// as a change made by code.
		/// </summary>
		private void NotifyIsSelectedPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (string.Equals(e.PropertyName, "IsSelected"))
				NotifyItemSelectionChangedByCode(new List<object> { sender });
		}

	}
}
