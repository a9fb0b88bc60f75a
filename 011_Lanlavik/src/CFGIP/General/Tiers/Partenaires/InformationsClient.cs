/*
 * Client details held for a partner: profession, place of practice, observations, fiscal visa
 * memberships, and membership number and period.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class InformationsClient
    {
        [DataMember(Name = "A")]
        public String Profession { get; set; }

        [DataMember(Name = "B")]
        public String LieuExercice { get; set; }

        /// <summary>
        /// G is declared third but, with no Order set, is serialized last, after F. Declaration
        /// order does not decide the wire order.
        /// </summary>
        [DataMember(Name = "G")]
        public String Observations { get; set; }

        [DataMember(Name = "C")]
        public List<AdhesionVisaFiscal> ListeAdhesionVisaFiscal { get; set; }

        [DataMember(Name = "D")]
        public String NumeroAdherent { get; set; }

        [DataMember(Name = "E")]
        public Nullable<DateTime> DateDebutAdhesion { get; set; }

        [DataMember(Name = "F")]
        public Nullable<DateTime> DateFinAdhesion { get; set; }
    }
}
