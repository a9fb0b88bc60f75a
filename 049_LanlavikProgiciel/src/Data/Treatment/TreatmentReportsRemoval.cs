using System;
using System.Collections.Generic;

namespace Lanlavik.Progiciel.Data.Treatment
{
    /// <summary>
    /// Rapports de traitement d'un domaine à supprimer.
    /// </summary>
    public class TreatmentReportsRemoval
    {
        public int DomainId { get; set; }

        public List<Guid> TreatmentReportIds { get; set; }
    }
}
