// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;

namespace Lanlavik.Reporting.Data.Behaviors.Provide
{
    /// <summary>
    /// Arguments de l'appel fait par le moteur une fois les pages d'un état numérotées.
    /// </summary>
    public class ProvidePageNumberEventArgs : EventArgs
    {
        public ProvidePageNumberEventArgs(int reportNumber, int pageNumber, int totalPageCount)
        {
            ReportNumber = reportNumber;
            PageNumber = pageNumber;
            TotalPageCount = totalPageCount;
        }

        /// <summary>
        /// Rang de l'état dans le document.
        /// </summary>
        public int ReportNumber { get; private set; }

        /// <summary>
        /// Numéro de la première page de l'état.
        /// </summary>
        public int PageNumber { get; private set; }

        /// <summary>
        /// Nombre total de pages du document.
        /// </summary>
        public int TotalPageCount { get; private set; }
    }
}
