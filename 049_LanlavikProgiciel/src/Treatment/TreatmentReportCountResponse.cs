using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Progiciel.Treatment
{
    /// <summary>
    /// Nombre de rapports de traitement qui répondent à un filtre.
    /// </summary>
    [Serializable]
    [MessageContract]
    public class TreatmentReportCountResponse : ResponseBase
    {
        [MessageHeader]
        public int Count { get; set; }
    }
}
