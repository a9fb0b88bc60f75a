// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.Rendering
{
    /// <summary>
    /// Mode de rendu des formes graphiques.
    /// </summary>
    public enum ShapeRenderType
    {
        ManagedStatic,
        Metafile,
    }
}
