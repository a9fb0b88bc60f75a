/*
 * Save request for clients: the ClientV2 list, a content level and a notification flag. When
 * omitted from the message, the flag deserializes as false and the list as null.
 */
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.Synchronisation
{
    [DataContract]
    public class ClientEnregParamV1
    {
        [DataMember]
        public List<ClientV2> ListeClient { get; set; }

        [DataMember]
        public ContenuClientV1 NiveauContenu { get; set; }

        [DataMember]
        public bool EffectuerEnvoiNotification { get; set; }
    }
}
