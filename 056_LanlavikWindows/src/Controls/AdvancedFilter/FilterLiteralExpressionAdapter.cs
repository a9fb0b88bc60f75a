using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal.Events;
using Lanlavik.Windows.Lookups.Internal.Events.Providers;
using Lanlavik.Windows.Lookups.LookupKinds;
using Lanlavik.Windows.Lookups.Managers;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    /// <summary>
    /// Texte en clair d'un filtre évolué : chaque condition donne le libellé de son champ, le libellé
    /// de son critère et sa valeur (les clés des champs de liste sont rendues par le gestionnaire de
    /// liste de leur type) ; les conditions sont jointes par le libellé de leur opérateur, les groupes
    /// entre parenthèses. Les événements de liste abonnés sur l'adaptateur servent aux listes qu'il ouvre.
    /// </summary>
    public class FilterLiteralExpressionAdapter : ILookupEventsProvider
    {
        #region Description

        /// <summary>
        /// Description de l'adaptateur, une instance par contexte.
        /// </summary>
        public static readonly ObjectDescription<FilterLiteralExpressionAdapter> Description = new ObjectDescription<FilterLiteralExpressionAdapter>(ObjectScope.Context);

        #endregion

        #region Fields

        private readonly LookupEventsProvider _lookupEventsProvider = new LookupEventsProvider();
        private readonly Dictionary<string, LookupManagerBase> _managers = new Dictionary<string, LookupManagerBase>();

        #endregion

        /// <summary>
        /// Crée l'adaptateur.
        /// </summary>
        public FilterLiteralExpressionAdapter()
        {
            _lookupEventsProvider.Owner = this;
        }

        #region Methods

        /// <summary>
        /// Texte en clair des filtres d'une liste de vues d'éléments de filtre.
        /// </summary>
        public string GetLiteralExpression(ListView<FilterElementView> filters, IList<FilterField> allowedFields)
        {
            if (filters == null)
            {
                return string.Empty;
            }
            return GetLiteralExpression(filters.Entity.Cast<FilterElement>().ToList(), allowedFields);
        }

        /// <summary>
        /// Texte en clair des éléments de filtre, pris parmi les champs autorisés.
        /// </summary>
        public string GetLiteralExpression(IList<FilterElement> filters, IList<FilterField> allowedFields)
        {
            if (filters == null || allowedFields == null)
            {
                return string.Empty;
            }
            return GetElementsLiteral(filters, allowedFields);
        }

        /// <summary>
        /// Texte en clair d'une condition en cours de saisie sur le champ donné.
        /// </summary>
        public string GetLiteralExpression(FilterView filter, FilterField field)
        {
            if (filter == null || field == null)
            {
                return string.Empty;
            }
            return GetFilterLiteral(field, filter.Criterion, filter.ValueLookup ?? filter.Value, filter.ValueList, filter.ToBeDefined);
        }

        /// <summary>
        /// Texte en clair des valeurs d'une condition : la liste des textes des clés pour Dans et
        /// Pas dans, le texte de la valeur pour les autres critères qui en portent une.
        /// </summary>
        public string GetValuesLiteralExpression(FilterField field, Criterion? criterion, object valueLookup, IList<EntityKey> valueList)
        {
            if (field == null || !criterion.HasValue)
            {
                return string.Empty;
            }
            switch (criterion.Value)
            {
                case Criterion.In:
                case Criterion.NotIn:
                    if (valueList == null)
                    {
                        return string.Empty;
                    }
                    return string.Join(", ", valueList.Select(key => ValueToText(field, key)));
                case Criterion.Null:
                case Criterion.NotNull:
                case Criterion.Empty:
                case Criterion.NotEmpty:
                    return string.Empty;
                default:
                    return ValueToText(field, valueLookup);
            }
        }

        private string GetElementsLiteral(IList<FilterElement> elements, IList<FilterField> allowedFields)
        {
            List<string> texts = new List<string>();
            Operator? join = null;
            foreach (FilterElement element in elements)
            {
                string text = GetElementLiteral(element, allowedFields);
                if (string.IsNullOrEmpty(text))
                {
                    continue;
                }
                if (texts.Count > 0)
                {
                    texts.Add(EnumHelper.GetResourceString(join ?? Operator.And));
                }
                texts.Add(text);
                join = element.Operator;
            }
            return string.Join(" ", texts);
        }

        private string GetElementLiteral(FilterElement element, IList<FilterField> allowedFields)
        {
            if (element == null)
            {
                return null;
            }
            if (element.Filter != null)
            {
                Filter filter = element.Filter;
                FilterField field = allowedFields.FirstOrDefault(f => f != null && string.Equals(f.Id, filter.FilterFieldId, StringComparison.Ordinal));
                if (field == null)
                {
                    return null;
                }
                return GetFilterLiteral(field, filter.Criterion, filter.Value, filter.ValueList, filter.ToBeDefined == true);
            }
            if (element.Group != null && element.Group.Filters != null)
            {
                string groupText = GetElementsLiteral(element.Group.Filters, allowedFields);
                return string.IsNullOrEmpty(groupText) ? null : "(" + groupText + ")";
            }
            return null;
        }

        private string GetFilterLiteral(FilterField field, Criterion? criterion, object value, IList<EntityKey> valueList, bool toBeDefined)
        {
            if (!criterion.HasValue)
            {
                return field.Label;
            }
            string text = field.Label + " " + EnumHelper.GetResourceString(criterion.Value);
            if (toBeDefined)
            {
                return text + " ?";
            }
            string values = GetValuesLiteralExpression(field, criterion, value, valueList);
            if (string.IsNullOrEmpty(values))
            {
                return text;
            }
            return criterion.Value == Criterion.In || criterion.Value == Criterion.NotIn
                ? text + " (" + values + ")"
                : text + " " + values;
        }

        /// <summary>
        /// Texte d'une valeur : par le gestionnaire de liste du champ pour une clé, au format du
        /// champ pour une valeur formatable, la date courte pour une date.
        /// </summary>
        private string ValueToText(FilterField field, object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            if (!string.IsNullOrEmpty(field.LookupKind))
            {
                LookupManagerBase manager = GetManager(field.LookupKind);
                if (manager != null)
                {
                    string text = manager.KeyToText(value);
                    if (!string.IsNullOrEmpty(text))
                    {
                        return text;
                    }
                }
            }
            if (value is DateTime && string.IsNullOrEmpty(field.FormatValue))
            {
                return ((DateTime)value).ToString("d", CultureInfo.CurrentCulture);
            }
            IFormattable formattable = value as IFormattable;
            if (formattable != null && !string.IsNullOrEmpty(field.FormatValue))
            {
                return formattable.ToString(field.FormatValue, CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private LookupManagerBase GetManager(string lookupKind)
        {
            LookupManagerBase manager;
            if (!_managers.TryGetValue(lookupKind, out manager))
            {
                LookupKindBase kind = LookupKindsManager.GetKind(lookupKind);
                manager = kind != null ? LookupManagerHelper.GetManager(kind, null) : null;
                _managers.Add(lookupKind, manager);
            }
            return manager;
        }

        #endregion

        #region ILookupEventsProvider

        void ILookupEventsProvider.RegisterEvents(Type lookupModuleType, ILookupEventsManager events)
        {
            _lookupEventsProvider.RegisterEvents(lookupModuleType, events);
        }

        void ILookupEventsProvider.UnregisterEvents(Type lookupModuleType)
        {
            _lookupEventsProvider.UnregisterEvents(lookupModuleType);
        }

        ILookupEventsManager ILookupEventsProvider.GetEvents(Type lookupModuleType)
        {
            return _lookupEventsProvider.GetEvents(lookupModuleType);
        }

        #endregion
    }
}
