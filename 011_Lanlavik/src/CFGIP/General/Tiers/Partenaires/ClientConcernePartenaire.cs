/*
 * Data contract for a client linked to a partner: identity, contact details, membership period,
 * register number, and signature and termination dates. Wire names are single letters. Renaming a
 * C# property leaves the contract unchanged, but changing a letter changes what the other side
 * must send.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class ClientConcernePartenaire
    {
        /// <summary>
        /// A non-nullable Guid, so it holds Guid.Empty until a value is assigned.
        /// </summary>
        [DataMember(Name = "A")]
        public Guid Id { get; set; }

        [DataMember(Name = "B")]
        public String Code { get; set; }

        [DataMember(Name = "E")]
        public String CodePostal { get; set; }

        [DataMember(Name = "F")]
        public String Ville { get; set; }

        [DataMember(Name = "G")]
        public String Email { get; set; }

        [DataMember(Name = "H")]
        public String TelephoneFixe { get; set; }

        [DataMember(Name = "I")]
        public String TelephonePortable { get; set; }

        [DataMember(Name = "J")]
        public String NomComplet { get; set; }

        [DataMember(Name = "K")]
        public String NumeroAdherent { get; set; }

        /// <summary>
        /// Every date here, and NumeroRegistre, is nullable, so an unset value is null rather than
        /// DateTime.MinValue or 0.
        /// </summary>
        [DataMember(Name = "L")]
        public Nullable<DateTime> DateDebutAdhesion { get; set; }

        [DataMember(Name = "M")]
        public Nullable<DateTime> DateFinAdhesion { get; set; }

        [DataMember(Name = "N")]
        public Nullable<Int32> NumeroRegistre { get; set; }

        [DataMember(Name = "O")]
        public Nullable<DateTime> DateSignature { get; set; }

        [DataMember(Name = "P")]
        public Nullable<DateTime> DateResiliation { get; set; }

        [DataMember(Name = "Q")]
        public Nullable<DateTime> DateEffetSignature { get; set; }

        [DataMember(Name = "R")]
        public Nullable<DateTime> DateEffetResiliation { get; set; }
    }
}
