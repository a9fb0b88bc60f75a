using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.Data.Domain;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.WebSocketClients
{
    /// <summary>
    /// Interface du service de Actualisation
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IActualiseurService : IServiceBase
    {
        /// <summary>
        /// Méthode d'actualisation
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Actualiser(bool estDownloadEnable, AuthenticationResult authenticateResult);
    }
}
