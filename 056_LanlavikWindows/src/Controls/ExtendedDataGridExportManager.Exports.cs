using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Exports d'une grille vers Excel (par mode), le bloc-notes et le presse-papiers.
    /// </summary>
    public static partial class ExtendedDataGridExportManager
    {
        /// <summary>
        /// test: <paramref name="dataGrid"/> has data to export and one of the <paramref name="exportModes"/> is available
        /// </summary>
        internal static bool CanExportToExcel(ExtendedDataGrid dataGrid, IEnumerable<ExportToExcelMode> exportModes)
        {
            Requires.NotNull(dataGrid, "dataGrid");

            return exportModes != null && dataGrid.IsAvailableForDataExport(false) && ExistsAvailableExportToExcelFramework(exportModes);
        }

        /// <summary>
        /// export <paramref name="dataGrid"/> to an Excel workbook in the <paramref name="exportMode"/> mode:
        /// the workbook is written in the export folder of the application, then put online for the Online mode
        /// </summary>
        internal static void ExportToExcel(ExtendedDataGrid dataGrid, ExportToExcelMode exportMode)
        {
            Requires.NotNull(dataGrid, "dataGrid");

            PreparingDataGridExportToExcelEventArgs eventArgs = new PreparingDataGridExportToExcelEventArgs(exportMode);
            // Les abonnés peuvent nommer le fichier produit (TargetedFilePath)
            dataGrid.OnPreparingDataGridExportToExcel(eventArgs);

            string fileName = string.IsNullOrEmpty(eventArgs.TargetedFilePath)
                ? string.Format(CultureInfo.InvariantCulture, "Export {0:yyyy-MM-dd HH-mm-ss}.xlsx", DateTime.Now)
                : eventArgs.TargetedFilePath;

            eventArgs.UseNewExportToExceFramework = true;
            if (exportMode == ExportToExcelMode.Online)
            {
                // Le fichier local n'est qu'un intermédiaire : il est supprimé une fois en ligne
                eventArgs.TargetedLocalFilePath = Path.Combine(Path.GetTempPath(), Path.GetFileName(fileName));
                eventArgs.TargetedOnlineFilePath = CurrentApplicationNameAsDefaultExportToExcelOutputFolderTitle + "/" + Path.GetFileName(fileName);
                eventArgs.DeleteLocalFilAfterTransfertToOneDrive = true;
            }
            else if (Path.IsPathRooted(fileName))
            {
                eventArgs.TargetedLocalFilePath = fileName;
            }
            else
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), CurrentApplicationNameAsDefaultExportToExcelOutputFolderTitle);
                Directory.CreateDirectory(folder);
                eventArgs.TargetedLocalFilePath = Path.Combine(folder, fileName);
            }

            dataGrid.ExportToExcelCommand.Execute(eventArgs);
        }

        /// <summary>
        /// test: <paramref name="dataGrid"/> can be exported to the notepad
        /// </summary>
        internal static bool CanExportToNotepad(ExtendedDataGrid dataGrid)
        {
            Requires.NotNull(dataGrid, "dataGrid");

            return dataGrid.IsAvailableForDataExport(false) && dataGrid.ExportToNotepadCommand.CanExecute(null);
        }

        /// <summary>
        /// export <paramref name="dataGrid"/> to the notepad
        /// </summary>
        internal static void ExportToNotepad(ExtendedDataGrid dataGrid)
        {
            Requires.NotNull(dataGrid, "dataGrid");

            dataGrid.ExportToNotepadCommand.Execute(null);
        }

        /// <summary>
        /// test: <paramref name="dataGrid"/> can be copied to the clipboard
        /// </summary>
        public static bool CanExportToClipboard(ExtendedDataGrid dataGrid)
        {
            Requires.NotNull(dataGrid, "dataGrid");

            return dataGrid.IsAvailableForDataExport() && dataGrid.ExportToClipboardCommand.CanExecute(null);
        }

        /// <summary>
        /// copy <paramref name="dataGrid"/> (all rows, with the headers) to the clipboard, as HTML and text
        /// </summary>
        public static void ExportToClipboard(ExtendedDataGrid dataGrid)
        {
            Requires.NotNull(dataGrid, "dataGrid");

            dataGrid.ExportToClipboardCommand.Execute(new Collection<string>() { DataFormats.Html, DataFormats.Text });
        }
    }
}
