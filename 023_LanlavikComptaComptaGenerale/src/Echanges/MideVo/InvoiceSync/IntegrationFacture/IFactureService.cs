using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture
{
    /// <summary>
    /// Contrat du service pour les factures reçus de Bureau Services digitaux
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IFactureService : IServiceBase
    {
        /// <summary>
        /// Methode pour intégrer une facture
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void IntegrerFacture(IntegrerFactureRequest dto, TypeCommunication typeCommunication);
    }
}
