/*
 * Declares the WCF contract that checks whether reference-list integration is needed, in one of
 * two ways: from a list of schema names, or from a map of schema name to int version number. A
 * third operation takes no parameters and returns only a BusinessResult.
 */
namespace Lanlavik.CFGIP.Common.ListesReferences {
    using System.Web.Services;
    using System.Xml.Serialization;
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IListesReferencesService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IListesReferencesServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> VerifierIntegrationListesRefsNecessaireParDate(System.Collections.Generic.List<string> listeSchema);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> VerifierIntegrationNecessaireParNrVersionListeRef(System.Collections.Generic.Dictionary<string, int> dicoSchemaParNrVersionRef);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ForcerVerificationsPourMiseAJour();
    }
}
