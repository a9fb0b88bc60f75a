/*
 * Declares a service contract, marked with StandardFaults, with one operation that takes
 * application code, version and client id strings and returns a BusinessResult of TiersMainteneur.
 */
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [ServiceContract]
    [StandardFaults]
    public interface ITiersMainteneurService : IServiceBase
    {
        [OperationContract]
        BusinessResult<TiersMainteneur> DonnerTiersMainteneur(string codeApplication, string versionApplication, string clientId);
    }
}
