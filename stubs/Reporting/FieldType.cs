// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.ReportDescription
{
    /// <summary>
    /// Type de la donnée d'un champ ou d'un format d'affichage.
    /// </summary>
    public enum FieldType
    {
        Text,
        Number,
        Date,
        Time,
        Boolean,
        Double,
    }
}
