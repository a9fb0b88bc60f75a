/*
 * WCF streaming parameters for a natural person's photo, naming the tiers by a Guid in a header.
 */
using Lanlavik.ServiceModel.Streaming;
using System;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [Serializable]
    [MessageContract]
    public class ParametrePhotoPersonnePhysiqueStreaming : StreamParameters
    {
        [MessageHeader]
        public Guid TiersId { get; set; }
    }
}
