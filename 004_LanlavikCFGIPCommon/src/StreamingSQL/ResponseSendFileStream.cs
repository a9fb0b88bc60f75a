using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.CFGIP.Common.StreamingSQL
{
    /// <summary>
    /// Réponse du stream en envoi.
    /// </summary>
    [Serializable]
    [MessageContract]
	public class ResponseSendFileStream : ResponseBase
    {
    }
}
