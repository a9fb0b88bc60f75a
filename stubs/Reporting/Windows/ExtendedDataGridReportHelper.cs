// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using Lanlavik.Windows.Controls;

namespace Lanlavik.Reporting.Windows
{
    /// <summary>
    /// Raccourcis d'impression et d'export d'un tableau ExtendedDataGrid.
    /// </summary>
    public static class ExtendedDataGridReportHelper
    {
        public static void ShowDialog(ExtendedDataGrid dataGrid)
        {
            ShowDialog(dataGrid, null, null, null);
        }

        public static void ShowDialog(ExtendedDataGrid dataGrid, string title, string subTitle, System.Windows.Window owner)
        {
            new ExtendedDataGridReportManager(dataGrid, title, subTitle).ShowDialog(owner);
        }

        public static void ExportToPDF(ExtendedDataGrid dataGrid, string title, string subTitle, string fileName)
        {
            new ExtendedDataGridReportManager(dataGrid, title, subTitle).ExportToPDF(fileName);
        }
    }
}
