using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    /// <summary>
    /// Streaming counterpart of the stock movement loader. It takes a single filter object and
    /// returns a StreamResponse, so large result sets are not buffered as one message.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IMouvementStockApproStreamingService : IServiceBase
    {
        /// <summary>
        /// Permet de charger la liste de mouvement stocks approvisionnement appelé par les api reporting (génération Grid)
        /// </summary>
        [OperationContract]
        StreamResponse ChargerListeMvtStockAppro(FiltreMvtTransfertStock filtreMvtTransfertStock);
    }
}
