/*
 * Serializes a commitment with a key Id, a number and a label. Id has no Order, so it is written
 * first.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel
{
    [DataContract(Namespace = "")]
    public class EngagementsInteropEntity
    {
        [Key]
        [DataMember]
        public Guid Id { get; set; }

        [DataMember(Order = 1)]
        public string Numero { get; set; }

        [DataMember(Order = 2)]
        public string Libelle { get; set; }        
    }
}
