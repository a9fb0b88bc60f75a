// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using Lanlavik.Reporting.ReportDescription;

namespace Lanlavik.Reporting.Data.ReportDescription.Graphic
{
    /// <summary>
    /// Format d'affichage nommé appliqué aux champs d'un type de donnée.
    /// </summary>
    public class DisplayFormatStyle
    {
        public DisplayFormatStyle(string name, FieldType fieldType, string format)
        {
            Name = name;
            FieldType = fieldType;
            Format = format;
        }

        public string Name { get; private set; }

        public FieldType FieldType { get; private set; }

        public string Format { get; private set; }
    }
}
