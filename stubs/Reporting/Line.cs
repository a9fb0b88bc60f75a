// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System.Drawing;
using Lanlavik.Windows.Media;

namespace Lanlavik.Reporting.Data.ReportDescription.Graphic
{
    /// <summary>
    /// Trait d'un style graphique.
    /// </summary>
    public class Line
    {
        public Color Color { get; set; }

        public LineStyle Style { get; set; }
    }
}
