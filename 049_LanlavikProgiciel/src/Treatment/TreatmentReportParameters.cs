using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Progiciel.Treatment
{
    /// <summary>
    /// Demande au service des rapports de traitement : les rapports à enregistrer, le filtre de
    /// recherche ou les rapports à supprimer.
    /// </summary>
    [Serializable]
    [MessageContract]
    public class TreatmentReportParameters : ParametersBase
    {
        [MessageHeader]
        public List<TreatmentReport> TreatmentReports { get; set; }

        [MessageHeader]
        public TreatmentReportFilter TreatmentReportFilter { get; set; }

        [MessageHeader]
        public TreatmentReportsRemoval TreatmentReportsRemoval { get; set; }
    }
}
