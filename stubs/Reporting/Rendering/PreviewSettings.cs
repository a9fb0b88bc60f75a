// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using System.Collections.Generic;

namespace Lanlavik.Reporting.Rendering
{
    /// <summary>
    /// Réglages de l'aperçu d'un document.
    /// </summary>
    public class PreviewSettings
    {
        public PreviewSettings()
        {
            ReportNames = new List<string>();
        }

        /// <summary>
        /// Noms des états affichés dans l'aperçu.
        /// </summary>
        public List<string> ReportNames { get; private set; }

        /// <summary>
        /// Demande de l'onglet contextuel de la barre d'outils de l'aperçu.
        /// </summary>
        public event EventHandler<ContextualToolBarEventArgs> ContextualToolBarInitializing;

        /// <summary>
        /// Demande de rafraîchissement de l'aperçu.
        /// </summary>
        public event EventHandler<RenderRefreshShowEventArgs> RenderRefreshShow;
    }
}
