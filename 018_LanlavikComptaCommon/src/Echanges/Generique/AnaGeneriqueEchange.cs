/*
 * Data contract for an analytic exchange line: activity, axis and quantity codes, an order, a
 * parent identifier and an optional percentage. Nullable members such as the prorata flag may be
 * sent as null.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Echanges.Generique
{
    [DataContract]
    public class AnaGeneriqueEchange
    {
        [DataMember]
        public string ActiviteCode { get; set; }

        [DataMember]
        public string AxeCode { get; set; }

        [DataMember]
        public bool? EstRepartitionProrata { get; set; }

        [DataMember]
        public int Ordre { get; set; }

        [DataMember]
        public Guid ParentId { get; set; }

        [DataMember]
        public decimal? Pourcentage { get; set; }

        [DataMember]
        public string QuantiteCode { get; set; }

        [DataMember]
        public string RadActi { get; set; }

        [DataMember]
        public string RadDecoupe { get; set; }
    }
}
