using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Lanlavik.Windows.Controls
{
    #region ExtendedDataGridExportManager
    /// <summary>
    /// global class for export to Excel/AzureExcel
    /// </summary>
    public static partial class ExtendedDataGridExportManager
    {
        /// <summary>
        /// Export to Excel modes tried in order by the extended dataGrid.
        /// Default order is : local Excel if installed, then online Excel if initialized and internet is connected
        /// </summary>
        public static IEnumerable<ExportToExcelMode> DefaultExportToExcelModes
        {
            // The order sets priority: the first available mode is the one used. It is public and
            // settable, and a null value makes the Requires checks below throw.
            get;
            set;
        }


        /// <summary>
        /// Cache for <see cref="CurrentApplicationNameAsDefaultExportToExcelOutputFolderTitle"/> property.
        /// </summary>
        private static string _currentApplicationNameFormatedAsFolderTitle = null;

        /// <summary>
        /// Gets the title associated to the folder containing the default export to Excel output
        /// </summary>
        private static string CurrentApplicationNameAsDefaultExportToExcelOutputFolderTitle
        {
            get
            {
                // Computed once and cached for the process; later changes to the product name are
                // not picked up.
                if (_currentApplicationNameFormatedAsFolderTitle == null)
                {
                    string defaultExportToExcelOutputFolderTitle = ApplicationBase.Current.ApplicationProductName;

                    if (string.IsNullOrEmpty(defaultExportToExcelOutputFolderTitle))
                    {
                        // A null or empty product name falls back to this fixed folder title.
                        defaultExportToExcelOutputFolderTitle = "Lanlavik";
                    }
                    else if (Regex.IsMatch(defaultExportToExcelOutputFolderTitle, "[<>:\\\\/|?]"))
                    {
                        // Strips the characters < > : \ / | ? from the name. For example, "A/B:C"
                        // becomes "ABC".
                        defaultExportToExcelOutputFolderTitle = Regex.Replace(defaultExportToExcelOutputFolderTitle, "[<>:\\\\/|?]", string.Empty);
                    }

                    _currentApplicationNameFormatedAsFolderTitle = defaultExportToExcelOutputFolderTitle;
                }

                return _currentApplicationNameFormatedAsFolderTitle;
            }
        }

        /// <summary>
        /// static ctor
        /// </summary>
        static ExtendedDataGridExportManager()
        {
            DefaultExportToExcelModes = new List<ExportToExcelMode>() { ExportToExcelMode.Local, ExportToExcelMode.Online };
        }

        /// <summary>
        /// test: an export Excel framework is available
        /// </summary>
        private static bool IsExportToExcelFrameworkAvailable(ExportToExcelMode exportMode)
        {
            if (exportMode == ExportToExcelMode.Local)
            {
                return Lanlavik.MicrosoftOffice.OfficeProductsInstallationInfos.IsExcelLocalInstalled;
            }
            if (exportMode == ExportToExcelMode.Online)
            {
                // The connection is checked only when authentication is initialized, because &&
                // stops at the first false.
                return Lanlavik.MicrosoftAzure.AzureAuthenticationHelper.IsInitialized
                    && Lanlavik.Net.InternetConnection.CheckInternetConnection();
            }

            // Any mode other than Local or Online is never treated as available.
            return false;
        }

        /// <summary>
        /// test: at least one export Excel framework in <paramref name="exportModes"/> is available
        /// </summary>
        /// <param name="exportModes">the requested export modes</param>
        internal static bool ExistsAvailableExportToExcelFramework(IEnumerable<ExportToExcelMode> exportModes)
        {
            Requires.NotNull(exportModes, "exportFrameworks");

            bool exportAvailable = false;

            // Stops at the first available mode; an empty sequence gives false.
            foreach (ExportToExcelMode m in exportModes)
            {
                if (IsExportToExcelFrameworkAvailable(m))
                {
                    exportAvailable = true;
                    break;
                }
            }

            return exportAvailable;
        }

        /// <summary> test: <paramref name="dataGrid"/> can be exported to Excel
        /// alternative to manual control of an excel copy (<see cref="ExcelCopyEngine"/> )
        /// or no if there is only one line or less displayed
        /// </summary>
        public static bool CanExportToExcel(ExtendedDataGrid dataGrid)
        {
            Requires.NotNull(dataGrid, "dataGrid");

            // The notepad route counts only when the application allows it and the notepad check
            // accepts this grid.
            return CanExportToExcel(dataGrid, DefaultExportToExcelModes)
                    || (ApplicationBase.Current.UseNotepadIfExcelNotInstalled && CanExportToNotepad(dataGrid));
        }

        /// <summary>
        /// export <paramref name="dataGrid"/> to Excel
        /// alternative to manual control of an excel copy (<see cref="ExcelCopyEngine"/> )
        /// </summary>
        public static void ExportToExcel(ExtendedDataGrid dataGrid)
        {
            Requires.NotNull(dataGrid, "dataGrid");

            // Excel is tried first; notepad is used only when no listed mode can export. When
            // neither is possible the call does nothing.
            if (DefaultExportToExcelModes != null && DefaultExportToExcelModes.Any() && CanExportToExcel(dataGrid, DefaultExportToExcelModes))
            {
                ExportToExcel(dataGrid, DefaultExportToExcelModes);
            }
            else if (ApplicationBase.Current.UseNotepadIfExcelNotInstalled && CanExportToNotepad(dataGrid))
            {
                ExportToNotepad(dataGrid);
            }
        }

        /// <summary>
        /// export <paramref name="dataGrid"/> to <paramref name="exportModes"/> Excel frameworks (first found and OK with internet connection check and user login availability)
        /// alternative to manual control of an excel copy (<see cref="ExcelCopyEngine"/> )
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <param name="exportModes"></param>
        internal static void ExportToExcel(ExtendedDataGrid dataGrid, IEnumerable<ExportToExcelMode> exportModes)
        {
            Requires.NotNull(dataGrid, "dataGrid");
            Requires.NotNull(exportModes, "exportFrameworks");

            // At most one export runs, in the first available mode in sequence order; if none is
            // available, nothing happens and no error is raised.
            foreach (ExportToExcelMode m in exportModes)
            {
                if (IsExportToExcelFrameworkAvailable(m))
                {
                    ExportToExcel(dataGrid, m);
                    break;
                }
            }
        }
    }
    #endregion
}
