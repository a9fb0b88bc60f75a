using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    /// <summary>
    /// The wire contract is named IStocksService.
    /// </summary>
    [ServiceContract(Name = "IStocksService")]
    [StandardFaults]
    public interface IStocksServiceDynamic_ForWCF
    {
    }
}
