/*
 * Serializable parameters for an interval lookup, grouping the dossier and period Guids, a flag
 * for reloading the cycle list, the balance type and a ProgTrvPerio value in one object.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    [DataContract]
    public class IntervLookupParams
    {
        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public Guid PeriodeId { get; set; }

        [DataMember]
        public bool EstListeCycleARecharger { get; set; }

        [DataMember]
        public TypeBalance TypeBalance { get; set; }
        
        [DataMember]
        public ProgTrvPerio ProgTrvPerio { get; set; }
    }
}
