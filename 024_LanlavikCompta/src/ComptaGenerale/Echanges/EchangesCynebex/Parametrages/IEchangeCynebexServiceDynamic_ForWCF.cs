/*
 * Declares the WCF contract IEchangeCynebexService with two request-reply operations. Receiving
 * takes a ContexteFichierVersSQLEchangeCynebex context and sending takes a
 * ContexteSQLVersFichierEchangeCynebex context. Each also takes an identifiantTraitement Guid and
 * returns a plain BusinessResult.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IEchangeCynebexService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IEchangeCynebexServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult RecevoirEchangeCynebex(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages.ContexteFichierVersSQLEchangeCynebex contexte, System.Guid identifiantTraitement);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnvoiEchangeCynebex(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages.ContexteSQLVersFichierEchangeCynebex contexte, System.Guid identifiantTraitement);
    }
}
