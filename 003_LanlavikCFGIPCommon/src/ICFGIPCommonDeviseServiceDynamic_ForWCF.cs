/*
 * Declares a WCF contract published as ICFGIPCommonDeviseService with two request-reply
 * operations. One takes no input, the other a country code and a date, and each returns a
 * BusinessResult carrying a string.
 */
namespace Lanlavik.CFGIP.Common {
    using System;

    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    [System.ServiceModel.ServiceContractAttribute(Name = "ICFGIPCommonDeviseService")]
    public interface ICFGIPCommonDeviseServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> ObtenirDeviseParDefaut();
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> ObtenirDevisePourPays(string codePays, System.DateTime dateDevise);
    }
}
