// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using System.Data;
using Lanlavik.Reporting.Data.ReportDescription;

namespace Lanlavik.Reporting.Data.Behaviors.Request
{
    /// <summary>
    /// Demande des données d'une itération faite par le moteur.
    /// </summary>
    public class NeedIterationDataEventArgs : EventArgs
    {
        public NeedIterationDataEventArgs(Iteration iteration)
        {
            Iteration = iteration;
        }

        public Iteration Iteration { get; private set; }

        /// <summary>
        /// Lecteur des occurrences de l'itération.
        /// </summary>
        public IDataReader DataSource { get; set; }
    }
}
