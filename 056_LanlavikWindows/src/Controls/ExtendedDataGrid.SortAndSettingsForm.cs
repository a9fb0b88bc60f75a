using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Lanlavik.Windows.Controls.Primitives;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using Microsoft.Windows.Controls.Primitives;
using System.Collections.Specialized;
using System.Windows.Controls.Primitives;
using Lanlavik.Exceptions;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.ComponentModel;
using System.Windows.Documents;
using Lanlavik.Windows.Data;
using System.Windows.Interop;
using System.Windows.Threading;
using Lanlavik.Rights;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;
using IEditableObject = Lanlavik.Data.IEditableObject;
using DataGrid = Microsoft.Windows.Controls.DataGrid;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;
using DataGridBoundColumn = Microsoft.Windows.Controls.DataGridBoundColumn;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;
using DataGridRow = Microsoft.Windows.Controls.DataGridRow;
using DataGridSelectionMode = Microsoft.Windows.Controls.DataGridSelectionMode;
using DataGridEditingUnit = Microsoft.Windows.Controls.DataGridEditingUnit;
using DataGridRowDetailsEventArgs = Microsoft.Windows.Controls.DataGridRowDetailsEventArgs;
using DataGridDetailsPresenter = Microsoft.Windows.Controls.Primitives.DataGridDetailsPresenter;
using Action = System.Action;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// The ExtendedDataGrid is a superclass of <see cref="DataGrid"/> in Toolkit.
	/// It add these following features :
	/// <list type="bullet">
	/// <item>The Row details can contain a DataGrid.</item>
	/// <item>Add the property <see cref="IsMultipleSelectedRow"/> which can select multiple row.</item>
	/// <item>Block the column modification.</item>
	/// <item>Impelement the interfactes <see cref="ISelectableObject"/> and <see cref="ISelectableCollection"/>.</item>
	/// <item>Designed to receive the Lanlavik Localization.</item>
	/// <item>The run Time dynamic changes in data.</item>
	/// <item>Permit to save a Datagrid Columns' Settings.</item>
	/// </list>
	/// </summary>	
	[DebuggerDisplay("{GetType().Name} : Name={Name} - ItemsSource=[{Items.Count}] {ItemsSource?.GetType().FullName}")]
    public partial class ExtendedDataGrid : DataGrid, IExtendedWPFToolkitDataGrid, IComponentFunction, ICommandSourceList, IContextMenuInternal
    {
		/// <summary>
		/// Coerce for <see cref="ColumnsSettingsVisibilityProperty"/>.
		/// </summary>
		private static object ColumnsSettingsVisibilityPropertyCoerce(object sender, object value)
		{
			Visibility currentPropertyValue = (Visibility)value;
			ExtendedDataGrid ExtendedDataGridComponent = (ExtendedDataGrid)sender;
			if (currentPropertyValue == Visibility.Visible)
			{
				// Visible is kept only while IsSettingsColumnFormVisible is true. Every other
				// requested value, Hidden included, becomes Collapsed.
				if (ExtendedDataGridComponent.IsSettingsColumnFormVisible)
				{
					return Visibility.Visible;
				}
				else
				{
					return Visibility.Collapsed;
				}
			}
			return Visibility.Collapsed;
		}



		private IEnumerable<DataGridColumn> columnsByDisplayIndex()
		{
			for (int i = 0; i < Columns.Count; i++)
			{
				yield return GetColumnByDisplayIndex(i);
			}
		}

		internal override bool CheckIfDraggedDataGridColumnCanBeDropped(DataGridColumn draggingColumn, ref int targetedDraggingColumnIndex)
		{
			if (draggingColumn == null)
			{
				throw new ArgumentNullException("draggingColumn", "La colonne à déplacer doit être passée en paramètre pour déterminer si le déplacement est possible");
			}
			DataGridColumn leftColumn;
			DataGridColumn rightColumn;
			bool updateNecessary = false;
			int draggingColumnInitialIndex = draggingColumn.DisplayIndex;

			// Loop until the helper stops moving the target index. Each pass takes the neighbours
			// of the current target, and the helper may push the target further out. Only the
			// final pair of neighbours is used for the move check.
			do
			{
				rightColumn = null;
				leftColumn = null;
				int currentTargetedDraggingColumnIndex = targetedDraggingColumnIndex;
				// A drop back on the original display index is always accepted, with no neighbour
				// check.
				if (currentTargetedDraggingColumnIndex == draggingColumnInitialIndex)
				{
					//Si la colonne n'a pas bougée, on peut valider
					return true;
				}
				//Il faut déterminer quelles sont les valeurs d'affichage des colonnes qui encadrent la colonne visée en déplacement
				//Deux cas de figure peuvent se produire :
				// - La position cible est à gauche de la colonne, donc la colonne presentement à droite et à gauche doivent être récupérées.
				// - La position cible est à droite de la colonne, donc la colonne presentement à gauche et à droite doivent être récupérées.
				DetermineTargetedColumnMoveIndexRightAndLeftColumn(draggingColumnInitialIndex, currentTargetedDraggingColumnIndex, ref leftColumn, ref rightColumn);

				updateNecessary = ExtendedDataGridUtils.CheckIfTargetedColumnMoveIndexNeedToBeUpdate(draggingColumnInitialIndex,
																									 leftColumn,
																									 rightColumn,
																									 ref targetedDraggingColumnIndex);

			}
			while (updateNecessary);


			//En fonction de ce que l'on a récupéré, on peut effectuer la vérification du déplacement
			ColumnDatas draggingColumnDatas = ColumnDatasHelper.GetColumnDatasForDraggedColumn(this, draggingColumn, leftColumn, rightColumn);

            // The edge neighbours stay null, so the move check receives null data for a missing
            // side.
            ColumnDatas leftcolumndatas = leftColumn != null ? ColumnDatasFactory.CreateColumnDatasBasedOnDataGridColumn(leftColumn) : null;
            ColumnDatas rightcolumndatas = rightColumn != null ? ColumnDatasFactory.CreateColumnDatasBasedOnDataGridColumn(rightColumn) : null;

            return ColumnDatasHelper.CheckIfColumnMoveIsPossible(this, draggingColumnDatas, leftcolumndatas, rightcolumndatas);
		}

		private void DetermineTargetedColumnMoveIndexRightAndLeftColumn(
					int draggingColumnInitialIndex,
					int currentTargetedDraggingColumnIndex,
					ref DataGridColumn leftColumn,
					ref DataGridColumn rightColumn)
		{
			// Only one neighbour exists at either end. Index 0 has just a right neighbour and the
			// last index has just a left one. Both stay null if the grid has a single column.
			if (currentTargetedDraggingColumnIndex == 0)
			{
				rightColumn = ColumnFromDisplayIndex(currentTargetedDraggingColumnIndex);
			}
			else if (currentTargetedDraggingColumnIndex == Columns.Count - 1) //Dernier Index
			{
				leftColumn = ColumnFromDisplayIndex(currentTargetedDraggingColumnIndex);
			}
			else
			{
				// When moving right, the column now at the target ends up on the dragged column's
				// left. Example: in six columns, dragging from 1 to 3 gives left = column at 3 and
				// right = column at 4.
				if (draggingColumnInitialIndex < currentTargetedDraggingColumnIndex)
				{
					leftColumn = ColumnFromDisplayIndex(currentTargetedDraggingColumnIndex);
					rightColumn = ColumnFromDisplayIndex(currentTargetedDraggingColumnIndex + 1);
				}
				else if (draggingColumnInitialIndex > currentTargetedDraggingColumnIndex)
				{
					rightColumn = ColumnFromDisplayIndex(currentTargetedDraggingColumnIndex);
					leftColumn = ColumnFromDisplayIndex(currentTargetedDraggingColumnIndex - 1);
				}
			}
		}

		internal bool IsGroupedTypingEnabled
		{
			get { return (bool)GetValue(IsGroupedTypingEnabledProperty); }
			set { SetValue(IsGroupedTypingEnabledProperty, value); }
		}

		private static void IsGroupedTypingEnabled_PropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			ExtendedDataGrid dataGrid = (ExtendedDataGrid)obj;
			//IsReadOnly is cooerce to make is ReadOnly if IsGroupTypingEnabled = true
			dataGrid.CoerceValue(DataGrid.IsReadOnlyProperty);
		}

		/// <summary>
		/// Gets or Sets a value that indicates whether to select the current row or not in Reading mode.
		/// </summary>
		public bool CurrentRowInSelection
		{
			get { return (bool)GetValue(CurrentRowInSelectionProperty); }
			set { SetValue(CurrentRowInSelectionProperty, value); }
		}

		private static object CurrentRowInSelection_CoerceValue(DependencyObject sender, object value)
		{
			ExtendedDataGrid dataGrid = (ExtendedDataGrid)sender;
			// Outside Extended selection mode the property is forced back to its default, whatever
			// value is set.
			return dataGrid.SelectionMode == DataGridSelectionMode.Extended ? value : CurrentRowInSelectionProperty.DefaultMetadata.DefaultValue;
		}

		private static void CurrentRowInSelection_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			ExtendedDataGrid dataGrid = (ExtendedDataGrid)sender;
			bool newValue = (bool)e.NewValue;
			// Only a single selected item is updated; with several or none selected, the change
			// affects no item.
			if (dataGrid.SelectedItems.Count == 1)
			{
				ISelectableObject item = dataGrid.SelectedItem as ISelectableObject;
				if (item != null)
				{
					//Prevent MultipleSelectedItems
					dataGrid._isForceSelectionItem = true;
					try
					{
						item.IsSelected = newValue;
					}
					finally
					{
						dataGrid._isForceSelectionItem = false;
					}
				}
			}
		}

		private void ApplySortDescription(IList sortDescriptions)
		{
			// Nothing happens when there are no columns or no descriptions.
			if (Columns.Count > 0 && sortDescriptions.Count > 0)
			{
				foreach (DataGridColumn column in Columns)
				{
					ApplySortDescription(sortDescriptions, column);
				}
			}
		}

		private void ApplySortDescription(IList sortDescriptions, DataGridColumn column)
		{
			if (column == null)
			{
				throw new ArgumentNullException("column");
			}
			// Columns without a SortMemberPath can never show a sort direction.
			if (!string.IsNullOrEmpty(column.SortMemberPath) && sortDescriptions.Count > 0)
			{
				foreach (SortDescription sortDescription in sortDescriptions)
				{
					if (column.SortMemberPath.Equals(sortDescription.PropertyName))
					{
						column.SortDirection = sortDescription.Direction;

						//Recreation du converter avec un TextComparer si possibilité...
						IComparer sortComparer = null;
						ComparerWithConverter converterComparer = null;

						DataGridBoundColumn dataGridBoundColumn = column as DataGridBoundColumn;
						if (dataGridBoundColumn != null)
						{
							Binding binding = dataGridBoundColumn.Binding as Binding;
							if (binding == null)
							{
								ExtendedDataGridLookupColumn extendedDataGridLookupColumn = column as ExtendedDataGridLookupColumn;
								if (extendedDataGridLookupColumn != null)
								{
									binding = extendedDataGridLookupColumn.SelectionBinding;
								}
							}
							if (binding != null)
							{
								if (binding.Converter != null)
								{
									// The comparer runs the binding's converter first, so sorting
									// compares displayed values rather than raw ones.
									converterComparer = new ComparerWithConverter(null, binding.Converter, binding.ConverterParameter);
									sortComparer = converterComparer;
								}
							}
						}

						IComparerProvider comparerProvider = column as IComparerProvider;
						if (comparerProvider != null)
						{
							sortComparer = comparerProvider.SortComparer;
							if (converterComparer != null && sortComparer != null)
							{
								//On reutilise le comparer fournis mais on conserve le converter qui est appliqué avant le comparer
								converterComparer.InternalComparer = comparerProvider.SortComparer;
								sortComparer = converterComparer;
							}
						}

						if (sortComparer != null)
						{
							// Custom comparers register only on an ExtendedListCollectionView. Any
							// other view sorts with its default comparison.
							ExtendedListCollectionView collectionView = CollectionViewHelper.GetOriginalCollectionView(Items) as ExtendedListCollectionView;
							if (collectionView != null)
							{
								collectionView.SortDescriptionsRegister(sortDescription, sortComparer);
							}
						}
						// Only the first description whose property matches the column's
						// SortMemberPath is applied.
						break;
					}
				}
			}
		}

		private void RemoveSortDescription(IList sortDescriptions)
		{
			foreach (SortDescription sortDescription in sortDescriptions)
			{
				foreach (DataGridColumn column in Columns)
				{
					// Only the first column with a matching SortMemberPath has its direction
					// cleared.
					if (sortDescription.PropertyName.Equals(column.SortMemberPath))
					{
						column.SortDirection = null;
						break;
					}
				}
			}
		}

		private void ResetSortDescription()
		{
			// On Reset every column's arrow is cleared, then rebuilt from the descriptions that
			// remain.
			SortDescriptionCollection sortDescriptions = Items.SortDescriptions;
			foreach (DataGridColumn column in Columns)
			{
				column.SortDirection = null;
				ApplySortDescription(sortDescriptions, column);
			}
		}

		private void SortDescription_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Sort changes made while ItemsSource is being coerced are ignored entirely. Column
			// arrows are not updated for them.
			if (_inItemsSourceCoerce)
			{
				return;
			}

			if (ItemsSource != null && !_inSorting)
			{
				_inSorting = true;
				// _inSorting stays true until the dispatcher reaches Input priority. Everything
				// raised by this sort in the current pass therefore sees a sort in progress.
				Dispatcher.BeginInvoke((Action)(() => { _inSorting = false; }), DispatcherPriority.Input);
			}

			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (SortDescription sortDescription in e.NewItems)
					{
						// Walk backwards because matches are removed while iterating. Only the
						// newly added description per property name survives, so adding a second
						// sort on the same property replaces the first. Each removal raises this
						// handler again with a Remove action.
						for (int index = Items.SortDescriptions.Count - 1; index >= 0; index--)
						{
							//on supprime les fitres de meme nom
							var sd = Items.SortDescriptions[index];
							// The new description itself is skipped by reference or value
							// equality, so it is never removed here.
							if (sd != sortDescription && sd.PropertyName.Equals(sortDescription.PropertyName))
							{
								Items.SortDescriptions.Remove(sd);
							}
						}
					}
					ApplySortDescription(e.NewItems);
					break;
				case NotifyCollectionChangedAction.Remove:
					RemoveSortDescription(e.OldItems);
					break;
				case NotifyCollectionChangedAction.Reset:
					ResetSortDescription();
					break;
			}
		}


		/// <summary>
		/// Defines a command, which when a ISearchArgument is set to the CommandParameter,
		/// copies the previous cell's data value into the current one and move to the next cell accordingly to the searchArgument.
		/// </summary>
		public static DelegateCommand CopyPreviousDataCommand
		{
			get
			{
				if (_copyPreviousDataCommand == null)
				{
					_copyPreviousDataCommand = new DelegateCommand(CopyPreviousDataCommand_Executed, CopyPreviousDataCommand_CanExecute);
				}
				return _copyPreviousDataCommand;
			}
		}

		private static bool CopyPreviousDataCommand_CanExecute(object parameter)
		{
			ExtendedDataGrid dataGrid = parameter as ExtendedDataGrid;
			if (dataGrid == null)
			{
				// A wrong parameter throws instead of returning false, so the command must always
				// be bound with the grid as its parameter.
				throw new ArgumentException("The parameter must be of ExtendedDataGrid.", "parameter");
			}

			bool result = true;
			if (dataGrid.CurrentCellContainerFromBase == null || dataGrid.CurrentCellContainerFromBase.IsReadOnly)
			{
				result = false;
			}
			else if (dataGrid.CurrentColumn.GetType() == typeof(ExtendedDataGridDynamicColumn))
			{
				result = false;
			}
			else if (ExtendedDataGridHelper.GetIsCellReadOnly(dataGrid.CurrentCellContainerFromBase) || !dataGrid.CurrentCellContainerFromBase.IsEnabled)
			{
				result = false;
			}
			else
			{
				// The first row, or an item not found (-1), gives a negative index, so there is no
				// previous row to copy from. Example: the selected item at index 3 copies from
				// index 2.
				int indexOfPrevious = dataGrid.ItemsFast.IndexOf(dataGrid.SelectedItem) - 1;
				if (indexOfPrevious < 0)
				{
					result = false;
				}
			}
			return result;
		}

		private static void CopyPreviousDataCommand_Executed(object parameter)
		{
			ExtendedDataGrid dataGrid = parameter as ExtendedDataGrid;
			if (dataGrid == null)
			{
				throw new ArgumentException("The parameter must be of ExtendedDataGrid.", "parameter");
			}

			// The same index calculation as CanExecute; this assumes CanExecute returned true for
			// the current row.
			int indexOfPrevious = dataGrid.ItemsFast.IndexOf(dataGrid.SelectedItem) - 1;
			var previousRowItem = dataGrid.Items[indexOfPrevious];

			var fromColumn = dataGrid.CurrentColumn;
			var toRowItem = dataGrid.SelectedItem;
			PreviousDataValueCopyingEventArgs filterEventArg = new PreviousDataValueCopyingEventArgs(fromColumn, toRowItem, previousRowItem);

			// Subscribers may copy the value themselves and set Handled, or redirect focus through
			// LostFocusColumn.
			if (dataGrid.PreviousDataValueCopying != null)
			{
				dataGrid.PreviousDataValueCopying(dataGrid, filterEventArg);
			}

			if (!filterEventArg.Handled)
			{
				// Handled becomes true when the default copy reports failure, which suppresses the
				// focus move below unless a handler chose another column.
				filterEventArg.Handled = !DataGridColumnHelper.CopyPreviousData(fromColumn, toRowItem);
			}

			//only set focus is data copied
			if (!filterEventArg.Handled || filterEventArg.LostFocusColumn != fromColumn)
			{
				// A focus column that is unset or not part of this grid falls back to the column
				// that was copied into.
				if (filterEventArg.LostFocusColumn == null || !dataGrid.Columns.Contains(filterEventArg.LostFocusColumn))
				{
					filterEventArg.LostFocusColumn = fromColumn;
				}

				DataGridCell cell = dataGrid.TryFindCellInternal(toRowItem, filterEventArg.LostFocusColumn);
				if (cell != null)
				{
					SetFocusOnCell(cell);
					// The Tab keydown is raised through ComponentDispatcher so WPF's own keyboard
					// handling moves to the next cell, as if the user had pressed Tab. The focus
					// must be set first so the key lands in this cell.
					SimulateTab();
				}
			}
		}

		private static void SetFocusOnCell(DataGridCell cell)
		{
			// While editing, the editing element must hold focus or the simulated Tab would be
			// handled by the cell rather than the editor.
			if (cell.IsEditing)
			{
				cell.EditingElement.Focus();
			}
			else
			{
				cell.Focus();
			}
		}

		private static void SimulateTab()
		{
			MSG msg = new MSG();
			msg.message = 256; //WM_KEYDOWN
			msg.wParam = new IntPtr(KeyInterop.VirtualKeyFromKey(Key.Tab));

			//Send keyboard events to wpf dispatcher
			ComponentDispatcher.RaiseThreadMessage(ref msg);
		}

		public DelegateCommand OpenSettingCommand
		{
			get
			{
				return _openSettingCommand;
			}
		}

		/// <summary>
		/// Occurs when settings form generates the UI for a <see cref="System.Windows.Controls.GroupItem"/> that is bound to a <see cref="System.Windows.Data.CollectionViewGroup"/>.
		/// <para>This event does not occur if the <see cref="ExtendedDataGrid"/> UI is not based on the <see cref="System.Windows.Data.CollectionViewGroup"/> class.</para>
		/// </summary>
		public event EventHandler<SettingFormGeneratingGroupDescriptionEventArgs> SettingsFormGeneratingGroupDescription;

		internal void OnSettingsFormGeneratingGroupDescription(object sender, SettingFormGeneratingGroupDescriptionEventArgs eventArgs)
		{
			if (SettingsFormGeneratingGroupDescription != null)
			{
				SettingsFormGeneratingGroupDescription(sender, eventArgs);
			}
		}


		internal bool IsDataGridReloadingToApplyNewSettingsColumnFormat
		{
			get
			{
				return _isDataGridReloadingToApplyNewSettingsColumnFormat;
			}
			set
			{
				_isDataGridReloadingToApplyNewSettingsColumnFormat = value;
			}
		}

		/// <summary>
		/// Occurs before applying the SettingForm.
		/// </summary>
		public event EventHandler<SettingsFormBeforeApplyEventArgs> SettingsFormBeforeApply;

		/// <summary>
		/// Occurs after applying the SettingForm.
		/// </summary>
		public event EventHandler<SettingsFormAfterApplyEventArgs> SettingsFormAfterApply;

		/// <summary>
		/// Occurs when the SettingForm is closed.
		/// <para>It can be used to refresh the ExtendedDataGrid visual content after a temporarily change that may have been made in one of the preceding events and no longer needed.</para>
		/// <para>In this case, the best condition to test in order to set all the ExtendedDataGrid visual item into its originally displayed state is to use the <see cref="SettingsFormClosedEventArgs.SettingsFormAppliedChanges"/> property value.</para>
		/// </summary>
		public event EventHandler<SettingsFormClosedEventArgs> SettingsFormClosed;

		/// <summary>
		/// Occurs immediately after the <see cref="ExtendedDataGridSettingsColumnForm"/> is created and before the first <see cref="System.Windows.Controls.TreeViewItem"/> is created. Handle this event to customize the initial configuration of the SettingForm.
		/// </summary>
		public event EventHandler<SettingsInitializationEventArgs> SettingsFormLoad;

		private void form_InitSettings(object sender, SettingsInitializationEventArgs e)
		{
			if (SettingsFormLoad != null)
			{
				SettingsFormLoad(this, e);
			}
		}

		private void form_BeforApplySettings(object sender, SettingsFormBeforeApplyEventArgs e)
		{
			if (SettingsFormBeforeApply != null)
			{
				SettingsFormBeforeApply(this, e);
			}
		}

		private void form_AfterApplySettings(object sender, SettingsFormAfterApplyEventArgs e)
		{
			if (SettingsFormAfterApply != null)
			{
				SettingsFormAfterApply(this, e);
			}
		}

		private void form_Closed(object sender, EventArgs e)
		{
			ExtendedDataGridSettingsColumnForm form = (ExtendedDataGridSettingsColumnForm)sender;
			// Only Closed is detached here; the apply and init handlers stay attached to the form
			// instance.
			form.Closed -= form_Closed;

			if (SettingsFormClosed != null)
			{
				SettingsFormClosed(this, new SettingsFormClosedEventArgs());
			}
		}

		internal ExtendedDataGridSettingsColumnForm SettingForm
		{
			get { return _SettingForm; }
			private set { _SettingForm = value; }
		}

		/// <summary>
		/// Open the settings Form
		/// </summary>
		/// <param name="parameter"></param>
		private void OpenSettingCommand_Executed(object parameter)
		{
			try
			{
				if (UpdateSourceFromFocusedElement(Items))
				{
					// Captured before editing is ended, since EndEdit and CancelEdit below clear
					// the adding state. The finally block needs the original value to recreate the
					// new-item row.
					bool askToRemoveCurrent = IsAddingNewItem;
					if (OKToChangeCurrent() || IsSelectionLocked)
					{
						/* Stop Editing */
						if (IsAddingNewItem || IsEditingRowItem)
						{
							IViewBaseInternal currentItem = Items.CurrentItem as IViewBaseInternal;
							if (currentItem != null)
							{
								currentItem.EndEdit();
							}
						}

						IEditableObject editInterface = SelectedItem as IEditableObject;
						IUpdatableObject updatableObject = SelectedItem as IUpdatableObject;
						bool isAdding = IsAddingNewItem || (updatableObject != null && updatableObject.IsAdding);
						// A new row that was never modified is cancelled rather than kept, so an
						// empty added item does not survive opening the form.
						if (editInterface != null && !editInterface.IsModifying && isAdding)
						{
							editInterface.CancelEdit();
						}

						// The form opens only if no row is still in edit or add mode after the
						// attempts above; otherwise the command does nothing.
						if (!IsEditingRowItem && !IsAddingNewItem)
						{
							ExtendedDataGridSettingsColumnForm settingsForm = new ExtendedDataGridSettingsColumnForm(this);
							settingsForm.Closed += new EventHandler(form_Closed);
							settingsForm.BeforeApplySettings += new EventHandler<SettingsFormBeforeApplyEventArgs>(form_BeforApplySettings);
							settingsForm.AfterApplySettings += new EventHandler<SettingsFormAfterApplyEventArgs>(form_AfterApplySettings);
							settingsForm.InitSettings += new EventHandler<SettingsInitializationEventArgs>(form_InitSettings);
							// SettingForm is non-null only while the modal dialog is showing. The
							// finally block clears it even if the dialog throws.
							SettingForm = settingsForm;
							try
							{
								UIManager.ShowDialog(settingsForm);
							}
							finally
							{
								SettingForm = null;
								//recreate add row at the last because add new event
								if (askToRemoveCurrent)
								{
									// The add row is recreated last so its add-new event fires
									// after the form has closed.
									AddNewItem();
								}
							}
						}
					}
				}
			}
			catch (NotCriticalException)
			{
				throw;
			}
		}


		/// <summary>
		/// Bool method which gets the value of the <see cref="IsMultipleSelectedRowProperty"/> property.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> from which the property value is read.</param>
		/// <returns>The value of the <see cref="IsMultipleSelectedRowProperty"/> property.</returns>
		///<exception cref="ArgumentNullException">The obj parameter is null.</exception>
		public static bool GetIsMultipleSelectedRow(DependencyObject obj)
		{
			// A null obj throws, unlike GetIsSelectedItemOfDataGrid, which returns false.
			return (bool)obj.GetValue(IsMultipleSelectedRowProperty);
		}

		/// <summary>
		/// Defines a method which sets the Value of the <see cref="IsMultipleSelectedRowProperty"/> dependency property.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> on which to set the attached property.</param>
		/// <param name="value">The value of the attached property.</param>
		///<exception cref="ArgumentNullException">The obj parameter is null.</exception>
		public static void SetIsMultipleSelectedRow(DependencyObject obj, bool value)
		{
			obj.SetValue(IsMultipleSelectedRowProperty, value);
		}



		private static object IsMultipleSelectedRow_PropertyCoerce(DependencyObject sender, object value)
		{
			DataGridRow row = (DataGridRow)sender;
			ExtendedDataGrid dataGrid = row.DataGridOwner as ExtendedDataGrid;

			bool newValue = (bool)value;
			if (newValue && dataGrid.CurrentCellContainerFromBase != null)
			{
				// Turning on multi-selection for the row being edited first commits the cell, then
				// the row. If either commit fails, the value is coerced back to false and the row
				// stays out of the selection.
				if (dataGrid.CurrentCellContainerFromBase.RowDataItem.Equals(row.Item) && dataGrid.CurrentCellContainerFromBase.IsEditing)
				{
					if (!dataGrid.CommitEdit(DataGridEditingUnit.Cell, true) || !dataGrid.CommitEdit(DataGridEditingUnit.Row, true))
					{
						return !newValue;
					}
				}
			}
			return value;
		}

		private static void IsMultipleSelectedRow_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
		}

		#region IsSelectedItemOfDataGrid dependency property implementation.

		/// <summary>
		/// Bool method which gets the value of the <see cref="IsSelectedItemOfDataGridProperty"/> property.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> from which the property value is read.</param>
		/// <returns>The value of the property; false if obj is null.</returns>
		public static bool GetIsSelectedItemOfDataGrid(DependencyObject obj)
		{
			// A null obj reads as false and is ignored on set.
			if (obj != null)
			{
				return (bool)obj.GetValue(IsSelectedItemOfDataGridProperty);
			}
			return false;
		}

		/// <summary>
		/// Defines a method which sets the Value of the <see cref="IsSelectedItemOfDataGridProperty"/> dependency property.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> on which to set the attached property.</param>
		/// <param name="value">The value of the attached property.</param>
		public static void SetIsSelectedItemOfDataGrid(DependencyObject obj, bool value)
		{
			if (obj != null)
			{
				obj.SetValue(IsSelectedItemOfDataGridProperty, value);
			}
		}

		/// <summary>
		/// Gets or Sets a value that indicates whether to add a background when control is readonly.
		/// </summary>
		public bool IsBackgroundModifiedOnReadOnly
		{
			get { return (bool)GetValue(IsBackgroundModifiedOnReadOnlyProperty); }
			set { SetValue(IsBackgroundModifiedOnReadOnlyProperty, value); }
		}

		public static bool GetIsDataGridRowDetailKeyboardFocusWithin(DependencyObject obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}

			return (bool)obj.GetValue(IsDataGridRowDetailKeyboardFocusWithinProperty);
		}

		public static void SetIsDataGridRowDetailKeyboardFocusWithin(DependencyObject obj, bool value)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}

			obj.SetValue(IsDataGridRowDetailKeyboardFocusWithinProperty, value);
		}
		#endregion

		/// <summary>
		/// Invoked when the <see cref="ExtendedDataGrid"/> is displayed for the first time.
		/// </summary>
		private void ExtendedDataGrid_Loaded(object sender, RoutedEventArgs e)
		{
			ExtendedDataGrid grid = (ExtendedDataGrid)sender;

			// The one-time setup runs on the first Loaded only. Later loads, after the grid is
			// re-parented or re-shown, only reapply pending selections and re-attach scroll
			// synchronization.
			if (_isFirstTimeLoaded)
			{
				InitializeSynchronisation();

				DeferLoadingDefaultItems();

				ApplySortDescription(Items.SortDescriptions);

				if (DebugMode)
				{
					if (_debugIsSelectedColumn == null)
					{
						Columns.Add(DebugIsSelectedColumn);
					}
				}

				foreach (DataGridColumn column in Columns)
				{
					ExtendedDataGridUtils.ApplyStyleIsCellReadOnly(column);
				}

				// With column resizing off and an empty bound source, relative-width checkbox
				// columns would be measured wrongly. The flag requests a resize once rows exist.
				if (!CanUserResizeColumns && ItemsSource != null && Items.Count == 0)
				{
					//1 ligne pour colonnes avec cases à cocher en largeurs relatives (sinon largeur fausse)
					_needResizeColumns = true;
				}

				//IsReadOnly = false if IsGroupedTypingEnabled = true
				CoerceValue(DataGrid.IsReadOnlyProperty);

				_isFirstTimeLoaded = false;
			}
			else
			{
				DeferLoadingDefaultItems();
				//Bug lors de Loaded de l'extended datagrid: dans le cas ou cela n'est pas la premiere fois, il se peut qu'une synchro n'est pas fonctionnee si le scrollviewer est caché
				InitializeScrollSynchronization(MasterDataGridObject, this);
			}

			RefreshCheckBoxSelectedAll();

			// Grids nested in row details do not scroll to their selection, so the parent grid's
			// scroll position is not disturbed.
			if (IsRowDetailTemplate(grid) == false)
			{
				ScrollIntoSelectedItem();
			}

			// With both virtualizations off, scrolling switches to pixel units instead of item
			// units.
			if (EnableRowVirtualization == false && EnableColumnVirtualization == false && InternalScrollViewer != null && InternalScrollViewer.CanContentScroll)
			{
				InternalScrollViewer.CanContentScroll = false;
			}
		}

		private void ExtendedDataGrid_Unloaded(object sender, RoutedEventArgs e)
		{
			DisableScrollSynchronization(MasterDataGridObject, this);
		}

		internal void SelectOrDeferSelectFirstIfInConsultingMode()
		{
			// With no source or no items yet, selecting the first element is deferred until items
			// arrive.
			if (ItemsSource == null || (ItemsSource != null && Items.Count == 0))
			{
				_needSelectFirstElementIfInConsultingMode = true;
			}
			else
			{
				SelectFirstElementIfInConsultingMode();
			}
		}

		private void SelectFirstElementIfInConsultingMode()
		{
			IUpdatableObject updatableObject = Items.CurrentItem as IUpdatableObject;
			// The current item is kept when it is a new item still being added and not yet
			// modified, so the add row is not left.
			bool isAddingSomething = updatableObject != null && updatableObject.IsAdding && !((IEditableObject)updatableObject).IsModifying;
			if (!isAddingSomething)
			{
				Items.MoveCurrentToFirst();
			}
		}

		/// <summary>
		/// Walks up templated parents, hopping from cells, selection checkboxes and rows to their
		/// owning grid. The result is true if any ancestor at any nesting depth is a row details
		/// presenter.
		/// </summary>
		private bool IsRowDetailTemplate(
			FrameworkElement component)
		{
			if (component != null)
			{
				FrameworkElement parent = component.TemplatedParent as FrameworkElement;
				while (parent != null)
				{
					if (parent is DataGridDetailsPresenter)
					{
						return true;
					}
					else
					{
						DataGridCell cell = parent as DataGridCell;
						if (cell != null)
						{
							parent = cell.DataGridOwner;
						}
						else
						{
							ExtendedDataGridIsSelectedCheckBoxBase checkBox = parent as ExtendedDataGridIsSelectedCheckBoxBase;
							if (checkBox != null)
							{
								parent = checkBox.DataGridOwner;
							}
							else
							{
								DataGridRow row = parent as DataGridRow;
								if (row != null)
								{
									parent = row.DataGridOwner;
								}
								else
								{
									parent = parent.TemplatedParent as FrameworkElement;
								}
							}
						}
					}
				}
			}
			return false;
		}

		private void DeferLoadingDefaultItems()
		{
			// Runs only once the grid is loaded and a pending list exists. The list is nulled in
			// finally, so it is processed at most once even if an item throws.
			if (IsLoaded && _needNotifyIsSelectedList != null)
			{
				_isLoadingItem = true;
				try
				{
					// If an Extended-mode selection update is already open, it is reused rather
					// than nested, and it is left for its opener to end.
					bool finishInUpdateSelectedItems = IsUpdatingSelectedItems && SelectionMode == DataGridSelectionMode.Extended;
					if (!finishInUpdateSelectedItems)
					{
						BeginUpdateSelectedItems();
					}
					try
					{
						AbortSynchronizeCurrentCellDispather();
						bool useDefaultSelection = SelectionMode == DataGridSelectionMode.Extended &&
						 !_needNotifyIsSelectedList.Contains(SelectedItem as ISelectableObject);
						for (int i = 0; i < _needNotifyIsSelectedList.Count; i++)
						{
							ISelectableObject item = _needNotifyIsSelectedList[i];
							// Pending items no longer present in the items are skipped.
							if (!ItemsFast.Contains(item))
							{
								continue;
							}
							// In Extended mode, when the current selection is not among the
							// pending items, the first present pending item replaces it. Every
							// later item goes through LoadingDefaultItems.
							if (useDefaultSelection && !item.Equals(SelectedItem))
							{
								AbortSelectedItemAsyncOperation();
								ISelectableObject selectableObject = SelectedItem as ISelectableObject;
								if (selectableObject != null)
								{
									selectableObject.IsSelected = false;
								}
								useDefaultSelection = false;
								if (SelectedItems.Contains(SelectedItem))
								{
									SelectedItems.Remove(SelectedItem);
								}
								SelectedItems.Add(item);
								selectableObject = item;
								if (selectableObject != null)
								{
									selectableObject.IsSelected = true;
								}
								RealSelectedItemsAdd(item, true);
							}
							else
							{
								// The second argument marks the last pending item, so work can be
								// finished once at the end.
								LoadingDefaultItems(item, i == (_needNotifyIsSelectedList.Count - 1));
							}
						}
					}
					finally
					{
						_needNotifyIsSelectedList = null;
						if (!finishInUpdateSelectedItems)
						{
							EndUpdateSelectedItems();
						}
					}
				}
				finally
				{
					_isLoadingItem = false;
				}
			}
		}

		private void AbortSynchronizeCurrentCellDispather()
		{
			if (_synchronizeCurrenCellDispather != null)
			{
				_synchronizeCurrenCellDispather.Abort();
				_synchronizeCurrenCellDispather = null;
			}
		}

		private void GroupDescriptions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// The group count is updated on every change. Only a Reset also drops the mass group
			// action and the stored per-group states.
			GroupDescriptionsCount = Items.GroupDescriptions.Count;
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Reset:
					_massGroupAction = null;
					_specificStatesOfGroups.Clear();
					break;
			}
		}

		protected override void OnLoadingRowDetails(DataGridRowDetailsEventArgs e)
		{
			base.OnLoadingRowDetails(e);
			if (e.DetailsElement != null)
			{
				// The details element always shows the row's item, even if template inheritance
				// left another context.
				if (e.DetailsElement.DataContext != e.Row.Item)
				{
					e.DetailsElement.DataContext = e.Row.Item;
				}
				_rowDetailsLoaded.Add(e.DetailsElement);
				// Details inherit write rights only when this grid is editable; otherwise they are
				// read-only.
				FunctionManager.SetOverrideRightType(e.DetailsElement, IsReadOnly ? RightType.ReadOnly : RightType.Update);

				ExtendedDataGrid dataGridDetailsElement = e.DetailsElement as ExtendedDataGrid;
				if (dataGridDetailsElement != null && IsDataGridInRowDetailAndParentShareCommonBehavior)
				{
					dataGridDetailsElement.IsDataGridInRowDetailAndParentShareCommonBehavior = true;
					// A nested grid that shares behaviour starts with no selection and passes
					// mouse-wheel scrolling to the parent grid.
					dataGridDetailsElement.SelectedIndex = -1;
					dataGridDetailsElement.NavigateOnMouseWheel = false;
					dataGridDetailsElement.IsKeyboardFocusWithinChanged += DataGridDetailsElement_IsKeyboardFocusWithinChanged;
					dataGridDetailsElement.SelectionChanged += DataGridDetail_SelectionChanged;

					if (dataGridDetailsElement.InternalScrollViewer != null)
					{
						dataGridDetailsElement.InternalScrollViewer.SetValue(ExtendedScrollViewer.HandlesMouseWheelProperty, false);
					}
				}
			}
		}

		private void DataGridDetail_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var grid = (ExtendedDataGrid)sender;
			var detailsPresenter = (DataGridDetailsPresenter)grid.TemplatedParent;
			// The parent row is flagged while the detail grid has a selection.
			SetIsDataGridRowDetailKeyboardFocusWithin(detailsPresenter.DataGridRowOwner, grid.SelectedItem != null);
		}

		protected override void OnUnloadingRowDetails(DataGridRowDetailsEventArgs e)
		{
			// The context is cleared before the base call so the detached element no longer holds
			// the row item.
			e.DetailsElement.DataContext = null;
			_rowDetailsLoaded.Remove(e.DetailsElement);
			e.DetailsElement.IsKeyboardFocusWithinChanged -= DataGridDetailsElement_IsKeyboardFocusWithinChanged;
			base.OnUnloadingRowDetails(e);
		}

		private void DataGridDetailsElement_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// On focus loss the inner selection is cleared if the parent row is not selected. It
			// is also cleared when focus moved to the parent row itself, such as after a tab or a
			// click in the parent grid.
			if ((bool)e.NewValue == false)
			{
				ExtendedDataGrid grid = (ExtendedDataGrid)sender;
				if (grid != null)
				{
					DataGridDetailsPresenter detailsPresenter = (DataGridDetailsPresenter)grid.TemplatedParent;
					if (detailsPresenter.DataGridRowOwner.IsSelected == false)
					{
						//Réinitialisation de la selection qui est visuellement bioclée.
						grid.SelectedItem = null;
					}
					else
					{
						//Si le parent à le focus clavier, on vire la sélection interne (cas tab du grid, after click dans grid parent , ...)
						if (detailsPresenter.DataGridRowOwner.IsKeyboardFocusWithin)
						{
							grid.SelectedItem = null;
						}
					}
				}
			}
			FrameworkElement element = (FrameworkElement)sender;
			DataGridDetailsPresenter presenter = (DataGridDetailsPresenter)element.TemplatedParent;
			// The row flag follows focus only while the outer grid still has keyboard focus, so
			// focus leaving the whole grid keeps the last state.
			if (presenter.DataGridRowOwner.DataGridOwner.IsKeyboardFocusWithin)
			{
				SetIsDataGridRowDetailKeyboardFocusWithin(presenter.DataGridRowOwner, (bool)e.NewValue);
			}
		}
    }
}
