// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.Rendering
{
    /// <summary>
    /// Réglages de l'export PDF.
    /// </summary>
    public class ExportPdfSettings : ExportBaseSettings
    {
        public bool MustShowFileSaveDialogInPreview { get; set; }

        public bool ExportAndPrint { get; set; }

        public JpegQuality JpegQuality { get; set; }

        public PdfNorme PdfNorme { get; set; }

        public PdfFontMode PdfFontMode { get; set; }
    }
}
