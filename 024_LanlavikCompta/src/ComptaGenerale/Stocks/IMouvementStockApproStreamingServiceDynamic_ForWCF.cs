/*
 * Declares a WCF contract whose single operation returns the stock/supply movements selected by a
 * FiltreMvtTransfertStock as a StreamResponse rather than a BusinessResult list.
 */
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    [ServiceContract(Name = "IMouvementStockApproStreamingService")]
	[StandardFaults]
    public interface IMouvementStockApproStreamingServiceDynamic_ForWCF
    {
		[OperationContract]
        StreamResponse ChargerListeMvtStockAppro(FiltreMvtTransfertStock filtreMvtTransfertStock);        
    }
}
