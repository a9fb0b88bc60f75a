/*
 * Static queries relating grid columns to column groups: whether any visible extended column sits
 * in a visible group, whether a group is shown, which column names a group lists, and whether a
 * dragged column must change group. Columns are matched to groups by the Name of
 * IExtendedDataGridColumn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Windows.Controls;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    internal class OverColumnHelper
    {
        /// <summary>
        /// Returns false at once when there are no groups; otherwise stops at the first visible
        /// extended column for which ColumnGroups.HasVisibleOverColumn reports true.
        /// </summary>
        internal static bool HasVisibleOverColumn(ExtendedDataGrid datagrid)
        {
            bool hasVisibleOverColumn = false;

            if (datagrid.ColumnGroups.Any())
            {
                foreach (DataGridColumn column in datagrid.Columns)
                {
                    IExtendedDataGridColumn extendedDataGridColumn = IsVisibleAndExtended(column);
                    if (extendedDataGridColumn != null)
                    {
                        if (datagrid.ColumnGroups.HasVisibleOverColumn(extendedDataGridColumn.Name))
                        {
                            hasVisibleOverColumn = true;
                            break;
                        }
                    }
                }
            }
            return hasVisibleOverColumn;
        }

        /// <summary>
        /// Returns null for hidden or collapsed columns and for columns that do not implement
        /// IExtendedDataGridColumn.
        /// </summary>
        private static IExtendedDataGridColumn IsVisibleAndExtended(DataGridColumn column)
        {
            IExtendedDataGridColumn extendedDataGridColumn = null;
            if (column.Visibility == Visibility.Visible)
            {
                extendedDataGridColumn = column as IExtendedDataGridColumn;
            }
            return extendedDataGridColumn;
        }

        /// <summary>
        /// A null group counts as not displayed.
        /// </summary>
        internal static bool IsDisplayed(ExtendedDataGridColumnGroup overColumn)
        {
            // Afin de remplacer le contrôle View supprimé
            return overColumn != null && overColumn.GetControlVisibility() == Visibility.Visible;
        }

        /// <summary>
        /// Throws through Requires.NotNull on null. Splits ColumnNames on commas, drops empty
        /// pieces and trims the rest: " A,,B " gives ["A", "B"], but a piece of only spaces becomes
        /// an empty name.
        /// </summary>
        internal static List<string> GetOverColumnColumnsNames(ExtendedDataGridColumnGroup overColumn)
        {
            Lanlavik.Requires.NotNull(overColumn, "overColumn");

            List<string> columnsNames = new List<string>();
            string[] columnsNamesArray = overColumn.ColumnNames.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string columnName in columnsNamesArray)
            {
                columnsNames.Add(columnName.Trim());
            }
            return columnsNames;
        }

        /// <summary>
        /// Checks whether or not the drag'n drop columns require an overcolumn change.
        /// </summary>
        /// <param name="dataGrid">The datagrid.</param>
        /// <param name="leftColumn">The left column.</param>
        /// <param name="rightColumn">The right column.</param>
        /// <param name="startDragNDropColumnOverColumn">The start drag n drop column over column.</param>
        internal static bool CheckIfOverColumnMoveIsRequiredForColumnMove(ExtendedDataGrid dataGrid, DataGridColumn leftColumn, DataGridColumn rightColumn, ExtendedDataGridColumnGroup startDragNDropColumnOverColumn)
        {
            bool isRequired;

            // A missing neighbour, as at either end of the grid, counts as having no group.
            var rightOverColumn = rightColumn is null ? null : dataGrid.ColumnGroups.FindOverColumn(((IExtendedDataGridColumn)rightColumn).Name);
            var leftOverColumn = leftColumn is null ? null : dataGrid.ColumnGroups.FindOverColumn(((IExtendedDataGridColumn)leftColumn).Name);

            // A move is required only when neither neighbour is in the starting group. Example:
            // started in G with left neighbour in G gives false; left in H and right in K gives
            // true; starting with no group next to the grid edge gives false.
            isRequired = rightOverColumn != startDragNDropColumnOverColumn && !(leftOverColumn == startDragNDropColumnOverColumn);

            return isRequired;
        }
    }
}
