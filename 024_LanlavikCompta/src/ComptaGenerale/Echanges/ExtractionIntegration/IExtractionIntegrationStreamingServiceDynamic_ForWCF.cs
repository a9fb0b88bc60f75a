/*
 * Declares the WCF contract IExtractionIntegrationStreamingService with seven request-reply
 * operations. They cover integration and extraction for V13, COFTW and COFTWDemat, plus a COFTW
 * consolidation extraction. Each takes one parameter object and returns one result object without
 * a BusinessResult, and all these types come from the EchangesPrestataires.Parametrages namespace.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IExtractionIntegrationStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IExtractionIntegrationStreamingServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingEP IntegrationEchangePrestataireV13(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresIntegrationStreamingEP13 parametresIntegration);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingEP ExtractionEchangePrestataireV13(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingEP13 parametresExtraction);
        
        /// <summary>
        /// The COFTW integration and its Demat variant both take
        /// ParametresIntegrationStreamingCOFTW and return RetourIntegrationStreamingCOFTW, so they
        /// differ only by operation name on the wire. Only V13 has its own integration types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingCOFTW IntegrationEchangePrestataireCOFTW(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresIntegrationStreamingCOFTW parametresIntegration);
        
        /// <summary>
        /// The three extractions COFTW, COFTWDemat and COFTWConsolidation share
        /// ParametresExtractionStreamingCOFTW and RetourExtractionStreamingCOFTW. A field added to
        /// either type reaches all three operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW ExtractionEchangePrestataireCOFTW(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingCOFTW parametresExtraction);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourIntegrationStreamingCOFTW IntegrationEchangePrestataireCOFTWDemat(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresIntegrationStreamingCOFTW parametresIntegration);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW ExtractionEchangePrestataireCOFTWDemat(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingCOFTW parametresExtraction);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourExtractionStreamingCOFTW ExtractionEchangePrestataireCOFTWConsolidation(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametresExtractionStreamingCOFTW parametresExtraction);
    }
}
