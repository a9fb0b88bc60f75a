/*
 * Declares the WCF contract for sending a file to and receiving a file from the SQL server. Each
 * direction has its own parameter and response types from the StreamingSQL namespace.
 */
namespace Lanlavik.CFGIP.Common.StreamingSQL {
    using System.Web.Services;
    using System.Xml.Serialization;

    
    [System.ServiceModel.ServiceContractAttribute(Name="IFileSQLServerStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IFileSQLServerStreamingServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnvoiFichier(Lanlavik.CFGIP.Common.StreamingSQL.ParameterSendFileStream parameterSendFileStream);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.CFGIP.Common.StreamingSQL.ResponseReceiveFileStream RecupereFichier(Lanlavik.CFGIP.Common.StreamingSQL.ParameterReceiveFileStream param);
    }
}
