/*
 * Builds ColumnDatas descriptions of data grid columns and decides whether a drag-and-drop column
 * reorder may go ahead. GetColumnDatasForDraggedColumn describes the dragged item either as one
 * column or as a whole over column with its sub column descriptions. CheckIfColumnMoveIsPossible
 * then applies three rules in order and stops at the first failure: the reorder flag, the over
 * column rule (only when the grid has column groups) and the frozen rule (only when
 * FrozenColumnCount is above zero). The remaining methods fill the fields shown in the settings
 * form: sort and group flags, header text, the right flag and visibility.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Rights;
using System;
using System.Windows.Data;
using System.Windows.Threading;
using Action = System.Action;

namespace Lanlavik.Windows.Controls
{
    internal static class ColumnDatasHelper
    {
        /// <summary>
        /// Searches the top-level entries by exact ordinal name match, then the sub columns of each
        /// top-level entry, and returns the first match or null; deeper levels are not searched.
        /// </summary>
        internal static ColumnDatas GetCorrespondingColumn(SettingExtended settingExtended, DatagridSettingsColumnVisibility column)
        {
            ColumnDatas result = settingExtended.ColumnsVisibility.Find(c => string.Equals(c.Name, column.Name));
            if (result == null)
            {
                foreach (ColumnDatas columnDatas in settingExtended.ColumnsVisibility)
                {
                    if (columnDatas.SubColumns != null)
                    {
                        // Stops at the first group holding a match, so if a name appears twice the
                        // earlier group wins.
                        result = columnDatas.SubColumns.Find(c => string.Equals(c.Name, column.Name));
                        if (result != null)
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds one ColumnDatas for each name listed for the over column, trimming each name
        /// before the lookup. Names with no matching grid column are skipped, so the result can be
        /// shorter than the name list.
        /// </summary>
        internal static List<ColumnDatas> GetOverColumnSubColumnsDatas(ExtendedDataGridColumnGroup overColumn)
        {
            ExtendedDataGrid dataGrid = overColumn.DataGridOwner;

            List<ColumnDatas> result = new List<ColumnDatas>();
            List<string> columnsNames = OverColumnHelper.GetOverColumnColumnsNames(overColumn);
            foreach (string columnName in columnsNames)
            {
                Microsoft.Windows.Controls.DataGridColumn column = dataGrid.GetColumnByName(columnName.Trim());
                if (column != null)
                {
                    ColumnDatas columnData = ColumnDatasFactory.CreateColumnDatasBasedOnDataGridColumn(column);
                    result.Add(columnData);
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the column datas wich describe the column to move.
        /// If the column is inside an over column and if all sub columns have to be moved, the columns datas corresponding
        /// are a ColuminDatas that describe the whole over column with all its subcolumns.
        /// </summary>
        internal static ColumnDatas GetColumnDatasForDraggedColumn(ExtendedDataGrid dataGrid, Microsoft.Windows.Controls.DataGridColumn startDragNDropColumn,
            Microsoft.Windows.Controls.DataGridColumn leftColumn, Microsoft.Windows.Controls.DataGridColumn rightColumn)
        {
            ColumnDatas result = null;

            bool isOverColumnMoveRequired = false;
            // The cast requires the dragged column to implement IExtendedDataGridColumn; a null
            // group means the column is not inside an over column and is always moved alone.
            ExtendedDataGridColumnGroup overColumnOfStartColumn = dataGrid.ColumnGroups.FindOverColumn(((IExtendedDataGridColumn)startDragNDropColumn).Name);

            if (overColumnOfStartColumn != null)
                isOverColumnMoveRequired = OverColumnHelper.CheckIfOverColumnMoveIsRequiredForColumnMove(dataGrid, leftColumn, rightColumn, overColumnOfStartColumn);

            if (isOverColumnMoveRequired)
            {
                List<ColumnDatas> subColumnsDatas = GetOverColumnSubColumnsDatas(overColumnOfStartColumn);
                result = ColumnDatasFactory.CreateOverColumnDatasBasedOnExtendedDataGridColumnGroup(overColumnOfStartColumn,
                    0, subColumnsDatas);
            }
            else
                result = ColumnDatasFactory.CreateColumnDatasBasedOnDataGridColumn(startDragNDropColumn);

            return result;
        }

        /// <summary>
        /// Reduces the sub column frozen flags to one tri-state value: a null or empty list gives
        /// false, equal flags give their shared value, and any difference gives null. Example:
        /// [true, true] gives true, while [true, false, true] gives null.
        /// </summary>
        internal static bool? CheckIfOverColumnIsFrozenBasedOnSubColumnIsFrozenPropertyValues(List<ColumnDatas> subColumnsDatas)
        {
            bool? result = false;

            bool isFirstLoop = true;

            if (subColumnsDatas == null)
                return result;

            foreach (ColumnDatas columnDatas in subColumnsDatas)
            {
                // Once result is null, comparing it with any non-null flag is still "not equal",
                // so a mixed list stays null until the end.
                if (!isFirstLoop && result != columnDatas.IsFrozen)
                    result = null;
                else if (isFirstLoop)
                {
                    isFirstLoop = false;
                    result = columnDatas.IsFrozen;
                }
            }

            return result;
        }

        /// <summary>
        /// Check if a movment of column is possible.
        /// </summary>
        internal static bool CheckIfColumnMoveIsPossible(ExtendedDataGrid dataGrid, ColumnDatas draggingColumnDatas,
            ColumnDatas targetPreviousColumnDatas, ColumnDatas targetNextColumnDatas)
        {
            // A column that may not be reordered is rejected before any neighbour is looked at.
            if (!draggingColumnDatas.CanUserReorder)
                return false;

            if (dataGrid.ColumnGroups != null && dataGrid.ColumnGroups.Any())
            {
                if (!CheckIfMoveIsPossibleFollowingOverColumnsRules(dataGrid, draggingColumnDatas, targetPreviousColumnDatas, targetNextColumnDatas))
                    return false;
            }

            if (dataGrid.FrozenColumnCount > 0)
            {
                if (!CheckIfMoveIsPossibleFollowingFrozenColumnsRules(draggingColumnDatas, targetPreviousColumnDatas, targetNextColumnDatas))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// True only when both neighbours exist and belong to the same group. A drop at either end
        /// of the row (a null neighbour) or between two different groups counts as outside.
        /// </summary>
        internal static bool CheckIfTargetPositionIsInsideAnOverColumn(ExtendedDataGrid dataGrid, ColumnDatas targetPreviousColumnDatas,
            ColumnDatas targetNextColumnDatas)
        {
            bool result = false;

            if (targetPreviousColumnDatas != null && targetNextColumnDatas != null)
            {
                ExtendedDataGridColumnGroup overColumnOfTargetPreviousColumn = dataGrid.ColumnGroups.FindOverColumn(targetPreviousColumnDatas.Name);
                ExtendedDataGridColumnGroup overColumnOfTargetNextColumn = dataGrid.ColumnGroups.FindOverColumn(targetNextColumnDatas.Name);

                if (overColumnOfTargetPreviousColumn != null && overColumnOfTargetPreviousColumn == overColumnOfTargetNextColumn)
                    result = true;
            }

            return result;
        }

        /// <summary>
        /// Check if the drop is authorized.
        /// Rules: One column that doesn't belong to an over column can't be dropped between columns what
        /// are inside an over column.
        /// If the dragged column ColumnDatas describe the whole over column with all its subcolumns, the rule is valid.
        /// </summary>
        internal static bool CheckIfMoveIsPossibleFollowingOverColumnsRules(ExtendedDataGrid dataGrid, ColumnDatas draggingColumnDatas,
            ColumnDatas targetPreviousColumnDatas, ColumnDatas targetNextColumnDatas)
        {
            bool isTargetPositionInsideAnOverColumn = CheckIfTargetPositionIsInsideAnOverColumn(dataGrid, targetPreviousColumnDatas, targetNextColumnDatas);

            bool result = true;
            // A whole over column may not land inside a group. A single column that belongs to a
            // group passes this check wherever it goes; a column with no group fails only when
            // dropped inside a group.
            if (draggingColumnDatas.SubColumns != null) //ColumnDatas of an over column
                result = !isTargetPositionInsideAnOverColumn;
            else
            {                
                ExtendedDataGridColumnGroup overColumn = dataGrid.ColumnGroups.FindOverColumn(draggingColumnDatas.Name);
                if (overColumn == null)
                    result = !isTargetPositionInsideAnOverColumn;
            }

            return result;
        }

        /// <summary>
        /// Rule:
        /// - The frozen columns must be moved inside the zone containing frozen columns.
        /// - The unfrozen columns must be moved inside the zone containing unfrozen columns.
        /// </summary>
        internal static bool CheckIfMoveIsPossibleFollowingFrozenColumnsRules(ColumnDatas draggingColumnDatas, ColumnDatas targetPreviousColumnDatas, ColumnDatas targetNextColumnDatas)
        {
            // A group description whose IsFrozen is null holds both frozen and unfrozen sub
            // columns, so it can fit in neither zone.
            if (draggingColumnDatas.SubColumns != null && !draggingColumnDatas.IsFrozen.HasValue) // a mix of frozen and unfrozen columns inside an over column
                return false;

            // A frozen item needs a frozen left neighbour and an unfrozen item needs an unfrozen
            // right neighbour; a null neighbour at the row end is accepted. Example with frozen A,
            // B and unfrozen C: dropping A between B and C passes because B is frozen, while
            // dropping C between A and B fails because B is frozen.
            if (draggingColumnDatas.IsFrozen.Value)
            {
                if (targetPreviousColumnDatas != null && (!targetPreviousColumnDatas.IsFrozen.HasValue || !targetPreviousColumnDatas.IsFrozen.Value))
                    return false;
            }
            else
            {
                if (targetNextColumnDatas != null && (!targetNextColumnDatas.IsFrozen.HasValue || targetNextColumnDatas.IsFrozen.Value))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Row detail button columns and template columns with no sort member path can neither
        /// group nor sort. Every other column gets the grid-wide flag ANDed with its own flag, so
        /// either one can switch the feature off.
        /// </summary>
        internal static void SynchronizeCanUserSortAndCanUserGroupProperties(ExtendedDataGrid dataGrid, Microsoft.Windows.Controls.DataGridColumn currentColumn,
            ColumnDatas currentColumnDatas)
        {
            IExtendedDataGridColumn currentIExtendedDataGridColumn = (IExtendedDataGridColumn)currentColumn;

            if (currentColumn.GetType() != typeof(ExtendedDataGridRowDetailButtonColumn) &&
            !(currentColumn.GetType() == typeof(ExtendedDataGridTemplateColumn) && string.IsNullOrEmpty(currentColumn.SortMemberPath)))
            {
                currentColumnDatas.CanUserGroup = dataGrid.CanUserGroupColumns && currentIExtendedDataGridColumn.CanUserGroup;
                currentColumnDatas.CanUserSort = dataGrid.CanUserSortColumns && currentIExtendedDataGridColumn.CanUserSort;
            }
            else
            {
                currentColumnDatas.CanUserGroup = false;
                currentColumnDatas.CanUserSort = false;
            }
        }

        /// <summary>
        /// IsRightTypeNone is true only when the most restrictive right is exactly None; no right
        /// at all gives false. Visibility is copied from the format state, not from the column.
        /// </summary>
        internal static void UpdateDataGridColumnDatasForDisplayInExtendedDataGridSettingsForm(Lanlavik.Data.FormatState.ExtendedDataGridColumnFormatState fs,
            Microsoft.Windows.Controls.DataGridColumn currentColumn, ColumnDatas currentColumnDatas)
        {
            RightType? currentColumnRightType = Lanlavik.Windows.Rights.FunctionManager.GetVisualRightTypeMoreRestrictive(currentColumn);

            //Header
            currentColumnDatas.Header = UpdateColumnDatasHeaderForDisplayInExtendedDataGridSettingsForm(currentColumn, currentColumnRightType);

            //IsRightTypeNone
            currentColumnDatas.IsRightTypeNone = currentColumnRightType.HasValue && currentColumnRightType.Value == RightType.None;

            //IsVisible
            currentColumnDatas.IsVisible = fs.IsVisible;
        }

        /// <summary>
        /// Picks the header by priority: the settings display name attached value, the Header text,
        /// LongHeader, the fixed type name for row detail button columns, and last the final
        /// segment of a Binding path. If none applies the result stays an empty string.
        /// </summary>
        private static string UpdateColumnDatasHeaderForDisplayInExtendedDataGridSettingsForm(Microsoft.Windows.Controls.DataGridColumn currentColumn, RightType? currentColumnRightType)
        {
            string result = string.Empty;

            IExtendedDataGridColumn currentIExtendedDataGridColumn =
                    (IExtendedDataGridColumn)currentColumn;

            // Runs before any header value is read, so whatever it updates on the column is seen
            // by the lookups below.
            LocalizedResourceManager.RefreshResourceStringFrom(currentColumn);

            string settingsColumnDisplayName = currentColumn.GetValue(UIFormatStateManager.SettingsColumnDisplayNameProperty) as string;
            if (!string.IsNullOrEmpty(settingsColumnDisplayName))
            {
                result = settingsColumnDisplayName;
            }
            else if (currentColumn.Header != null && !string.IsNullOrEmpty(currentColumn.Header.ToString()))
            {
                result = currentColumn.Header.ToString();
            }
            else if (!string.IsNullOrEmpty(currentIExtendedDataGridColumn.LongHeader))
            {
                result = currentIExtendedDataGridColumn.LongHeader;
            }
            else if (currentColumn.GetType() == typeof(ExtendedDataGridRowDetailButtonColumn))
            {
                result = "ExtendedDataGridRowDetailButtonColumn";
            }
            else
            {
                // Only bound columns whose binding is a plain Binding give a name. For example,
                // the path "Customer.Address.City" yields "City".
                if (currentColumn is Microsoft.Windows.Controls.DataGridBoundColumn dataGridBoundColumn && dataGridBoundColumn.Binding is Binding binding)
                {
                    string[] splitedBindingPath = binding.Path.Path.Split('.');
                    result = splitedBindingPath[splitedBindingPath.Length - 1];
                }

                if (currentIExtendedDataGridColumn.IsRequired
                    || ((!currentColumnRightType.HasValue || currentColumnRightType.Value != RightType.None) && currentIExtendedDataGridColumn.CanUserDisplay))
                {
                    System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                    {
                    }), DispatcherPriority.Input);
                }
            }
            if (!string.IsNullOrEmpty(result))
            {
                // "\r\n" is replaced first so that each Windows line break becomes one space;
                // replacing "\n" first would leave a stray "\r" behind.
                result = result.Replace("\r\n", " ");
                result = result.Replace("\n", " ");
            }

            return result;
        }
    }
}
