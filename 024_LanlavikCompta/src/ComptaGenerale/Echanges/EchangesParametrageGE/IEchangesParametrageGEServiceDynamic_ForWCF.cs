/*
 * Declares the WCF contract IEchangesParametrageGEService. Its two operations take a
 * ContexteEchangeBasique closed over DefinitionEchangeParametrageGE plus an identifiantTraitement
 * Guid, and return ParametreRetourEchangeBasique in a BusinessResult. This is the same shape as
 * the IPA and Tdb exchange contracts.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IEchangesParametrageGEService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IEchangesParametrageGEServiceDynamic_ForWCF {
        
        /// <summary>
        /// SauvegarderEchangesParametrageGE places the SQL provider before the file provider, and
        /// RemonterSauvegardeEchangesParametrageGE reverses them. The two operations therefore take
        /// different closed context types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> SauvegarderEchangesParametrageGE(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.DefinitionEchangeParametrageGE> contexte, System.Guid identifiantTraitement);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> RemonterSauvegardeEchangesParametrageGE(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.DefinitionEchangeParametrageGE> contexte, System.Guid identifiantTraitement);
    }
}
