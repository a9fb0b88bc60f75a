// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using Lanlavik.Reporting.Data.ReportDescription;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Reporting.Windows
{
    /// <summary>
    /// Impression d'un tableau ExtendedDataGrid : une colonne d'état par colonne visible, dans
    /// l'ordre d'affichage, que les gestionnaires attachés au tableau peuvent modifier.
    /// </summary>
    public class ExtendedDataGridReportManager : TabularReportManager
    {
        private static readonly ConditionalWeakTable<ExtendedDataGrid, List<EventHandler<GeneratingColumnDescriptionEventArgs>>> _handlers =
            new ConditionalWeakTable<ExtendedDataGrid, List<EventHandler<GeneratingColumnDescriptionEventArgs>>>();

        public ExtendedDataGridReportManager(ExtendedDataGrid dataGrid)
            : this(dataGrid, null, null)
        {
        }

        public ExtendedDataGridReportManager(ExtendedDataGrid dataGrid, string title, string subTitle)
            : base(title, subTitle)
        {
            if (dataGrid == null)
            {
                throw new ArgumentNullException("dataGrid");
            }
            DataGrid = dataGrid;
        }

        public ExtendedDataGrid DataGrid { get; private set; }

        /// <summary>
        /// Attache au tableau un gestionnaire appelé pour chaque colonne décrite lors de ses
        /// impressions.
        /// </summary>
        public static void AddGeneratingColumnDescriptionHandler(ExtendedDataGrid dataGrid, EventHandler<GeneratingColumnDescriptionEventArgs> handler)
        {
            if (dataGrid == null)
            {
                throw new ArgumentNullException("dataGrid");
            }
            if (handler != null)
            {
                _handlers.GetOrCreateValue(dataGrid).Add(handler);
            }
        }

        protected override IList<ColumnDescription> GenerateColumnDescriptions()
        {
            List<System.Windows.Controls.DataGridColumn> columns = new List<System.Windows.Controls.DataGridColumn>();
            foreach (System.Windows.Controls.DataGridColumn column in DataGrid.Columns)
            {
                if (column.Visibility == Visibility.Visible)
                {
                    columns.Add(column);
                }
            }
            columns.Sort((x, y) => x.DisplayIndex.CompareTo(y.DisplayIndex));

            List<EventHandler<GeneratingColumnDescriptionEventArgs>> handlers;
            _handlers.TryGetValue(DataGrid, out handlers);

            List<ColumnDescription> descriptions = new List<ColumnDescription>();
            foreach (System.Windows.Controls.DataGridColumn column in columns)
            {
                ColumnDescription description = new ColumnDescription
                {
                    Header = column.Header != null ? column.Header.ToString() : string.Empty,
                    Width = column.ActualWidth,
                    Alignment = Lanlavik.Reporting.Data.ReportDescription.TextAlignment.Left,
                    DataType = ColumnDataType.Text,
                };
                if (handlers != null)
                {
                    GeneratingColumnDescriptionEventArgs args = new GeneratingColumnDescriptionEventArgs(column, description);
                    foreach (EventHandler<GeneratingColumnDescriptionEventArgs> handler in handlers)
                    {
                        handler(this, args);
                    }
                }
                descriptions.Add(description);
            }
            return descriptions;
        }
    }
}
