// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.Rendering
{
    /// <summary>
    /// Réglages des exports d'un document, un par format.
    /// </summary>
    public class ExportSettings
    {
        public ExportSettings()
        {
            ExportPdfSettings = new ExportPdfSettings();
            ExportRtfSettings = new ExportRtfSettings();
            ExportTxtSettings = new ExportTxtSettings();
            ExportXmlSettings = new ExportXmlSettings();
        }

        public ExportPdfSettings ExportPdfSettings { get; private set; }

        public ExportRtfSettings ExportRtfSettings { get; private set; }

        public ExportTxtSettings ExportTxtSettings { get; private set; }

        public ExportXmlSettings ExportXmlSettings { get; private set; }
    }
}
