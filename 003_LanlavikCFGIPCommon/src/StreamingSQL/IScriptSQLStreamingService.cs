using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common.StreamingSQL
{
    /// <summary>
    /// Contrat du service ScriptSQLStreamingService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IScriptSQLStreamingService : IServiceBase
    {
        /// <summary>
        ///ExecuterScript
        /// </summary>
        /// <param name="scriptStream">タイプ "Lanlavik.ServiceModel.Streaming.StreamParameters" のオブジェクト</param>
        /// <returns>タイプ "Lanlavik.ServiceModel.Streaming.ResponseBase" のオブジェクト</returns>
        [OperationContract]
        Lanlavik.ServiceModel.Streaming.ResponseBase ExecuterScript(Lanlavik.ServiceModel.Streaming.StreamParameters scriptStream);

        /// <summary>
        ///XMLVersBdd
        /// </summary>
        /// <param name="fichierXML">タイプ "Lanlavik.CFGIP.Common.StreamAvecTexte" のオブジェクト</param>
        /// <returns>タイプ "Lanlavik.ServiceModel.Streaming.ResponseBase" のオブジェクト</returns>
        [OperationContract]
        Lanlavik.ServiceModel.Streaming.ResponseBase XMLVersBdd(Lanlavik.CFGIP.Common.StreamAvecTexte fichierXML);
    }
}
