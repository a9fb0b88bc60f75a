using Lanlavik.Data.AdvancedFilter;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    /// <summary>
    /// Paramètres de la recherche des critères d'un filtre : les critères permis par le champ filtré.
    /// </summary>
    public class CriterionLookupParams
    {
        /// <summary>
        /// Obtient ou définit les critères proposés par la recherche.
        /// </summary>
        public Criterion AllowedCriteria { get; set; }
    }
}
