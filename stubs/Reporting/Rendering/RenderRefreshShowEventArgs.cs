// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;

namespace Lanlavik.Reporting.Rendering
{
    /// <summary>
    /// Arguments de la demande de rafraîchissement de l'aperçu.
    /// </summary>
    public class RenderRefreshShowEventArgs : EventArgs
    {
        public bool CancelRefresh { get; set; }
    }
}
