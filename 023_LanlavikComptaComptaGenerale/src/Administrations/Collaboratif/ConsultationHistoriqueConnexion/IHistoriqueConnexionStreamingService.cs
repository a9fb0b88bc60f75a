using Lanlavik.Compta.Common.Administrations;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ConsultationHistoriqueConnexion
{
    /// <summary>
    /// Service d'export en flux de l'historique des connexions.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IHistoriqueConnexionStreamingService : IServiceBase
    {
        /// <summary>
        /// Obtenir le flux de l'historique des connexions.
        /// </summary>
        [OperationContract]
        StreamResponse ObtenirFluxHistorique(ParamExportHistoriqueStream parametres);
    }
}
