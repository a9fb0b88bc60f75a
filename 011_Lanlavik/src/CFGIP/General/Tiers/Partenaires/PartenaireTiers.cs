/*
 * Links a partner to a tiers and stores the tiers' profession, place of practice, observations,
 * approval number, membership period and fiscal visa memberships.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class PartenaireTiers
    {
        [DataMember(Name = "A")]
        public Guid PartenaireId { get; set; }

        [DataMember(Name = "B")]
        public Guid TiersId { get; set; }

        [DataMember(Name = "I")]
        public String Profession { get; set; }

        [DataMember(Name = "J")]
        public String LieuExercice { get; set; }

        [DataMember(Name = "D")]
        public String Observations { get; set; }

        [DataMember(Name = "F")]
        public String NumeroAgrement { get; set; }

        [DataMember(Name = "G")]
        public Nullable<DateTime> DateDebutAdhesion { get; set; }

        [DataMember(Name = "H")]
        public Nullable<DateTime> DateFinAdhesion { get; set; }

        [DataMember(Name = "C")]
        public List<AdhesionVisaFiscal> ListeAdhesionVisaFiscal { get; set; }

        /// <summary>
        /// Has no DataMember, so under DataContract it is never serialized. It stays null after
        /// deserialization and only carries a value within one process.
        /// </summary>
        public TypeAdhesionVisaFiscal? TypeAdhesion { get; set; }
    }
}
