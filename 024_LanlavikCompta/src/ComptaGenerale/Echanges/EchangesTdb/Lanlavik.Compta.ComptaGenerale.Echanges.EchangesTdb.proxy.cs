/*
 * Declares two WCF contracts for the Tdb exchanges. IEchangesTdbService follows the same
 * ContexteEchangeBasique pattern as the IPA and ParametrageGE contracts, returning
 * ParametreRetourEchangeBasique in a BusinessResult. IEchangesTdbStreamingService exports with no
 * input and imports from one StreamParameters object, returning its own RetourExporterTDB and
 * RetourImporterTDB types.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IEchangesTdbService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IEchangesTdbServiceDynamic_ForWCF {
        
        /// <summary>
        /// SauvegarderEchangesTdb places the SQL provider before the file provider, and
        /// RemonterSauvegardeEchangesTdb reverses them. The two contexts are therefore different
        /// closed types and cannot be swapped.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> SauvegarderEchangesTdb(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.DefinitionEchangeTdb> contexte, System.Guid identifiantTraitement);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ParametreRetourEchangeBasique> RemonterSauvegardeEchangesTdb(Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ContexteEchangeBasique<Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportFichierEchangeBasique, Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.FournisseurSupportSQLEchangeBasique, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.DefinitionEchangeTdb> contexte, System.Guid identifiantTraitement);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IEchangesTdbStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IEchangesTdbStreamingServiceDynamic_ForWCF {
        
        /// <summary>
        /// ExporterTDB takes no parameter, so nothing in its signature selects what gets exported.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.RetourExporterTDB ExporterTDB();
        
        /// <summary>
        /// The import takes the base StreamParameters type rather than a Tdb-specific parameter
        /// type, unlike the other streaming operations in this document.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.RetourImporterTDB ImporterTDB(Lanlavik.ServiceModel.Streaming.StreamParameters sauvegardeAImporter);
    }
}
