/*
 * Declares a separate WCF contract, named ILettrageStreamingService, whose single operation takes
 * an AnomaliesParameters object and returns a StreamResponse instead of a BusinessResult.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="ILettrageStreamingService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ILettrageStreamingServiceDynamic_ForWCF
    {
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeAnomalies(AnomaliesParameters paramsAnomalies);
    }
}
