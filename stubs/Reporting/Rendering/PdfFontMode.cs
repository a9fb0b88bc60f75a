// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.Rendering
{
    /// <summary>
    /// Inclusion des polices dans le PDF exporté.
    /// </summary>
    public enum PdfFontMode
    {
        PdfFontMode_EmbedAllFonts,
    }
}
