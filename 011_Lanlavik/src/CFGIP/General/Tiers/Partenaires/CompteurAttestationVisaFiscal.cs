/*
 * Records, for each closing year, the last attestation number used. A list of these sits in
 * ImmatriculationPartenaireCFGIP.ListeCompteurAttestation.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class CompteurAttestationVisaFiscal
    {
        [DataMember(Name = "A")]
        public Int32 AnneeCloture { get; set; }

        [DataMember(Name = "B")]
        public Int32 DernierNumeroAttestationUtilise { get; set; }
    }
}
