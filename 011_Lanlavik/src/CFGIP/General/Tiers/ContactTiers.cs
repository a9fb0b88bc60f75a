/*
 * Ties a PersonnePhysique contact to a tiers, with an active flag, an optional function and a
 * comment.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Information relative à un contact
    /// </summary>
    [DataContract]
    public class ContactTiers
    {
        /// <summary>
        /// Identifies the contact person; the full person is also carried in Contact.
        /// </summary>
        [DataMember(Name = "A")]
        public Guid PersonnePhysiqueTiersId { get; set; }

        [DataMember(Name = "B")]
        public Guid TiersId { get; set; }

        [DataMember(Name = "C")]
        public bool Actif { get; set; }

        [DataMember(Name = "D")]
        public Guid? FonctionInterlocuteurId { get; set; }

        /// <summary>
        /// The nested person is serialized using its own data contract.
        /// </summary>
        [DataMember(Name = "E")]
        public PersonnePhysique Contact { get; set; }

        [DataMember(Name = "F")]
        public string Commentaire { get; set; }
    }
}
