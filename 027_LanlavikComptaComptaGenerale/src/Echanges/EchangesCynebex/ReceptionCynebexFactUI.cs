/*
 * Reception summary as a data contract: a date range, a file type, an element count, and the first
 * and last operation dates. Member names start lowercase and no Name is set, so the serialized
 * elements use exactly these lowercase names.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Constantes;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    [DataContract]
    public class ReceptionCynebexFactUI
    {
        [DataMember]
        public DateTime dateDebut { get; set; }
        [DataMember]
        public DateTime dateFin { get; set; }
        [DataMember]
        public TypeFichierATraiterEchangeCynebex type { get; set; }
        [DataMember]
        public int nombreElement { get; set; }
        [DataMember]
        public DateTime datePremiereOperation { get; set; }
        [DataMember]
        public DateTime dateDerniereOperation { get; set; }
    }
}
