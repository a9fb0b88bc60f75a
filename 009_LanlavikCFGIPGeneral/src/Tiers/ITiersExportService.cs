/*
 * WCF contract for reading, saving and deleting the TiersExport of a tiers, identified by the
 * tiers Guid. Reading and saving run on a ConnectBase that the caller supplies, while deletion
 * takes only the id.
 */
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [ServiceContract]
    [StandardFaults]
    public interface ITiersExportService : IServiceBase
    {
        [OperationContract]
        Lanlavik.Data.BusinessResult<TiersExport> LireTiersExport(Guid tiersId, Lanlavik.Data.ConnectBase connexion);
        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistreTiersExport(TiersExport tiersExport, Lanlavik.Data.ConnectBase connexion);
        [OperationContract]
        Lanlavik.Data.BusinessResult SupprimerTiersExport(Guid tiersId);
    }
}
