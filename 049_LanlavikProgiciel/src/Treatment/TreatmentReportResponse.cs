using System.Collections.Generic;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Progiciel.Treatment
{
    /// <summary>
    /// Réponse du service des rapports de traitement, lue dans le flux qu'il renvoie.
    /// </summary>
    public class TreatmentReportResponse
    {
        public List<TreatmentReport> TreatmentReports { get; set; }
    }
}
