/*
 * Ties one line separator string to a domain and a Guid interface, identified by its own Guid Id.
 * Without Order values it serializes as DomaineId, Id, InterfaceId, then Separateur.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class SeparateurLigne
    {
        [DataMember]
        public String Separateur { get; set; }

        [DataMember]
        public Int32 DomaineId { get; set; }

        [DataMember]
        public Guid InterfaceId { get; set; }

        [DataMember]
        public Guid Id { get; set; }
    }
}
