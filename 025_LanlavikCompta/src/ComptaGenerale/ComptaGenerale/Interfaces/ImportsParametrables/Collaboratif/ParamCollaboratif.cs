/*
 * Carries the ids a collaborative call needs to locate a domain, folder, folder interface and
 * import run, plus the calling user's code and id. Guid members left unset read as Guid.Empty.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
    /// <summary>
    /// Gson de transit pour le collaboratif afin d'avoir les ids
    /// </summary>
    [DataContract]
    public class ParamCollaboratif
    {
        [DataMember]
        public Int32 DomaineId { get; set; }
        [DataMember]
        public Guid DossierId { get; set; }
        [DataMember]
        public Guid InterfaceDossierId { get; set; }
        [DataMember]
        public Guid ImportDossierId { get; set; }
        [DataMember]
        public String CodeUtilisateur { get; set; }
        [DataMember]
        public Guid UtilisateurId { get; set; }
    }
}
