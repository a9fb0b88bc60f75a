/*
 * Exposes, as IConsultationAvancementSaisieJnlService, one operation that takes a
 * ConsultationAvancementSaisieJnlParameters object and returns a StreamResponse rather than a
 * BusinessResult.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux {
    using System.ServiceModel;
    using Lanlavik.ServiceModel.Streaming;

    [ServiceContract(Name = "IConsultationAvancementSaisieJnlService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IConsultationAvancementSaisieJnlServiceDynamic_ForWCF {
        [OperationContract]
        StreamResponse ChargerConsultationAvancementSaisieJnl(ConsultationAvancementSaisieJnlParameters consultationAvancementSaisieJnlParameters);

    }
}
