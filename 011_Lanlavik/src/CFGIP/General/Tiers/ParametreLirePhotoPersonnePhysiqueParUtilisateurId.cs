/*
 * WCF message contract that requests a natural person's photo by user Guid, sent as a message
 * header.
 */
using Lanlavik.ServiceModel.Streaming;
using System;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [Serializable]
    [MessageContract]
    public class ParametreLirePhotoPersonnePhysiqueParUtilisateurId : ParametersBase
    {
        [MessageHeader]
        public Guid UtilisateurId { get; set; }
    }
}
