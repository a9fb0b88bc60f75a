/*
 * Declares a single WCF operation that takes StreamParameters and returns a ResponseBase, so its
 * input travels through the streaming types rather than typed arguments.
 */
namespace Lanlavik.CFGIP.Common.ListesReferences {
    using System.Web.Services;
    using System.Xml.Serialization;

    
    [System.ServiceModel.ServiceContractAttribute(Name="IListesReferencesStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IListesReferencesStreamingServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.ResponseBase IntegrerListesDeReferences(Lanlavik.ServiceModel.Streaming.StreamParameters param);
    }
}
