// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.Data.ReportDescription.Graphic
{
    /// <summary>
    /// Motif du fond d'un style graphique ; les valeurs viennent du monde natif, par conversion
    /// d'entier.
    /// </summary>
    public enum ShapeStyle
    {
    }
}
