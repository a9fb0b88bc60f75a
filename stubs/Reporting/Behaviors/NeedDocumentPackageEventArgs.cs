// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using Lanlavik.Data;

namespace Lanlavik.Reporting.Data.Behaviors.Request
{
    /// <summary>
    /// Demande de la partie suivante du document faite par le moteur.
    /// </summary>
    public class NeedDocumentPackageEventArgs : EventArgs
    {
        public NeedDocumentPackageEventArgs(ReportDataContext context)
        {
            Context = context;
            BusinessResult = new BusinessResult();
        }

        /// <summary>
        /// Contexte de génération, rendu à chaque demande ; null quand la génération est finie.
        /// </summary>
        public ReportDataContext Context { get; set; }

        /// <summary>
        /// Partie fournie ; null quand il n'y en a plus.
        /// </summary>
        public DocumentPackage Package { get; set; }

        public BusinessResult BusinessResult { get; private set; }
    }
}
