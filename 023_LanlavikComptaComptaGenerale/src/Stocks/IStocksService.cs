using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    /// <summary>
    /// Contrat WCF du service des stocks ; il n'expose que les membres de IServiceBase.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IStocksService : IServiceBase
    {
    }
}
