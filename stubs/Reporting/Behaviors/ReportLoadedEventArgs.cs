// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using Lanlavik.Reporting.Rendering;

namespace Lanlavik.Reporting.Data.Behaviors.Provide
{
    /// <summary>
    /// Arguments de l'appel fait par le moteur une fois la description d'un état chargée.
    /// </summary>
    public class ReportLoadedEventArgs : EventArgs
    {
        public ReportLoadedEventArgs(XmlExportDescription xmlExportDescription)
        {
            XmlExportDescription = xmlExportDescription;
        }

        /// <summary>
        /// Description de l'export XML, que les comportements peuvent compléter.
        /// </summary>
        public XmlExportDescription XmlExportDescription { get; private set; }
    }
}
