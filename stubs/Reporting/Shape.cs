// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System.Drawing;

namespace Lanlavik.Reporting.Data.ReportDescription.Graphic
{
    /// <summary>
    /// Fond d'un style graphique : couleur, motif et arrondi des angles.
    /// </summary>
    public class Shape
    {
        public Color Color { get; set; }

        public ShapeStyle Style { get; set; }

        public int Curve { get; set; }
    }
}
