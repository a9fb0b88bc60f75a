/*
 * Response message for streaming a mail template; it adds nothing to StreamResponse.
 */
using Lanlavik.ServiceModel.Streaming;

using System;

using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    [MessageContract, Serializable]
    public class ModeleMailStreamResponse : StreamResponse
    {
    }
}
