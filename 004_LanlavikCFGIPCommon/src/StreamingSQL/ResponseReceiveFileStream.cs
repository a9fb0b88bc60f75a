using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.CFGIP.Common.StreamingSQL
{
    /// <summary>
    /// Réponse du stream en réception.
    /// </summary>
    [Serializable]
    [MessageContract]
	public class ResponseReceiveFileStream : StreamResponse
    {
    }
}
