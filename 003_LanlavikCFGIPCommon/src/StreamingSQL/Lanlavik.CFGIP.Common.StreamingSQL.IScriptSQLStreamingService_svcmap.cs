/*
 * Declares the WCF contract with ExecuterScript, which takes a script as StreamParameters, and
 * XMLVersBdd, which takes a StreamAvecTexte. Both reply with a ResponseBase.
 */
namespace Lanlavik.CFGIP.Common.StreamingSQL {
    using System.Web.Services;
    using System.Xml.Serialization;

    
    [System.ServiceModel.ServiceContractAttribute(Name="IScriptSQLStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IScriptSQLStreamingServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.ResponseBase ExecuterScript(Lanlavik.ServiceModel.Streaming.StreamParameters scriptStream);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.ResponseBase XMLVersBdd(Lanlavik.CFGIP.Common.StreamAvecTexte fichierXML);
    }
}
