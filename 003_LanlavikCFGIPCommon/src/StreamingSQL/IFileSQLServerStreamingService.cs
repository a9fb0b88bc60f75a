using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common.StreamingSQL
{
    /// <summary>
    /// Contrat du service FileSQLServerStreamingService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IFileSQLServerStreamingService : IServiceBase
    {
        /// <summary>
        ///EnvoiFichier
        /// </summary>
        /// <param name="parameterSendFileStream">タイプ "Lanlavik.CFGIP.Common.StreamingSQL.ParameterSendFileStream" のオブジェクト</param>
        /// <returns>タイプ "Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream" のオブジェクト</returns>
        [OperationContract]
        Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnvoiFichier(Lanlavik.CFGIP.Common.StreamingSQL.ParameterSendFileStream parameterSendFileStream);

        /// <summary>
        ///RecupereFichier
        /// </summary>
        /// <param name="param">タイプ "Lanlavik.CFGIP.Common.StreamingSQL.ParameterReceiveFileStream" のオブジェクト</param>
        /// <returns>タイプ "Lanlavik.CFGIP.Common.StreamingSQL.ResponseReceiveFileStream" のオブジェクト</returns>
        [OperationContract]
        Lanlavik.CFGIP.Common.StreamingSQL.ResponseReceiveFileStream RecupereFichier(Lanlavik.CFGIP.Common.StreamingSQL.ParameterReceiveFileStream param);
    }
}
