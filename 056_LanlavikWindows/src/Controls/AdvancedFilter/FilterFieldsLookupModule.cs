using System;
using System.Linq;
using System.Windows;
using System.Collections.Generic;

using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Data.AdvancedFilter;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    class FilterFieldsLookupModule : UICustomLookupModule<FilterFieldsLookupModule,
                                                          FilterField,
                                                          FilterFieldView,
                                                          string,
                                                          FilterFieldsLookupParams,
                                                          FilterFieldsLookupParamsView>
    {
        protected override IEnumerable<FilterField> LoadEntities()
        {
            IEnumerable<FilterField> allowedFields;
            // Fields passed in the parameters take precedence; an empty list counts as none and
            // falls back to the catalogue.
            if (this.Params.AllowedFields != null && this.Params.AllowedFields.Count > 0)
            {
                allowedFields = this.LoadAllowedFieldsFromParams();
            }
            else
            {
                allowedFields = this.LoadAllowedFieldsFromDataProvider();
            }
            return allowedFields;
        }

        /// <summary>
        /// Loads fields from the lookup parameters.
        /// </summary>
        /// <returns>list of fields.</returns>
        private IEnumerable<FilterField> LoadAllowedFieldsFromParams()
        {
            IEnumerable<FilterField> allowedFields;
            IEnumerable<FilterFieldView> filterFieldsView = this.Params.AllowedFields;
            if (this.Params.UseDefaultSortingOnFilterFields)
            {
                // Sorted by chapter first, then by label within a chapter; the order of the
                // parameters is kept when default sorting is off.
                filterFieldsView = filterFieldsView.OrderBy(item => item.Chapter).ThenBy(item => item.Label);
            }
            allowedFields = filterFieldsView.Select(item => item.Entity);
            // Deep copies keep edits made through the lookup from reaching the entities held by
            // the parameters.
            allowedFields = CloneAllowedFields(allowedFields);
            return allowedFields;
        }
        
        /// <summary>
        /// Clones all allowed fields
        /// </summary>
        /// <param name="allowedFields">fields to clone</param>
        /// <returns>cloned fields</returns>
        private static List<FilterField> CloneAllowedFields(IEnumerable<FilterField> allowedFields)
        {
            var clonedAllowedFields = new List<FilterField>();
            foreach (FilterField field in allowedFields)
            {
                // A fresh list is built, so the caller's lazy query is enumerated once here.
                clonedAllowedFields.Add(CloneableManager.DeepCopy(field));
            }
            return clonedAllowedFields;
        }

        /// <summary>
        /// Loads the fields from the data provider.
        /// </summary>
        /// <returns>list of fields from the fields catalog.</returns>
        private IEnumerable<FilterField> LoadAllowedFieldsFromDataProvider()
        {
            var provider = InstanceFor(FilterFieldBusinessDataProvider.DefaultDescription);
            var allowedFields = provider.GetAllowedFields;
            if (this.Params.UseDefaultSortingOnFilterFields)
            {
                // Unlike the parameter path, these entities are not cloned and come straight from
                // the catalogue.
                allowedFields = allowedFields.OrderBy(item => item.Chapter).ThenBy(item => item.Label);
            }
            return allowedFields;
        }

        /// <summary>
        /// Get an entity display
        /// </summary>
        /// <param name="view">the view.</param>
        /// <returns>The display text.</returns>
        protected override string ViewToText(FilterFieldView view)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }
            return view.Label;
        }

        /// <summary>
        /// Converts a key to an entity.
        /// </summary>
        /// <param name="key">the key.</param>
        /// <returns>the item.</returns>
        protected override FilterField KeyToEntity(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            // Keys are always resolved against the catalogue, even when the list was supplied by
            // the parameters.
            var allowedFieldsProvider = InstanceFor(FilterFieldBusinessDataProvider.DefaultDescription);
            var filterField = allowedFieldsProvider.GetFilterFieldFromId(key);
            // A field missing from the catalogue still yields an entity carrying the same id, so
            // an existing condition on a removed field can still be shown and removed.
            if (filterField != null)
            {
                return filterField;
            }
            else
            {
                // if the filter field does no longer exist, we return a filter field with the same id as the filter field to remove
                return new FilterField() { Id = key };
            }
        }

        /// <summary>
        /// Gets the visibility of the footer
        /// </summary>
        public Visibility FooterVisibility
        {
            get
            {
                // Only an explicit false hides the footer; null or a missing parameter object
                // keeps it visible.
                if (this.Params != null && this.Params.IsOtherFieldsVisible != null && this.Params.IsOtherFieldsVisible == false)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }
    }
}
