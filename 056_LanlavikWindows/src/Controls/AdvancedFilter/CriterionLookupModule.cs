using System.Collections.Generic;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    /// <summary>
    /// Recherche des critères d'une condition de filtre : ceux que le champ filtré permet
    /// (<see cref="CriterionLookupParams.AllowedCriteria"/>), tous si aucun n'est donné.
    /// </summary>
    class CriterionLookupModule : EnumLookupModule<CriterionLookupModule, Criterion, CriterionLookupParams>
    {
        protected override IEnumerable<Criterion> LoadValues()
        {
            Criterion allowedCriteria = this.Params != null && this.Params.Entity != null ? this.Params.Entity.AllowedCriteria : 0;
            foreach (Criterion criterion in base.LoadValues())
            {
                if (allowedCriteria == 0 || (allowedCriteria & criterion) == criterion)
                {
                    yield return criterion;
                }
            }
        }
    }
}
