using System;
using System.Collections.Generic;

namespace Lanlavik.Data.AdvancedFilter
{
    /// <summary>
    /// Outils des filtres avancés : création des conditions et des groupes vides, nettoyage des filtres saisis et
    /// critères usuels. L'opérateur d'un élément le joint à l'élément suivant : celui du dernier élément d'une liste
    /// ne sert pas.
    /// </summary>
    public static class AdvancedFilterHelper
    {
        /// <summary>
        /// Critères d'un champ dont la valeur se choisit dans une liste, appartenance à la liste comprise.
        /// </summary>
        public static Criterion? CriterionLookupKindWithBelong
        {
            get { return Criterion.Equal | Criterion.NotEqual | Criterion.In | Criterion.NotIn | Criterion.Null | Criterion.NotNull; }
        }

        /// <summary>
        /// Nouvelle condition, sans champ ni critère.
        /// </summary>
        public static Filter CreateFilter()
        {
            return new Filter
            {
                Id = Guid.NewGuid(),
                ValueList = new List<EntityKey>()
            };
        }

        /// <summary>
        /// Nouveau groupe qui tient une condition vide.
        /// </summary>
        public static FilterElement GenerateEmptyGroup()
        {
            return new FilterElement
            {
                Id = Guid.NewGuid(),
                Group = new FilterGroup
                {
                    Id = Guid.NewGuid(),
                    Filters = new List<FilterElement>
                    {
                        new FilterElement { Id = Guid.NewGuid(), Filter = CreateFilter() }
                    }
                }
            };
        }

        /// <summary>
        /// Vrai si le critère n'est ni <see cref="Criterion.Empty"/> ni <see cref="Criterion.NotEmpty"/>.
        /// </summary>
        public static bool CriterionIsNotEmptyOrNotEmpty(Criterion? criterion)
        {
            return criterion != Criterion.Empty && criterion != Criterion.NotEmpty;
        }

        /// <summary>
        /// Retire des filtres les conditions sans champ ou sans critère, puis les groupes restés vides et les
        /// éléments qui ne tiennent ni condition ni groupe ; enfin les opérateurs qui ne joignent plus rien.
        /// </summary>
        public static void CleanFilters(IList<FilterElement> filters)
        {
            if (filters == null)
            {
                return;
            }
            for (int i = filters.Count - 1; i >= 0; i--)
            {
                if (!CleanElement(filters[i]))
                {
                    filters.RemoveAt(i);
                }
            }
            RemoveUnnecessaryOperators(filters);
        }

        /// <summary>
        /// Efface l'opérateur du dernier élément de la liste et de chacun de ses groupes : il ne joint rien.
        /// </summary>
        public static void RemoveUnnecessaryOperators(IList<FilterElement> filters)
        {
            if (filters == null || filters.Count == 0)
            {
                return;
            }
            foreach (FilterElement element in filters)
            {
                if (element != null && element.Group != null)
                {
                    RemoveUnnecessaryOperators(element.Group.Filters);
                }
            }
            FilterElement last = filters[filters.Count - 1];
            if (last != null)
            {
                last.Operator = null;
            }
        }

        /// <summary>
        /// Nettoie un élément ; faux s'il ne reste rien à garder.
        /// </summary>
        private static bool CleanElement(FilterElement element)
        {
            if (element == null)
            {
                return false;
            }
            if (element.Filter != null)
            {
                return !string.IsNullOrEmpty(element.Filter.FilterFieldId) && element.Filter.Criterion.HasValue;
            }
            if (element.Group != null && element.Group.Filters != null)
            {
                CleanFilters(element.Group.Filters);
                return element.Group.Filters.Count > 0;
            }
            return false;
        }
    }
}
