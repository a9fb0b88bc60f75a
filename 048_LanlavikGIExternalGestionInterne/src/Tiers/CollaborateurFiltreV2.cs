/*
 * Filters collaborators by one ContenuCollaborateurV1 value instead of V1's list of site codes.
 */
using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class CollaborateurFiltreV2
    {
        [DataMember]
        public ContenuCollaborateurV1 ContenuCollaborateur { get; set; }
    }
}
