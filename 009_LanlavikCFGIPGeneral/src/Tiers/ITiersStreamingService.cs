/*
 * WCF contract with a single operation that loads the TiersInfosListe data as a StreamResponse,
 * driven by a TiersInfosListeStreamParameters object.
 */
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [ServiceContract]
    [StandardFaults]
    public interface ITiersStreamingService : IServiceBase
    {
        [OperationContract]
        StreamResponse ChargerListeTiersInfosListe(TiersInfosListeStreamParameters parametres);
    }
}
