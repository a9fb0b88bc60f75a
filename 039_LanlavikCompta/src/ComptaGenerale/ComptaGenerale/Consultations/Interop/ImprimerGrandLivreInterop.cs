/*
 * Carries a date range, a Compte code, a TypeEcri code, four integer options, an EtatGL string and
 * a SituationId as one data contract.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Interop
{
    /// <summary>
    /// The empty Namespace puts the elements in no XML namespace. The Order values fix element
    /// order, so renumbering them changes the serialized layout.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ImprimerGrandLivreInterop
    {
        [DataMember(Order = 0)]
        public DateTime DtDeb { get; set; }
        [DataMember(Order = 1)]
        public DateTime DtFin { get; set; }
        [DataMember(Order = 2)]
        public string Compte { get; set; }
        [DataMember(Order = 3)]
        public string TypeEcri { get; set; }
        [DataMember(Order = 4)]
        public int Lettrage { get; set; }
        [DataMember(Order = 5)]
        public int Pointage { get; set; }
        [DataMember(Order = 6)]
        public int Mouvemente { get; set; }
        [DataMember(Order = 7)]
        public int Solde { get; set; }
        [DataMember(Order = 8)]
        public string EtatGL { get; set; }
        [DataMember(Order = 9)]
        public Guid SituationId { get; set; }
    }
}
