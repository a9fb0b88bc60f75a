using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GC.External.GestionCom.Compta.Harmonisation
{
    /// <summary>
    /// Contrat du service de retaillage des comptes de la gestion commerciale.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IRetaillageServiceV1 : IServiceBase
    {
        /// <summary>
        /// Retaille les comptes des entreprises données.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 Retailler(ExternalContextV1 context, RetaillerParamsV1 parametres);
    }
}
