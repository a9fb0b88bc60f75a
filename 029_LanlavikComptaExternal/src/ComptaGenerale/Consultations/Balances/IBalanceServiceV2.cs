using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Service externe de la balance, version 2
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IBalanceServiceV2 : IServiceBase
    {
        /// <summary>
        /// Balance des comptes sur les périodes demandées
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<BalanceV2> ChargerBalance(ExternalContextV1 contexte, ParamFiltreBalanceV2 paramFiltre);
    }
}
