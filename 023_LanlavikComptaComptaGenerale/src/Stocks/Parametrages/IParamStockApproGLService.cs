using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages
{
    /// <summary>
    /// WCF contract for the supply stock GL settings. Loading is keyed by dossier id, while saving
    /// takes only the settings object, which must therefore carry its own dossier reference.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParamStockApproGLService : IServiceBase
    {
        /// <summary>
        /// Permet de récupérer les paramètres stocks approvisionnement GL
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns>ParamStocksApproGL</returns>
        [OperationContract]
        BusinessResult<ParamStocksApproGL> ChargerParamStocksApproGL(Guid dossierId);

        /// <summary>
        /// Permet de récupérer les paramètres stocks approvisionnement GL Analytique
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns>ParamStocksApproGL similaire à la GL FAC sur l'ecole </returns>
        [OperationContract]
        BusinessResult<ParamStocksApproGL> ChargerParamStocksApproGLPourGLAnalytique(Guid dossierId);

        /// <summary>
        /// Permet d'enregistrer les paramètres stocks appro GL
        /// </summary>
        /// <param name="paramStocksApproGL"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult EnregistrerParamStocksApproGL(ParamStocksApproGL paramStocksApproGL);
    }
}
