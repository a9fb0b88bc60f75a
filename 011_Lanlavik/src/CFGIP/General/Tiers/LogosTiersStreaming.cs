/*
 * WCF message contract that returns tiers logos through the streaming response base.
 */
using Lanlavik.ServiceModel.Streaming;
using System;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [Serializable]
    [MessageContract]
    public class LogosTiersStreaming : StreamResponse
    {   
    }
}
