using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Keyed by PersonnePhysiqueId, so there is one description per person in this contract.
    /// </summary>
    [DataContract]
    public class PersonnePhysiqueDescription
    {
        /// <summary>
        /// Identifiant de la personne physique associée à la description
        /// </summary>
        [Key]
        [DataMember(Name = "A")]
        public Guid PersonnePhysiqueId { get; set; }

        /// <summary>
        /// Date de la personne physique associée à la description
        /// </summary>
        [DataMember(Name = "B")]
        public DateTime DateDescription { get; set; }

        /// <summary>
        /// Pays de la nationalité
        /// </summary>
        [DataMember(Name = "C")]
        public Pays PaysNationalite { get; set; }

        /// <summary>
        /// Titre
        /// </summary>
        [DataMember(Name = "D")]
        public Guid? Titre { get; set; }

        /// <summary>
        /// Nom d'usage
        /// </summary>
        [DataMember(Name = "E")]
        public string NomUsage { get; set; }

        /// <summary>
        /// Situation familiale
        /// </summary>
        [DataMember(Name = "F")]
        public SituationFamiliale? SituationFamiliale { get; set; }

        /// <summary>
        /// Adresse de la description de la personne physique
        /// </summary>
        [DataMember(Name = "G")]
        public Adresse Adresse { get; set; }

        /// <summary>
        /// Tenue sur Isapaye
        /// </summary>
        [DataMember(Name = "H")]
        public bool EstTenuSurIsapaye { get; set; }

        /// <summary>
        /// Situation du conjoint
        /// </summary>
        [DataMember(Name = "I")]
        [Obsolete]
        public StatutConjoint? StatutConjoint { get; set; }
        
        /// <summary>
        /// Régime matrimonial
        /// </summary>
        [DataMember(Name = "J")]
        public RegimeMatrimonial? RegimeMatrimonial { get; set; }
    }
}
