namespace Lanlavik.GI.External.GestionInterne.Tiers.Associes
{
    using System;
    using System.Runtime.Serialization;
    using Lanlavik.Data;

    /// <summary>
    /// Information d'un Associé
    /// </summary>
    [DataContract]
    public class ComplementAssocieV1
    {
        /// <summary>
        /// Date d'entrée
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public DateTime? DateEntree
        {
            // Nullable dates let "no entry date" be sent as null instead of DateTime.MinValue.
            get; set;
        }

        /// <summary>
        /// Date de sortie
        /// </summary>
        [DataMember(Name = "B")]
        public DateTime? DateSortie { get; set; }

        /// <summary>
        /// Nombre de parts action
        /// </summary>
        [DataMember(Name = "C")]
        public decimal? NombrePartsAction { get; set; }

        /// <summary>
        /// Type d'affiliation
        /// </summary>
        [DataMember(Name = "E")]
        public int? TypeAffiliation { get; set; }

        /// <summary>
        /// Code du département d'affiliation
        /// </summary>
        [DataMember(Name = "F")]
        public string DepartementAffiliation { get; set; }

        /// <summary>
        /// Nombre de Parts en nue propriété
        /// </summary>
        [DataMember(Name = "G")]
        public decimal? NombrePartsNuePropriete { get; set; }

        /// <summary>
        /// Nombre de parts en usufruit
        /// </summary>
        [DataMember(Name = "H")]
        public decimal? NombrePartsUsufruit { get; set; }

        /// <summary>
        /// Nombre de droits de vote
        /// </summary>
        [DataMember(Name = "I")]
        public decimal? NombreDroitsVote { get; set; }

        /// <summary>
        /// Pourcentage de détention indirecte
        /// </summary>
        [DataMember(Name = "J")]
        public decimal? PourcentageDetentionIndirecte { get; set; }

        /// <summary>
        /// Identifiant du statut conjoint
        /// </summary>
        [DataMember(Name = "L")]
        public Int16? StatutConjointId { get; set; }
    }
}
