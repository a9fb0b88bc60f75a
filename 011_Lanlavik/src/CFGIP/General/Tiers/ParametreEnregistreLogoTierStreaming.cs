/*
 * WCF streaming parameters for saving one tiers image, with the logo type, tiers Guid and image
 * Guid sent as message headers.
 */
using Lanlavik.ServiceModel.Streaming;
using System;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [Serializable]
    [MessageContract]
    public class ParametreEnregistreLogoTierStreaming : StreamParameters
    {
        [MessageHeader]
        public TypeLogoTiers TypeLogoTiers { get; set; }

        [MessageHeader]
        public Guid IdTiers { get; set; }

        [MessageHeader]
        public Guid Id { get; set; }
    }
}
