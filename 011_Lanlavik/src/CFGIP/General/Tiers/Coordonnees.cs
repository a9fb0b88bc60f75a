/*
 * Holds phone, fax, email and website details for one record identified by Id. DataMember has no
 * Name here, so the property names themselves are the serialized names.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// <para>Nom : Coordonnees</para>
    /// <para>Libellé : Coordonnees</para>
    /// <para>Description : Coordonnees</para>
    /// </summary>
    [DataContract]
    public class Coordonnees
    {
        /// <summary>
        /// The Key attribute from Lanlavik.Data marks Id; renaming it changes the serialized member
        /// name.
        /// </summary>
        [Key]
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string TelephoneFixe { get; set; }

        [DataMember]
        public string TelephonePortable { get; set; }

        [DataMember]
        public string TelephoneFax { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string SiteWeb { get; set; }
    }
}
