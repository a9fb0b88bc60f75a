/*
 * A data contract for one rate value and its optional start and end dates, serialized as
 * DateDebut, DateFin, Taux with an empty namespace.
 */
using System.Runtime.Serialization;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Interop
{
    [DataContract(Namespace = "")]
    public class ValeurTauxTVAInterop
    {
        [DataMember(Order = 0)]
        public DateTime? DateDebut { get; set; }
        [DataMember(Order = 1)]
        public DateTime? DateFin { get; set; }
        [DataMember(Order = 2)]
        public decimal Taux { get; set; }
    }
}
