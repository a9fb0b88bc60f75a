// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.Data.ReportDescription
{
    /// <summary>
    /// Description d'une colonne d'un état tabulaire : en-tête, largeur, alignement, type et
    /// retour à la ligne du texte.
    /// </summary>
    public class ColumnDescription
    {
        public string Header { get; set; }

        public double Width { get; set; }

        public TextAlignment Alignment { get; set; }

        public ColumnDataType DataType { get; set; }

        public bool CellTextWrapping { get; set; }

        public bool HeaderTextWrapping { get; set; }
    }
}
