/*
 * One accounting module entry for a collaborative client: its code carrying the Key attribute, an
 * active flag and the collaborative access type.
 */
using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    [DataContract]
    public class ModuleComptaCollaboratif
    {
        [DataMember]
        [Key]
        public string Code { get; set; }

        [DataMember]
        public bool Actif { get; set; }

        [DataMember]
        public TypeAccesComptaCollaboratif TypeAccesCollaboratif { get; set; }
    }
}
