// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.Rendering
{
    /// <summary>
    /// Réglages de l'impression d'un document.
    /// </summary>
    public class PrintSettings
    {
        /// <summary>
        /// Numéro de la première page imprimée.
        /// </summary>
        public int StartPageNumber { get; set; }

        /// <summary>
        /// Bac de l'imprimante.
        /// </summary>
        public string PaperSource { get; set; }
    }
}
