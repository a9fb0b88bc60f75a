/*
 * Describes one establishment of a company as a data contract: its own Guid, the Guid of the
 * owning company tiers, identifiers, contact data, dates, a description and bank accounts.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Each member has a one-letter serialized name, so a property can be renamed freely, but
    /// changing a Name changes the exchanged data.
    /// </summary>
    [DataContract]
    public class Etablissement : IIdentifiable
    {
        [Key]
        [DataMember(Name = "A")]
        public Guid Id { get; set; }

        [DataMember(Name = "B")]
        public Guid EntrepriseTiersId { get; set; }

        [DataMember(Name = "C")]
        public string Nic { get; set; }

        [DataMember(Name = "D")]
        public string Code { get; set; }

        [DataMember(Name = "E")]
        public Coordonnees Coordonnees { get; set; }

        [DataMember(Name = "F")]
        public DateTime? DateCreation { get; set; }

        [DataMember(Name = "G")]
        public DateTime? DateCessation { get; set; }

        [DataMember(Name = "H")]
        public EtablissementDescription Description { get; set; }

        [DataMember(Name = "I")]
        public List<CompteBancaire> ComptesBancaires { get; set; }

        /// <summary>
        /// Principal and EstSiegeSocial are nullable, so null stays distinct from false on the
        /// wire.
        /// </summary>
        [DataMember(Name = "J")]
        public bool? Principal { get; set; }

        [DataMember(Name = "K")]
        public bool? EstSiegeSocial { get; set; }
    }
}
