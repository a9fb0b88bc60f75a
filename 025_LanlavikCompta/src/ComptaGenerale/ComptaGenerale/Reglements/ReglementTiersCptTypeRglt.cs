/*
 * Numbering state kept per dossier, account and payment type: the last number, the last generated
 * number, the transfer batch number, and the optional date of the last generation, which stays
 * null until one occurs.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Reglements;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    [DataContract]
    public class ReglementTiersCptTypeRglt
    {
        [DataMember]
        public System.Guid DossierId { get; set; }
        [DataMember]
        public System.Guid CompteId { get; set; }
        [DataMember]
        public TypeReglement TypeReglement { get; set; }
        [DataMember]
        public string DernierNumero { get; set; }
        [DataMember]
        public string DernierNumeroGenere { get; set; }
        [DataMember]
        public string NumeroLotVirement { get; set; }
        [DataMember]
        public DateTime? DateDerniereGeneration { get; set; }
    }
}
