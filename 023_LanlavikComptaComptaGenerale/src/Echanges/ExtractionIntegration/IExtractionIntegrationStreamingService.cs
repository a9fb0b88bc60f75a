/*
 * Declares streaming integration and extraction operations for provider exchanges in the V13 and
 * COFTW formats, including Demat and Consolidation variants. Each operation returns its own result
 * type directly rather than a BusinessResult.
 */
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration
{
    [ServiceContract]
    [StandardFaults]
    public interface IExtractionIntegrationStreamingService : IServiceBase
    {
        [OperationContract]
        RetourIntegrationStreamingEP IntegrationEchangePrestataireV13(ParametresIntegrationStreamingEP13 parametresIntegration);

        [OperationContract]
        RetourExtractionStreamingEP ExtractionEchangePrestataireV13(ParametresExtractionStreamingEP13 parametresExtraction);

        [OperationContract]
        RetourIntegrationStreamingCOFTW IntegrationEchangePrestataireCOFTW(ParametresIntegrationStreamingCOFTW parametresIntegration);

        [OperationContract]
        RetourExtractionStreamingCOFTW ExtractionEchangePrestataireCOFTW(ParametresExtractionStreamingCOFTW parametresExtraction);

        /// <summary>
        /// The COFTW Demat operations take the same parameter and return types as the plain COFTW
        /// pair; only the operation itself differs.
        /// </summary>
        [OperationContract]
        RetourIntegrationStreamingCOFTW IntegrationEchangePrestataireCOFTWDemat(ParametresIntegrationStreamingCOFTW parametresIntegration);

        [OperationContract]
        RetourExtractionStreamingCOFTW ExtractionEchangePrestataireCOFTWDemat(ParametresExtractionStreamingCOFTW parametresExtraction);

        /// <summary>
        /// Consolidation has only an extraction operation, with no matching integration operation.
        /// </summary>
        [OperationContract]
        RetourExtractionStreamingCOFTW ExtractionEchangePrestataireCOFTWConsolidation(ParametresExtractionStreamingCOFTW parametresExtraction);
    }
}
