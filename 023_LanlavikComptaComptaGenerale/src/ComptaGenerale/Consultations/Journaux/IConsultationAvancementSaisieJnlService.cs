using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
    /// <summary>
    /// Contrat du service de la consultation d'avancement de saisie des journaux
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface IConsultationAvancementSaisieJnlService : IServiceBase
    {
        /// <summary>
        /// Charge les journaux à consulter pour le service de la consultation d'avancement de saisie des journaux
        /// </summary>
        /// <param name="consultationAvancementSaisieJnlParameters">les paramètres de la consultation d'avancement de saisie des journaux</param>
        /// <returns>Le data à consulter pour le service de la consultation d'avancement de saisie des journaux</returns>
        [OperationContract]
        StreamResponse ChargerConsultationAvancementSaisieJnl(ConsultationAvancementSaisieJnlParameters consultationAvancementSaisieJnlParameters);
    }
}
