// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using Lanlavik.Data;
using System.Collections.ObjectModel;
using Lanlavik.Reporting.Data.ReportDescription.Graphic;

namespace Lanlavik.Reporting.Data.Behaviors.Request
{
    /// <summary>
    /// Demande des styles graphiques faite par le moteur.
    /// </summary>
    public class NeedGraphicStyleEventArgs : EventArgs
    {
        public NeedGraphicStyleEventArgs()
        {
            BusinessResult = new BusinessResult();
        }

        /// <summary>
        /// Styles fournis ; ceux du moteur restent en place tant qu'aucun n'est donné.
        /// </summary>
        public Collection<GraphicStyle> GraphicStyles { get; set; }

        public BusinessResult BusinessResult { get; private set; }
    }
}
