/*
 * One row of a tiers list: Guid, code, title, name or denomination, role, postal code, commune,
 * comment and visibility flag, serialized under their property names.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers
{
    [DataContract]
    public class TiersInfosListe
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public string CodeTiers { get; set; }

        [DataMember]
        public string Titre { get; set; }

        [DataMember]
        public string NomDenomination { get; set; }

        /// <summary>
        /// Not nullable, so an unset role is serialized as the enum's default value.
        /// </summary>
        [DataMember]
        public EnumRoleTiers RoleTiers { get; set; }

        [DataMember]
        public string CodePostal { get; set; }

        [DataMember]
        public string Commune { get; set; }

        [DataMember]
        public string Commentaire { get; set; }

        [DataMember]
        public bool EstVisibleDansListes { get; set; }
    }
}
