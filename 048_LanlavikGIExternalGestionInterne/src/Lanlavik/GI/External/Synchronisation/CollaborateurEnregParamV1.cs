/*
 * Save request for collaborators: the CollaborateurV2 list and its content level. An omitted list
 * deserializes as null.
 */
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs;

using System.Runtime.Serialization;
using System.Collections.Generic;


namespace Lanlavik.GI.External.Synchronisation
{
    public class CollaborateurEnregParamV1
    {
        [DataMember]
        public List<CollaborateurV2> ListeCollaborateur { get; set; }

        [DataMember]
        public ContenuCollaborateurV1 NiveauContenu { get; set; }
    }
}
