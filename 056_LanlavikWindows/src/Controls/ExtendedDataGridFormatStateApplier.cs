using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// Used to apply the <see cref="ExtendedDataGridFormatState"/> on the dataGrid.
	/// </summary>
	/// <remarks>
	/// This class is internal because we use the constructor set access
	/// on <see cref="ExtendedDataGridFormatState"/>
	/// </remarks>
	internal class ExtendedDataGridFormatStateApplier
	{
		#region Fields

		/// <summary>
		/// Set only after a sortable column actually receives a sort direction; it decides whether
		/// the first row gets selected when no previous selection could be kept.
		/// </summary>
		private bool _hasSortAppliedOnDataGrid = false;

		private readonly ExtendedListCollectionView _listCollectionView = null;
		private readonly ExtendedDataGrid _dataGrid = null;
		private readonly ExtendedDataGridFormatState _formatControl = null;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ExtendedDataGridFormatStateApplier"/> class.
		/// </summary>
		/// <param name="dataGrid">The extended data grid.</param>
		/// <param name="format">The format.</param>
		public ExtendedDataGridFormatStateApplier(ExtendedDataGrid dataGrid, ExtendedDataGridFormatState format)
		{
			Requires.NotNull(dataGrid, "dataGrid");
			Requires.NotNull(format, "format");

			this._dataGrid = dataGrid;
			this._hasSortAppliedOnDataGrid = false;

			// Null when the grid's original collection view is not an ExtendedListCollectionView;
			// comparer registration for sorts is then skipped and only plain sort descriptions
			// apply.
			this._listCollectionView = CollectionViewHelper.GetOriginalCollectionView(this._dataGrid.Items) as ExtendedListCollectionView;

			this._formatControl = format;
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// Applies the <see cref="ExtendedDataGridFormatState"/> on the DataGrid.
		/// </summary>
		internal void ApplyFormat()
		{
			//Good practice in order to guarantee that the index saved will fit whatever sorted state the user left the dataGrid.

			//Find the selected index on the dataGrid.
			int currentSelectedIndex = this.FindSelectedIndex();

			//commit or rollback on data before applying sort
			this.EndEditOnSourceList();

			// All clearing, grouping, sizing, sorting and filtering runs under one deferred
			// refresh, so the view re-sorts and regroups once at the end rather than after every
			// change.
			using (this._dataGrid.Items.DeferRefresh())
			{
				// Sorts and groups are only cleared when the user may sort or group; otherwise
				// whatever the grid declares stays in place and the saved state adds nothing on
				// top.
				this.ClearSortAndGroupDescriptions();
				this.ApplyGroupsIfExist();
				// Column formats run after the groups so that sort descriptions are added behind
				// the group descriptions inside the same deferred refresh.
				this.ApplyColumnFormats();
			}

			// The selected index was read before the view was re-sorted, so this restores the same
			// position, which may now hold a different row.
			if (currentSelectedIndex >= 0)
			{
				this._dataGrid.SelectedIndex = currentSelectedIndex;
			}
			else if (this._hasSortAppliedOnDataGrid)
			{
				//Select the first line on the dataGrid if in consulting mode.
				this._dataGrid.SelectOrDeferSelectFirstIfInConsultingMode();
			}

			// Display indexes are applied after the deferred refresh has closed, once the columns
			// reflect their restored visibility and width.
			ExtendedDataGridFormatStateBehavior.ApplyColumnDisplayIndexes(this._dataGrid, this._formatControl);
		}

		#endregion

		#region Private methods

		private void ApplyGroupsIfExist()
		{
			// A null GroupDescriptions list means no grouping was saved, and nothing is added.
			if (this._dataGrid.CanUserGroupColumns && this._formatControl.GroupDescriptions != null)
			{
				foreach (var groupDescription in this._formatControl.GroupDescriptions)
				{
					this.ApplyGroup(groupDescription);
				};
			}
		}
		
		private void ApplyGroup(string groupDescriptionString)
		{
			// Each saved group name is offered to the grid's handlers, which may replace the
			// description; a handler that sets it to null makes restoring throw.
			PropertyGroupDescription propertyGroupDescription = this.AskForOverridingGroupDescription(groupDescriptionString);
			string groupPropertyName = propertyGroupDescription.PropertyName;
			DataGridColumn propertySortColumn = ExtendedDataGridUtils.FindColumnFromGroupPropertyName(this._dataGrid, groupPropertyName);
			// A group whose property matches no column is still applied; a group on a column
			// hidden by access rights is dropped so hidden data cannot be grouped.
			if (propertySortColumn == null || ExtendedDataGridUtils.IsColumnVisibleByRights(propertySortColumn))
			{
				this._dataGrid.Items.GroupDescriptions.Add(propertyGroupDescription);
			}
		}

		private PropertyGroupDescription AskForOverridingGroupDescription(string groupDescription)
		{
			SettingFormGeneratingGroupDescriptionEventArgs e = new SettingFormGeneratingGroupDescriptionEventArgs(new PropertyGroupDescription(groupDescription));

			this._dataGrid.OnSettingsFormGeneratingGroupDescription(this._dataGrid, e);
			if (e.PropertyGroupDescription == null)
			{
				throw new NotSupportedException("The GroupDescription is not instantiated");
			}
			else
			{
				return e.PropertyGroupDescription;
			}
		}

		private void ApplyColumnFormats()
		{
			//Sorting Columns in SortOrder order.
			this._formatControl.ColumnFormatStates = this._formatControl.ColumnFormatStates.OrderBy(Item => Item.SortOrder).ToList();

			//Iterate through the dataGrid columns and apply their new format state.
			foreach (ExtendedDataGridColumnFormatState columnFormat in this._formatControl.ColumnFormatStates)
			{
				this.ApplyColumnFormat(columnFormat);
			};
		}
		
		/// <summary>
		/// Only the first grid column whose Name matches ordinally gets the format, and columns
		/// with an empty Name never match. A format with no matching column is ignored.
		/// </summary>
		private void ApplyColumnFormat(ExtendedDataGridColumnFormatState columnFormat)
		{
			//Iterate through the dataGrid columns and apply the column format if it has the same column name as the dataGrid column.
			for (int index = 0; index < this._dataGrid.Columns.Count; index++)
			{
				DataGridColumn dataGridColumn = this._dataGrid.Columns[index];

				// This assumes every grid column implements IExtendedDataGridColumn; a column that
				// does not would make the Name access fail.
				IExtendedDataGridColumn extendedDataGridColumn = dataGridColumn as IExtendedDataGridColumn;

				//Find the dataGrid on its name and apply its format state.
				if (extendedDataGridColumn.Name.Length > 0 &&
					string.Equals(extendedDataGridColumn.Name, columnFormat.Name, StringComparison.Ordinal))
				{
					//Set column Visibility
					var bindingExpression = BindingOperations.GetBindingExpressionBase(dataGridColumn, FunctionManager.OverrideVisibilityProperty);

					//if there is a visibility trigger with binding, we do not set the visibility
					if (bindingExpression == null)
					{
						// Visibility is only written when OverrideVisibility is not bound, so a
						// binding-driven visibility rule is not replaced by a fixed local value.
						FunctionManager.SetOverrideVisibility(dataGridColumn, columnFormat.IsVisible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed);
					}

					//Set Column Width
					if (columnFormat.Width > 0)
					{
						// A saved width of zero or less means no explicit width was stored, and
						// the column keeps its current width.
						dataGridColumn.Width = new DataGridLength(columnFormat.Width);
					}
					else
					{
						// An Auto width is assigned again instead of being left alone; the comment
						// below ties this to columns changing or disappearing.
						if (dataGridColumn.Width.IsAuto)
						{
							//WPFBUG: The columns changes or disappears when we give an "Auto" value to the Width properties.
							dataGridColumn.Width = DataGridLength.Auto;
						}
					}

					//Set Column Sort and Filter
					this.ApplySortsIfPossibleOnColumn(dataGridColumn, columnFormat);
					// The filter is restored after the sort and only on the matched column.
					this.ApplyFilterIfPossibleOnColumn(dataGridColumn, columnFormat);

					// Stops at the first match, so columns that share a name get no format after
					// the first.
					break;
				}
			};
		}

		/// <summary>
		/// Finds the selected index.
		/// </summary>
		private int FindSelectedIndex()
		{
			//The selected index is -1 by default if the dataGrid does not have its data initialized.
			int selectedIndex = -1;

			//Find if the dataGrid has its data initialized.
			var bindingExpressionBase = BindingOperations.GetBindingExpressionBase(this._dataGrid, ExtendedDataGrid.ItemsSourceProperty);
			// Without an ItemsSource binding the method returns -1, so no earlier selection is
			// restored.
			if (bindingExpressionBase != null)
			{
				// While the binding is not yet active the current index is not meaningful;
				// instead, once data binding has run, the first row is selected if there is one,
				// and -1 is returned.
				if (bindingExpressionBase.Status != BindingStatus.Active)
				{
					//Works around WPF Bug when having Lazy loading (BeginInvoke with DataBind priority)
					//DataBind is used instead of ApplicationIdle because we do not need to be idle to set this property
					this._dataGrid.Dispatcher.BeginInvoke(
						(Action<ExtendedDataGrid>)((dg) =>
						{
							if (dg.Items.Count > 0)
							{
								dg.SelectedIndex = 0;
							}
						}), System.Windows.Threading.DispatcherPriority.DataBind, this._dataGrid);
				}
				else
				{
					//Initialized binding, we can return the element's selected index.
					selectedIndex = this._dataGrid.SelectedIndex;
				}
			}

			// A negative result makes ApplyFormat leave the selection to the sort-based fallback.
			return selectedIndex;
		}

		/// <summary>
		/// Before applying sort
		/// </summary>
		private void EndEditOnSourceList()
		{
			// Pending edits and new rows are cancelled, not committed, because changing sort
			// descriptions while an item is being edited or added is refused by the collection
			// view.
			System.ComponentModel.IEditableCollectionView items = this._dataGrid.Items;
			//WPFBUG? Why do we receive a commitedit when whe have a cancel edit since I specified commitedit very early in my behavior?
			if (items.IsEditingItem) items.CancelEdit();
			else if (items.IsAddingNew) items.CancelNew();
		}

		/// <summary>
		/// Clears the sorted columns from dataGrid.
		/// </summary>
		private void ClearSortAndGroupDescriptions()
		{
			if (this._dataGrid.CanUserSortColumns)
				this._dataGrid.Items.SortDescriptions.Clear();
			if (this._dataGrid.CanUserGroupColumns)
				this._dataGrid.Items.GroupDescriptions.Clear();
		}

		/// <summary>
		/// Apply sort on columns if possible
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="columnFormat">The column format.</param>
		private void ApplySortsIfPossibleOnColumn(DataGridColumn column, ExtendedDataGridColumnFormatState columnFormat)
		{
			// Columns hidden by access rights keep their current sort direction, so a saved sort
			// cannot reveal their data through the row order.
			if (this._dataGrid.CanUserSortColumns && ExtendedDataGridUtils.IsColumnVisibleByRights(column))
			{
				if (column.CanUserSort)
				{
					// The direction is set on the column header even when no sort description can
					// be built from it.
					column.SortDirection = columnFormat.SortDirection;

					//ASAP could have a sort with direction and no propertyName bound
					if (column.SortDirection != null && !string.IsNullOrEmpty(column.SortMemberPath))
						ApplySortDescriptionOnItems(column, columnFormat);
					// Counted as sorted even when the direction is null or there is no sort member
					// path, so the first-row fallback can run without any actual sort.
					this._hasSortAppliedOnDataGrid = true;
				}
				else
					column.SortDirection = null;
			}
		}

		/// <summary>
		/// Applies sort description on items.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="columnFormat">The column format.</param>
		private void ApplySortDescriptionOnItems(DataGridColumn column, ExtendedDataGridColumnFormatState columnFormat)
		{
			// Every direction other than Ascending becomes Descending.
			SortDescription sortDescription = new SortDescription(column.SortMemberPath,
									 (columnFormat.SortDirection == System.ComponentModel.ListSortDirection.Ascending) ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending);
			this._dataGrid.Items.SortDescriptions.Add(sortDescription);
			if (this._listCollectionView != null)
			{
				this.ExtractComparerFromColumn(column, sortDescription);
			}
		}
		
		private void ExtractComparerFromColumn(DataGridColumn column, SortDescription sortDescription)
		{
			// Only columns that implement IComparerProvider supply a custom comparer; other
			// columns sort with the view's default comparison.
			IComparerProvider columnComparerProvider = column as Lanlavik.ComponentModel.IComparerProvider;
			if (columnComparerProvider != null)
			{
				AssociateSortDescriptionAndSortComparer(sortDescription, columnComparerProvider);
			}
		}

		private void AssociateSortDescriptionAndSortComparer(SortDescription sortDescription, IComparerProvider columnComparerProvider)
		{
			System.Collections.IComparer columnComparer = columnComparerProvider.SortComparer;
			//column comparer could be null if the ReadOnly or EditMode template is given by the user
			if (columnComparer != null)
			{
				// Registers the comparer for this sort description so the list view compares rows
				// with it instead of the default.
				this._listCollectionView.SortDescriptionsRegister(sortDescription, columnComparer);
			}
		}



		/// <summary>
		/// Applies the filter on the column if possible.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="columnFormat">The column format.</param>
		private void ApplyFilterIfPossibleOnColumn(DataGridColumn column, ExtendedDataGridColumnFormatState columnFormat)
		{
			// A filter is restored only when saving column parameters and user filtering are both
			// enabled and the column is visible by rights.
			if (this._dataGrid.CanSaveColumnParamFormatState && this._dataGrid.CanUserFilterColumns && ExtendedDataGridUtils.IsColumnVisibleByRights(column))
			{
				IExtendedDataGridColumnWithParam columnWithParam = column as IExtendedDataGridColumnWithParam;
				if (columnWithParam != null)
				{
					if (columnFormat.ColumnFilterState != null)
					{
						// The filter data list is built before the saved selections are matched
						// against it.
						columnWithParam.ColumnParam.InitFilterParamDataList();

						columnWithParam.ColumnParam.FilterParam.FilterElement = columnFormat.ColumnFilterState.ColumnFilterElement;

						ExtendedDataGridColumnListFilterState listFilter = columnFormat.ColumnFilterState as ExtendedDataGridColumnListFilterState;
						if (listFilter != null)
						{
							// Saved selections are matched by the visible text; entries missing
							// from the saved map keep their default state and saved keys that are
							// no longer listed are ignored. An empty list leaves the filter
							// inactive.
							if (listFilter.FilterElements != null && columnWithParam.ColumnParam.FilterParam.DataList.Any())
							{
								foreach (FilterParamElement filterElement in columnWithParam.ColumnParam.FilterParam.DataList)
								{
									if (listFilter.FilterElements.ContainsKey(filterElement.VisualValue))
									{
										filterElement.IsSelected = listFilter.FilterElements[filterElement.VisualValue];
									}
								}

								columnWithParam.ColumnParam.IsActive = true;
							}
						}
						else
						{
							// At most one of these casts succeeds, so a value filter of int,
							// double or DateTime is restored; any other value type is skipped.
							InitValueFilter<int>(columnWithParam.ColumnParam, columnFormat.ColumnFilterState);
							InitValueFilter<Double>(columnWithParam.ColumnParam, columnFormat.ColumnFilterState);					
							InitValueFilter<DateTime>(columnWithParam.ColumnParam, columnFormat.ColumnFilterState);
						}

						// Runs once the column's filter parameters are set, even when no parameter
						// ended up active.
						this._dataGrid.ApplyColumnParamFilter();
					}
				}
			}
		}

		/// <summary>
		/// The cast of FilterParam assumes its type matches T; a column whose filter parameter is
		/// of another type would make the cast throw.
		/// </summary>
		private static void InitValueFilter<T>(ExtendedDataGridColumnParam columnParam, ExtendedDataGridColumnFilterFormatState columnFilterState) where T : struct, IComparable
		{
			ExtendedDataGridColumnValueFilterState<T> filter = columnFilterState as ExtendedDataGridColumnValueFilterState<T>;
			if (filter != null)
			{
				((SingleValueFilterParam<T>)columnParam.FilterParam).SetFilterParamProperties(filter.Low, filter.High, (FilterOperator)filter.FilterOperator);
				columnParam.IsActive = true;
			}
		}

		#endregion
	}
}
