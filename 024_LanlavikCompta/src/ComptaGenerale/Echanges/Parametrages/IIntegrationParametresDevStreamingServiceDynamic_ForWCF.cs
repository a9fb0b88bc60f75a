/*
 * Declares the WCF contract IIntegrationParametresDevStreamingService with two request-reply
 * operations that both return ResponseBase. Integrer takes a ParametresEnvoiFichierStream, and
 * AppelBidon takes no parameter.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IIntegrationParametresDevStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IIntegrationParametresDevStreamingServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.ResponseBase Integrer(Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages.ParametresEnvoiFichierStream paramIn);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.ResponseBase AppelBidon();
    }
}
