/*
 * Serialized criteria naming one client by IdClient, with the entering collaborator, a
 * non-nullable entry date, and a flag to bypass rights management.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class CriteresLireClientChoixEntrepriseV2
    {
        [DataMember]
        public Guid CollaborateurEntree { get; set; }
        [DataMember]
        public DateTime DateEntree { get; set; }
        [DataMember]
        public Guid IdClient { get; set; }
        [DataMember]
        public bool OutrepasserGestionDroits { get; set; }
    }
}
