/*
 * Base definition shared by ordered treatments: user code and identifier, an optional collaborator
 * identifier, and a flag for silent execution, all serialized as data members.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes
{
    [DataContract]
    public class DefinitionTraitementOrdonneBase
    {
        [DataMember]
        public string CodeUtilisateur { get; set; }

        [DataMember]
        public Guid UtilisateurId { get; set; }

        [DataMember]
        public Guid? CollaborateurId { get; set; }

        [DataMember]
        public bool EstTraitementSilencieux { get; set; }
    }
}
