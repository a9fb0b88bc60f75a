// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using Lanlavik.Data;

namespace Lanlavik.Reporting.Data.Behaviors.Provide
{
    /// <summary>
    /// Arguments des appels faits par le moteur au début et à la fin d'un état.
    /// </summary>
    public class ReportEventArgs : EventArgs
    {
        public ReportEventArgs(string reportName)
        {
            ReportName = reportName;
            BusinessResult = new BusinessResult();
        }

        /// <summary>
        /// Nom de l'état.
        /// </summary>
        public string ReportName { get; private set; }

        /// <summary>
        /// Résultat auquel les comportements ajoutent leurs erreurs.
        /// </summary>
        public BusinessResult BusinessResult { get; private set; }
    }
}
