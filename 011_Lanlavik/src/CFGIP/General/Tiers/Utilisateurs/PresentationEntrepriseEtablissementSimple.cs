/*
 * Simple tree of companies and their establishments, where each node holds a Guid, a code, names
 * and its child nodes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    [DataContract]
    public class PresentationEntrepriseEtablissementSimple
    {
        [Key]
        [DataMember(Name = "A")]
        public Guid Id { get; set; }
        /// <summary>
        /// With no Order set, DataContractSerializer writes members sorted by Name, so the wire
        /// order is A, B, C, D, E and not the declaration order.
        /// </summary>
        [DataMember(Name = "D")]
        public string Code { get; set; }
        [DataMember(Name = "B")]
        public string Denomination { get; set; }
        [DataMember(Name = "E")]
        public string NomCommercial { get; set; }

        [DataMember(Name = "C")]
        public List<PresentationEntrepriseEtablissementSimple> Etablissements { get; set; }
    }
}
