using System.Collections.Generic;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Progiciel.Treatment
{
    /// <summary>
    /// Demande au service des rapports de traitement : les rapports à enregistrer, le filtre de
    /// recherche ou les rapports à supprimer.
    /// </summary>
    public class TreatmentReportParameters
    {
        public List<TreatmentReport> TreatmentReports { get; set; }

        public TreatmentReportFilter TreatmentReportFilter { get; set; }

        public TreatmentReportsRemoval TreatmentReportsRemoval { get; set; }
    }
}
