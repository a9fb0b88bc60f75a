/*
 * Event data for an export run: the export mode is fixed at construction, handlers may set the
 * public target path, and the internal paths and flags can only be set inside the assembly.
 */
using System;

namespace Lanlavik.Windows.Controls
{
    public class PreparingDataGridExportToExcelEventArgs : System.EventArgs
    {
        internal PreparingDataGridExportToExcelEventArgs(ExportToExcelMode exportToExcelMode)
        {
            CurrentExportToExcelMode = exportToExcelMode;
        }

        public ExportToExcelMode CurrentExportToExcelMode { get; private set; }

        public string TargetedFilePath { get; set; }

        internal bool UseNewExportToExceFramework { get; set; }

        internal string TargetedLocalFilePath { get; set; }

        internal string TargetedOnlineFilePath { get; set; }

        internal bool DeleteLocalFilAfterTransfertToOneDrive { get; set; }
    }
}
