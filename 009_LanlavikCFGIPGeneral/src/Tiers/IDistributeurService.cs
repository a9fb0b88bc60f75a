/*
 * WCF contract returning, inside a BusinessResult, the Distributeur for an application code and a
 * client identifier given as a string.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [ServiceContract]
    [StandardFaults]
    public interface IDistributeurService : IServiceBase
    {

        [OperationContract]
        Data.BusinessResult<Distributeur> DonnerDistributeur(string codeApplication, string clientId);
    }
}
