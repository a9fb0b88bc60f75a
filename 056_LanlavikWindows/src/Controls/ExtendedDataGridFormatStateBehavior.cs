/*
 * Captures and restores the layout of an ExtendedDataGrid: its grouping, and for each named column
 * its visibility, position, width, sort and, where allowed, its active filter.
 * GetFormatStateOverride builds an ExtendedDataGridFormatState from the live grid.
 * SetFormatStateOverride passes a saved state to ExtendedDataGridFormatStateApplier, and
 * AfterSetFormatState then refreshes rows, over-columns and information rows.
 * ApplyColumnDisplayIndexes maps saved column orders onto the current columns by name, so that
 * saved columns which no longer exist do not leave gaps.
 */
namespace Lanlavik.Windows.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;

    using Lanlavik.Data.FormatState;
    using Lanlavik.Windows.Rights;

    using Microsoft.Windows.Controls;

    using ComponentModel = System.ComponentModel;

    public class ExtendedDataGridFormatStateBehavior : TabbedControlFormatStateBehavior
    {
        /// <summary>
        /// Attaching this behavior makes the grid's column settings visible; the cast throws if the
        /// element is not an ExtendedDataGrid.
        /// </summary>
        protected override void OnElementAttached(FrameworkElement frameworkElement)
        {
            base.OnElementAttached(frameworkElement);

            ExtendedDataGrid dataGrid = (ExtendedDataGrid)frameworkElement;
            dataGrid.ColumnsSettingsVisibility = Visibility.Visible;
        }

        /// <summary>
        /// All applying is done by ExtendedDataGridFormatStateApplier; both casts throw if the grid
        /// or the state is of another type.
        /// </summary>
        protected override void SetFormatStateOverride(DependencyObject obj, FormatStateElementBase format)
        {
            ExtendedDataGridFormatStateApplier applier =
                new ExtendedDataGridFormatStateApplier((ExtendedDataGrid)obj, (ExtendedDataGridFormatState)format);
            applier.ApplyFormat();
        }

        /// <summary>
        /// Runs after the state has been applied, so that rows, over-columns and information rows
        /// are rebuilt against the restored columns.
        /// </summary>
        public override void AfterSetFormatState(DependencyObject obj, FormatStateElementBase format)
        {
            base.AfterSetFormatState(obj, format);

            ExtendedDataGrid dataGrid = (ExtendedDataGrid)obj;
            dataGrid.InvalidateRows();

            ExtendedDataGridUtils.RefreshOverColumns(dataGrid);
            ExtendedDataGridUtils.RefreshInformationRows(dataGrid);
        }

        protected override FormatStateElementBase GetFormatStateOverride(DependencyObject obj)
        {
            ExtendedDataGridFormatState formatControl = new ExtendedDataGridFormatState();
            ExtendedDataGrid dataGrid = (ExtendedDataGrid)obj;
            // While any column has a negative DisplayIndex, no state is captured and null is
            // returned instead.
            if (dataGrid.Columns.Any(c => c.DisplayIndex < 0))
            {
                return null;
            }

            formatControl.Name = dataGrid.Name;
            if (dataGrid.Items.GroupDescriptions.Count > 0)
            {
                ObservableCollection<ComponentModel.GroupDescription> observableCollection =
                    new ObservableCollection<ComponentModel.GroupDescription>();

                foreach (var groupDescription in dataGrid.Items.GroupDescriptions)
                {
                    observableCollection.Add(groupDescription);
                }

                // Only the property name of each group description is kept, and each one is cast
                // to PropertyGroupDescription to read it.
                formatControl.GroupDescriptions =
                    observableCollection
                        .Select(g => ((PropertyGroupDescription)g).PropertyName)
                        .ToList();
            }

            foreach (DataGridColumn column in dataGrid.Columns)
            {
                IExtendedDataGridColumn extendedColumn = column as IExtendedDataGridColumn;
                // Columns with an empty Name are not saved, because ApplyColumnDisplayIndexes
                // matches saved states to columns by name.
                if (extendedColumn.Name.Length > 0)
                {
                    ExtendedDataGridColumnFormatState columnFormat = new ExtendedDataGridColumnFormatState();
                    columnFormat.Name = extendedColumn.Name;
                    columnFormat.IsVisible = FunctionManager.GetOverrideVisibility(column) == Visibility.Visible;
                    columnFormat.Order = column.DisplayIndex;
                    // Auto and Star widths are saved as 0, while a fixed width keeps its displayed
                    // pixel value; for example, a 120-pixel column saves 120 and a 1* column saves
                    // 0.
                    if (((DataGridLength)column.Width).UnitType == DataGridLengthUnitType.Auto
                        || ((DataGridLength)column.Width).UnitType == DataGridLengthUnitType.Star)
                    {
                        columnFormat.Width = 0;
                    }
                    else
                    {
                        columnFormat.Width = column.Width.DisplayValue;
                    }
                    // Sort and filter settings are only recorded for columns that
                    // ExtendedDataGridUtils.IsColumnVisibleByRights accepts; other columns keep
                    // just their name, visibility, order and width.
                    if (ExtendedDataGridUtils.IsColumnVisibleByRights(column))
                    {
                        if (column.CanUserSort)
                        {
                            columnFormat.SortDirection = column.SortDirection;
                            // SortOrder is the position of the matching SortDescription among the
                            // grid's sort descriptions, so with sorts on Date then Amount, the
                            // Amount column gets 1.
                            if (dataGrid.Items.SortDescriptions.Count > 0 && column.SortDirection != null)
                            {
                                // Matching is by SortMemberPath; if no description matches,
                                // List.Find yields a default SortDescription.
                                ComponentModel.SortDescription sort =
                                    dataGrid.Items.SortDescriptions.ToList().Find(
                                        Item => Item.PropertyName == column.SortMemberPath);
                                columnFormat.SortOrder = dataGrid.Items.SortDescriptions.IndexOf(sort);
                            }
                        }
                        else
                        {
                            columnFormat.SortDirection = null;
                        }

                        // A filter is saved only when the grid allows it and the column has an
                        // active ColumnParam with a FilterParam.
                        if (dataGrid.CanSaveColumnParamFormatState)
                        {
                            IExtendedDataGridColumnWithParam columnWithParam =
                                column as IExtendedDataGridColumnWithParam;
                            if (columnWithParam != null)
                            {
                                if (columnWithParam.ColumnParam != null)
                                {
                                    if (columnWithParam.ColumnParam.IsActive
                                        && columnWithParam.ColumnParam.FilterParam != null)
                                    {
                                        if (columnWithParam.ColumnParam.FilterParam is ListFilterParam)
                                        {
                                            columnFormat.ColumnFilterState =
                                                new ExtendedDataGridColumnListFilterState();
                                            // With an empty DataList, the list state is created
                                            // but FilterElements stays unset.
                                            if (columnWithParam.ColumnParam.FilterParam.DataList.Any())
                                            {
                                                ((ExtendedDataGridColumnListFilterState)
                                                 columnFormat.ColumnFilterState).FilterElements =
                                                        new Dictionary<object, bool>();

                                                // Each entry maps an element's VisualValue to
                                                // whether it is selected; Dictionary.Add throws if
                                                // two elements have the same VisualValue.
                                                foreach (var filterParamElement in columnWithParam.ColumnParam.FilterParam.DataList)
                                                {
                                                    ((ExtendedDataGridColumnListFilterState)
                                                     columnFormat.ColumnFilterState).FilterElements.Add(
                                                         filterParamElement.VisualValue,
                                                         filterParamElement.IsSelected);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The three calls test the filter against int, Double
                                            // and DateTime value filters in turn; only a call
                                            // whose type matches sets ColumnFilterState.
                                            InitValueFilterFormatState<int>(
                                                columnFormat,
                                                columnWithParam.ColumnParam.FilterParam);
                                            InitValueFilterFormatState<Double>(
                                                columnFormat,
                                                columnWithParam.ColumnParam.FilterParam);
                                            InitValueFilterFormatState<DateTime>(
                                                columnFormat,
                                                columnWithParam.ColumnParam.FilterParam);
                                        }

                                        // One of the branches above may have created
                                        // ColumnFilterState; a value filter of another type leaves
                                        // it unset here, and no filter is saved for it.
                                        if (columnFormat.ColumnFilterState != null)
                                        {
                                            columnFormat.ColumnFilterState.ColumnFilterElement =
                                                columnWithParam.ColumnParam.FilterParam.FilterElement;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    formatControl.ColumnFormatStates.Add(columnFormat);
                }
            }

            return formatControl;
        }

        /// <summary>
        /// Only when filterParam is a SingleValueFilterParam of T does this replace the column's
        /// filter state with a value state holding Low, High and the Operator cast to int;
        /// otherwise nothing changes.
        /// </summary>
        private static void InitValueFilterFormatState<T>(ExtendedDataGridColumnFormatState formatState, FilterParamBase filterParam)
            where T : struct,
                      System.IComparable
        {
            if (filterParam is SingleValueFilterParam<T>)
            {
                var valueFilterParam = (SingleValueFilterParam<T>)filterParam;
                formatState.ColumnFilterState = new ExtendedDataGridColumnValueFilterState<T>();
                ((ExtendedDataGridColumnValueFilterState<T>)formatState.ColumnFilterState).SetValueFormatState(
                    valueFilterParam.Low, valueFilterParam.High, (int)valueFilterParam.Operator);
            }
        }

        /// <summary>
        /// Sets each column's DisplayIndex from the saved orders, skipping saved states for columns
        /// that no longer exist.
        /// </summary>
        internal static void ApplyColumnDisplayIndexes(
            ExtendedDataGrid dataGrid,
            ExtendedDataGridFormatState formatControl)
        {
            DataGridColumn column;
            int shiftIndex = 0;
            // States are processed in ascending Order, so shiftIndex at each step counts only the
            // missing columns that come before the current one.
            List<ExtendedDataGridColumnFormatState> columnFormatStates =
                formatControl.ColumnFormatStates.OrderBy(Item => Item.Order).ToList();
            for (int columnFormatIndex = 0; columnFormatIndex < columnFormatStates.Count; columnFormatIndex++)
            {
                ExtendedDataGridColumnFormatState columnFormatState = columnFormatStates[columnFormatIndex];
                bool isFound = false;
                for (int index = 0; index < dataGrid.Columns.Count && !isFound; index++)
                {
                    column = dataGrid.Columns[index];
                    IExtendedDataGridColumn extendedColumn = (IExtendedDataGridColumn)column;
                    if (!String.IsNullOrEmpty(extendedColumn.Name)
                        && extendedColumn.Name == columnFormatState.Name)
                    {
                        // Example: saved A at 0, B at 1 and C at 2, with B no longer in the grid:
                        // A goes to 0, B is not found so shiftIndex becomes 1, and C goes to 2 - 1
                        // = 1.
                        int displayIndex = columnFormatState.Order - shiftIndex;
                        // The index is clamped to the last column, since DataGrid rejects a
                        // DisplayIndex that is not below Columns.Count; with 3 columns, a saved
                        // order of 5 becomes 2.
                        if (displayIndex >= dataGrid.Columns.Count)
                        {
                            displayIndex = dataGrid.Columns.Count - 1;
                        }
                        column.DisplayIndex = displayIndex;
                        isFound = true;
                    }
                }

                if (!isFound)
                {
                    shiftIndex++;
                }
            }
        }

        /// <summary>
        /// Returns ExtendedDataGrid, the control type this behavior handles.
        /// </summary>
        protected override Type InternalGetType()
        {
            return typeof(ExtendedDataGrid);
        }
    }
}
