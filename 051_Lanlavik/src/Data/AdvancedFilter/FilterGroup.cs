using System;
using System.Collections.Generic;

namespace Lanlavik.Data.AdvancedFilter
{
    /// <summary>
    /// Groupe d'éléments de filtre évalués ensemble.
    /// </summary>
    [Serializable]
    public class FilterGroup
    {
        [Key]
        public Guid Id { get; set; }

        public List<FilterElement> Filters { get; set; }
    }
}
