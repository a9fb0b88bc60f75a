// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using Lanlavik.Reporting.ReportDescription;

namespace Lanlavik.Reporting.Data.ReportDescription
{
    /// <summary>
    /// Champ d'une itération de la description d'un état.
    /// </summary>
    public class Field
    {
        public string Name { get; set; }

        public string DataColumnName { get; set; }

        public FieldType FieldType { get; set; }
    }
}
