using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Interface du service WCF streaming de la consultation des mouvements
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IConsultationMvtStreamingService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Charge les résulats de consultation du GL en fonction des filtres donnés.
        /// </summary>
        /// <param name="filtres"></param>
        /// <returns></returns>
        [OperationContract]
        ConsultationMvtGLResultat ChargerConsultationResultatGL(FiltresConsultationResultatGL filtres);

        /// <summary>
        /// Charge les compléments de consultation du GL en fonction des filtres donnés.
        /// </summary>
        /// <param name="filtres"></param>
        /// <returns></returns>
        [OperationContract]
        ConsultationMvtGLComplement ChargerConsultationComplementGL(FiltresConsultationResultatGL filtres);

        /// <summary>
        /// Charge les résultats + compléments de consultation du GL en fonction des filtres donnés.
        /// </summary>
        /// <param name="filtres"></param>
        /// <returns></returns>
        [OperationContract]
        ConsultationGLResultat ChargerConsultationGL(FiltreConsultationMvt filtres);


        /// <summary>
        /// Charge les mouvements recherchés d'un compte en fonction des filtres donnés.
        /// </summary>
        /// <param name="filtres"></param>
        /// <returns></returns>
        [OperationContract]
        ConsultationMvtResultat ChargerConsultationMvts(FiltreConsultationMvt filtres);

        /// <summary>
        /// Returns the accounts that can be navigated to in the general ledger for the given
        /// navigation filters. Like the other operations of this streaming contract, it returns its
        /// type directly rather than wrapped in BusinessResult. Errors therefore reach the caller
        /// only as faults, and there is no business message or status to inspect on success.
        /// </summary>
        [OperationContract]
        ListeCompteCandidatGL DonnerListeCompteCandidatGL(FiltreNavigationGL filtres);
    }
}
