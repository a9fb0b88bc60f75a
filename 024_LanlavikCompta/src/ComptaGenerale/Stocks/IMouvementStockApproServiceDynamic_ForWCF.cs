/*
 * Declares a WCF contract with one operation that loads a folder's stock/supply movements for a
 * given list of movement ids, wrapped in a BusinessResult.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    [ServiceContract(Name = "IMouvementStockApproService")]
	[StandardFaults]
    public interface IMouvementStockApproServiceDynamic_ForWCF
    {
		[OperationContract]
        BusinessResult<List<MouvementStockAppro>> ChargerListeMouvementStockAppro(Guid dossierId, List<Guid> listeMouvementId);        
    }
}
