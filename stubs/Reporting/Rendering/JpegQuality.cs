// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.Rendering
{
    /// <summary>
    /// Compression des images d'un document exporté.
    /// </summary>
    public enum JpegQuality
    {
        JpegWithoutCompression,
        JpegWithMinCompression,
        JpegWithMediumCompression,
        JpegWithMaxCompression,
        JpegWithMaxQuality,
        Flate,
    }
}
