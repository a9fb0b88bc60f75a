using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Contrat du service CFGIPCommonDeviseService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICFGIPCommonDeviseService : IServiceBase
    {
        ///<summary>
        ///	ObtenirDeviseParDefaut  Proxy for ICFGIPCommonDeviseService
        ///</summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult<string> ObtenirDeviseParDefaut();

        ///<summary>
        ///	ObtenirDevisePourPays  Proxy for ICFGIPCommonDeviseService
        ///</summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult<string> ObtenirDevisePourPays(string codePays, System.DateTime dateDevise);
    }
}
