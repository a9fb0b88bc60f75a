/*
 * Declares the WCF contract IEchangesIpaService with three request-reply operations. Two of them
 * take a ContexteEchangeBasique closed over DefinitionEchangeIpa plus an identifiantTraitement
 * Guid, and return ParametreRetourEchangeBasique in a BusinessResult. CopierEtImporterIPA takes a
 * single IPADataTransfert object and returns an IPADataTransfertResponse directly.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IEchangesIpaService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IEchangesIpaServiceDynamic_ForWCF {
        
        /// <summary>
        /// ExporterIpa closes the context with the SQL provider first and the file provider second,
        /// and ImporterIpa uses the opposite order. These are two distinct closed generic types, so
        /// a context built for one operation cannot be passed to the other.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> ExporterIpa(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.DefinitionEchangeIpa> contexte, System.Guid identifiantTraitement);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> ImporterIpa(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.DefinitionEchangeIpa> contexte, System.Guid identifiantTraitement);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.IPADataTransfertResponse CopierEtImporterIPA(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.IPADataTransfert iPADataTransfert);
    }
}
