/*
 * Partner registration settings: approval number and date, bank code, convention number and date,
 * fiscal visa and numbering flags, and per-year attestation counters.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class ImmatriculationPartenaireCFGIP
    {
        [DataMember(Name = "A")]
        public String NumeroAgrement { get; set; }

        [DataMember(Name = "B")]
        public Nullable<DateTime> DateAgrement { get; set; }

        [DataMember(Name = "C")]
        public String CodeBanque { get; set; }

        [DataMember(Name = "D")]
        public Boolean VisaFiscal { get; set; }

        [DataMember(Name = "E")]
        public Boolean IncrementationAutoNumeroRegistre { get; set; }

        [DataMember(Name = "F")]
        public Boolean ControleChronologieRegistre { get; set; }

        [DataMember(Name = "G")]
        public Boolean IncrementationAutoNumerosAttestation { get; set; }

        [DataMember(Name = "I")]
        public String NumeroConvention { get; set; }

        [DataMember(Name = "J")]
        public Nullable<DateTime> DateConvention { get; set; }

        [DataMember(Name = "H")]
        public List<CompteurAttestationVisaFiscal> ListeCompteurAttestation { get; set; }
    }
}
