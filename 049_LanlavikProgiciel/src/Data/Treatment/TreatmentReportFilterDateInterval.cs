using System;

namespace Lanlavik.Progiciel.Data.Treatment
{
    /// <summary>
    /// Intervalle de dates d'un filtre de rapports, bornes comprises.
    /// </summary>
    public class TreatmentReportFilterDateInterval
    {
        public DateTime StartDT { get; set; }

        public DateTime EndDT { get; set; }
    }
}
