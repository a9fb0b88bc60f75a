/*
 * WCF message contract that asks for the logos of one tiers, named by IdTiers in a header.
 */
using Lanlavik.ServiceModel.Streaming;
using System;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [Serializable]
    [MessageContract]
    public class ParametreLireLogosTiersStreaming : ParametersBase
    {
        [MessageHeader]
        public Guid IdTiers { get; set; }
    }
}
