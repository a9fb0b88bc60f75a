// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.Rendering
{
    /// <summary>
    /// Réglages du rendu d'un document.
    /// </summary>
    public class RenderSettings
    {
        public PrinterSettings PrinterSettings { get; set; }

        public PrinterSettingsSelection PrinterSettingsSelection { get; set; }

        public FirstPageSide FirstPageSide { get; set; }

        public ShapeRenderType ShapeRenderType { get; set; }

        public bool CanRenderInDraftQuality { get; set; }

        public bool CanRenderInPrePrinted { get; set; }

        public bool CanRenderDetail { get; set; }

        public string DocumentRenderTitle { get; set; }

        public bool InternalCollate { get; set; }

        public FieldCurrencyType FieldCurrencyType { get; set; }
    }
}
