/*
 * Serializable pair of Guids identifying one entry (EcritureId) and a journal (JournaId).
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class EcriRegulUI
    {
        [DataMember]
        public Guid EcritureId { get; set; }
        
        [DataMember]
        public Guid JournaId { get; set; }
    }
}
