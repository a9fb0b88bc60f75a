// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.Data.ReportDescription.Graphic
{
    /// <summary>
    /// Style graphique nommé (cadre) : son trait et son fond.
    /// </summary>
    public class GraphicStyle
    {
        public GraphicStyle(string name, string label)
            : this(name, label, new Line(), new Shape())
        {
        }

        public GraphicStyle(string name, string label, Line line, Shape shape)
        {
            Name = name;
            Label = label;
            Line = line;
            Shape = shape;
        }

        public string Name { get; private set; }

        public string Label { get; private set; }

        public Line Line { get; private set; }

        public Shape Shape { get; private set; }
    }
}
