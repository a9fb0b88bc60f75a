// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using Lanlavik.Reporting.Data.ReportDescription;

namespace Lanlavik.Reporting.Windows
{
    /// <summary>
    /// Description d'une colonne d'un tableau en cours de génération pour son impression : le
    /// gestionnaire peut la modifier.
    /// </summary>
    public class GeneratingColumnDescriptionEventArgs : EventArgs
    {
        public GeneratingColumnDescriptionEventArgs(System.Windows.Controls.DataGridColumn dataGridColumn, ColumnDescription columnDescription)
        {
            DataGridColumn = dataGridColumn;
            ColumnDescription = columnDescription;
        }

        public System.Windows.Controls.DataGridColumn DataGridColumn { get; private set; }

        public ColumnDescription ColumnDescription { get; private set; }
    }
}
