/*
 * Exposes GL and movement consultations as IConsultationMvtStreamingService. Every operation takes
 * one filter object and returns its own result type, not a BusinessResult. The two GL result
 * operations share FiltresConsultationResultatGL, and ChargerConsultationGL and
 * ChargerConsultationMvts share FiltreConsultationMvt.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations {
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;

    [ServiceContract(Name = "IConsultationMvtStreamingService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IConsultationMvtStreamingServiceDynamic_ForWCF {

        [OperationContract]
        ConsultationMvtGLResultat ChargerConsultationResultatGL(FiltresConsultationResultatGL filtres);

        [OperationContract]
        ConsultationMvtGLComplement ChargerConsultationComplementGL(FiltresConsultationResultatGL filtres);

        [OperationContract]
        ConsultationGLResultat ChargerConsultationGL(FiltreConsultationMvt filtres);

        [OperationContract]
        ConsultationMvtResultat ChargerConsultationMvts(FiltreConsultationMvt filtres);

        [OperationContract]
        ListeCompteCandidatGL DonnerListeCompteCandidatGL(FiltreNavigationGL filtres);

    }
}
