using System;

namespace Lanlavik.Data.AdvancedFilter
{
    /// <summary>
    /// Champ proposé par un filtre évolué : son identifiant, son libellé, le chemin de la propriété filtrée,
    /// son type et les critères qu'il permet.
    /// </summary>
    [Serializable]
    public class FilterField
    {
        [Key]
        public string Id { get; set; }

        public string Label { get; set; }

        /// <summary>
        /// Chapitre sous lequel le champ est rangé.
        /// </summary>
        public string Chapter { get; set; }

        /// <summary>
        /// Chemin de la propriété filtrée.
        /// </summary>
        public string Path { get; set; }

        public FieldType FieldType { get; set; }

        /// <summary>
        /// Critères permis (combinaison) ; null pour tous.
        /// </summary>
        public Criterion? AllowedCriteria { get; set; }

        /// <summary>
        /// Critère proposé d'abord ; null pour aucun.
        /// </summary>
        public Criterion? DefaultCriterion { get; set; }

        /// <summary>
        /// Type de liste de choix de la valeur ; null pour une saisie libre.
        /// </summary>
        public string LookupKind { get; set; }

        /// <summary>
        /// Vrai si la valeur se choisit dans une liste déroulante.
        /// </summary>
        public bool IsComboField { get; set; }

        /// <summary>
        /// Format d'affichage de la valeur.
        /// </summary>
        public string FormatValue { get; set; }
    }
}
