/*
 * Links an enterprise tiers to another tiers. It records the affiliation, the interlocutor
 * function, entry and exit dates, and a set of optional flags. Members are serialized under single
 * letters A–H and then R–U, so any new member needs a letter not already used here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// <para>Nom : AssociationEntrepriseTiers</para>
    /// <para>Libellé : Association d'une entreprise avec un tiers</para>
    /// <para>Description : Renseigne les entreprises associées à un tiers</para>
    /// </summary>
    [DataContract]
    public class AssociationEntrepriseTiers
    {
        [DataMember(Name = "A")]
        public Guid EntrepriseTiersId { get; set; }

        [DataMember(Name = "B")]
        public Guid TiersId { get; set; }

        /// <summary>
        /// Unlike the other identifiers in this class, this one is a string, not a Guid.
        /// </summary>
        [DataMember(Name = "C")]
        public string DepartementAffiliationId { get; set; }

        [DataMember(Name = "D")]
        public Guid? FonctionInterlocuteurId { get; set; }

        /// <summary>
        /// Nullable, so a missing value stays distinct from the enum's default member.
        /// </summary>
        [DataMember(Name = "E")]
        public TypeAffiliation? TypeAffiliationCode { get; set; }

        /// <summary>
        /// Both dates are nullable; a missing exit date leaves DateSortie null.
        /// </summary>
        [DataMember(Name = "F")]
        public DateTime? DateEntree { get; set; }

        [DataMember(Name = "G")]
        public DateTime? DateSortie { get; set; }

        [DataMember(Name = "H")]
        public Guid? PartenaireMSAId { get; set; }

        /// <summary>
        /// Stays null when absent from the serialized data, so readers must handle null as well as
        /// an empty list.
        /// </summary>
        [DataMember(Name = "R")]
        public List<PartenaireTypeConvention> TypeConventions { get; set; }

        [DataMember(Name = "S")]
        public bool? ParticipeAExploitation { get; set; }

        [DataMember(Name = "T")]
        public bool? EstDirigeantNonAssocie { get; set; }

        [DataMember(Name = "U")]
        public StatutConjoint? StatutConjoint { get; set; }
    }
}
