/*
 * Exports a WPF data grid into a new, visible Excel workbook through COM interop, and reads
 * version details from a running Excel instance. The export sets column number formats first, then
 * pastes whatever HTML is on the clipboard at A1. With screen updating off, it then sets column
 * widths, centres the header cells and can add a row of merged group headers above them. Each
 * column pass walks the grid columns in display order and counts only visible, copyable ones, so
 * its counter matches the pasted worksheet columns. Exceptions thrown during the export come back
 * as an error on the returned BusinessResult.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Microsoft.Office.Interop.Excel;
using Microsoft.Windows.Controls;
using Application = Microsoft.Office.Interop.Excel.Application;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;

namespace Lanlavik.Windows.Office
{
    internal class ExcelByInteropOfficeHelper
    {
        /// <summary>
        /// Divisor from grid column width to Excel column width: a column 115 wide becomes 20.
        /// </summary>
        private const float _exportRatio = 5.75f;

        public static BusinessResult ExportToExcel(ExtendedDataGrid dataGrid)
        {
            // This check runs before the try, so whatever it does on null is not turned into a
            // result error.
            Requires.NotNull(dataGrid, nameof(dataGrid));

            var result = new BusinessResult();

            try
            {
                ExportToExcelInternal(dataGrid);
            }
            catch (Exception ex)
            {
                // Excel was made visible at the start, so a partly built workbook stays open for
                // the user after a failure.
                result.AddError(0, ex.Message);
            }

            return result;
        }

        public static Dictionary<string, string> GetExcelVersionInformation()
        {
            var excel = new Application();

            try
            {
                var results = new Dictionary<string, string>
                {
                    { "Version", excel.Version },
                    { "Build", excel.Build.ToString(CultureInfo.InvariantCulture) },
                    { "OperatingSystem", excel.OperatingSystem },
                    { "CalculationVersion", excel.CalculationVersion.ToString(CultureInfo.InvariantCulture) }
                };

                // Build and CalculationVersion are formatted with the invariant culture, so the
                // text does not depend on the user's locale.
                return results;
            }
            finally
            {
                // Quit runs in finally, so Excel is told to exit even if reading a property
                // throws.
                excel.Quit();
            }
        }

        private static void ExportToExcelInternal(ExtendedDataGrid dataGrid)
        {
            // The export never quits this instance; the finished workbook is left open for the
            // user.
            var excel = new ApplicationClass { Visible = true };
            var workbook = excel.Workbooks.Add(1);
            // Excel sheet indexes start at 1.
            var worksheet = (Worksheet)workbook.Sheets[1];

            // Formats are set before the paste so that string columns already use the text format
            // "@" when the values arrive.
            DefineColumnsFormat(dataGrid, worksheet);

            var excelCell = (Range)worksheet.Cells[1, 1];
            // Worksheet.PasteSpecial pastes at the current selection, so A1 must be selected
            // first.
            excelCell.Select();
            // The final true is NoHTMLFormatting, so the pasted values keep none of the HTML
            // styling.
            worksheet.PasteSpecial("HTML", Type.Missing,
                                   Type.Missing, Type.Missing,
                                   Type.Missing, Type.Missing,
                                   true);
            excel.ScreenUpdating = false;
            try
            {
                AdjustColumnsAndRows(dataGrid, worksheet);

                AlignColumnHeadersHorizontally(dataGrid, worksheet);

                ExportOverColumns(dataGrid, worksheet);
            }
            finally
            {
                excel.ScreenUpdating = true;
            }
        }

        private static void DefineColumnsFormat(ExtendedDataGrid datagrid, Worksheet worksheet)
        {
            int columnIndex = 1;
            foreach (var column in datagrid.Columns.OrderBy(c => c.DisplayIndex))
            {
                if (IsColunmVisible(column))
                {
                    ((Range)worksheet.Cells[1, columnIndex]).EntireColumn.NumberFormat = "General";

                    if (column is ExtendedDataGridTextColumn textColumn && textColumn.TextType == TextType.String)
                    {
                        ((Range)worksheet.UsedRange.EntireColumn[columnIndex, Type.Missing]).NumberFormat = "@";
                        // This is an application-wide setting, so the number-stored-as-text
                        // warning is turned off for the whole Excel instance.
                        worksheet.Application.ErrorCheckingOptions.NumberAsText = false;
                    }

                    columnIndex++;
                }
            }
        }

        private static void AdjustColumnsAndRows(ExtendedDataGrid datagrid, Worksheet worksheet)
        {
            int columnIndex = 1;
            foreach (var column in datagrid.Columns.OrderBy(c => c.DisplayIndex))
            {
                if (IsColunmVisible(column))
                {
                    ((Range)worksheet.UsedRange.Columns[columnIndex, Type.Missing]).ColumnWidth = column.Width.DisplayValue / _exportRatio;
                    columnIndex++;
                }
            }

            // Rows are auto-fitted after the widths are set, so row heights follow the new widths.
            worksheet.Rows.AutoFit();
        }

        private static bool IsColunmVisible(DataGridColumn column)
        {
            var excelColumn = column as IExtendedDataGridColumn;

            // Columns that do not implement IExtendedDataGridColumn count whenever they are
            // visible.
            return column.Visibility == Visibility.Visible && (excelColumn == null || excelColumn.CanCopyClipboard);
        }

        private static void AlignColumnHeadersHorizontally(ExtendedDataGrid datagrid, Worksheet worksheet)
        {
            // This loop covers every grid column, hidden ones included. It runs before any row is
            // inserted, so row 1 is still the pasted header row.
            for (int col = 1; col <= datagrid.Columns.Count; col++)
            {
                ((Range)worksheet.Cells[1, col]).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            }
        }

        private static void ExportOverColumns(ExtendedDataGrid datagrid, Worksheet worksheet)
        {
            if (!OverColumnHelper.HasVisibleOverColumn(datagrid))
            {
                return;
            }

            var currentOverColumnHeader = string.Empty;
            var index = 1;

            var row = worksheet.get_Range("A1").EntireRow;

            // Insert pushes the existing rows down, so A1 is read again to get the new blank row.
            row.Insert();
            row = worksheet.get_Range("A1").EntireRow;
            ((Microsoft.Office.Interop.Excel.Style)row.Style).HorizontalAlignment = XlHAlign.xlHAlignCenter;

            var columns = datagrid.Columns.OrderBy(c => c.DisplayIndex);

            foreach (var column in columns)
            {
                // Like the width and format passes, this one skips columns left out of the copy,
                // so the index follows the pasted worksheet columns.
                if (IsColunmVisible(column))
                {
                    var extendedColumn = column as IExtendedDataGridColumn;

                    if (extendedColumn != null)
                    {
                        var overColumn = datagrid.ColumnGroups.FindOverColumn(extendedColumn.Name);

                        if (OverColumnHelper.IsDisplayed(overColumn))
                        {
                            // The current header is only replaced when a displayed group with a
                            // different header is written, so columns without a group do not reset
                            // it. A run of columns under the same header is merged cell by cell
                            // into the first one.
                            if (currentOverColumnHeader.Equals(overColumn.Header))
                            {
                                var from = (Range)row.Columns[index - 1, Type.Missing];
                                var to = (Range)row.Columns[index, Type.Missing];

                                worksheet.get_Range(from, to).Merge();
                            }
                            else
                            {
                                var cell = (Range)row.Columns[index, Type.Missing];
                                cell.Select();
                                // The text format keeps Excel from reading the header as a number
                                // or date.
                                cell.NumberFormat = "@";
                                cell.set_Value(Type.Missing, overColumn.Header);
                                currentOverColumnHeader = overColumn.Header;
                            }
                        }
                    }

                    // The index moves on for every counted column, grouped or not, so it stays in
                    // step with the worksheet.
                    index++;
                }
            }
        }
    }
}
