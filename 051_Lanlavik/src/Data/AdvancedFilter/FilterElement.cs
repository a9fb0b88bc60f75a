using System;

namespace Lanlavik.Data.AdvancedFilter
{
    /// <summary>
    /// Élément d'un filtre avancé : une condition ou un groupe, joint au suivant par son opérateur.
    /// </summary>
    [Serializable]
    public class FilterElement
    {
        [Key]
        public Guid Id { get; set; }

        public Filter Filter { get; set; }

        public FilterGroup Group { get; set; }

        public Operator? Operator { get; set; }
    }
}
