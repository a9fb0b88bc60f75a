using System;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages
{
    /// <summary>
    /// The wire contract is named IParamStockApproGLService.
    /// </summary>
    [ServiceContract(Name = "IParamStockApproGLService")]
	[StandardFaults]
    public interface IParamStockApproGLServiceDynamic_ForWCF
    {
		/// <summary>
		/// Loads the full settings. The variant below returns the same type but fills in only the
		/// fields used by analytical management.
		/// </summary>
		[OperationContract]
        BusinessResult<ParamStocksApproGL> ChargerParamStocksApproGL(Guid dossierId);        
		
		/// <summary>
        /// Obtiens les paramètres stocks d'une comptabilité (GL)
        /// mais uniquement les données utilisées dans la gestion analytique
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<ParamStocksApproGL> ChargerParamStocksApproGLPourGLAnalytique(Guid dossierId);        
		
		/// <summary>
		/// Takes the settings object alone, so the dossier must be set inside it.
		/// </summary>
		[OperationContract]
        BusinessResult EnregistrerParamStocksApproGL(ParamStocksApproGL paramStocksApproGL);        
    }
}
