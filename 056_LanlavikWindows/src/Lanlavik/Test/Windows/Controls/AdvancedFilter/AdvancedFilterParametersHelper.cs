/*
 * Fills in filter parameters that were left to be defined in a tree of filter elements by asking
 * the user for their values in a dialog. The tree is walked recursively to collect every filter
 * marked ToBeDefined, including those inside groups. If any exist, the dialog is shown; on OK, its
 * returned filters are indexed by Id and written back into the original elements, which clears
 * their ToBeDefined flag. The completed list is the same list object that was passed in, changed
 * in place.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls.AdvancedFilter;
using System.Collections;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Test.Windows.Controls.AdvancedFilter
{
    /// <summary>
    /// Static helper class to manage filters
    /// </summary>
    public static class AdvancedFilterParametersHelper
    {
        /// <summary>
        /// Method to complete a list of filters that contains parameters (empty values) by completing these parameters 
        /// </summary>
        /// <param name="filtersListToComplete">The filters list with parameters to complete</param>
        /// <param name="filterName">The name of the filter - Not mandatory ( null is accepted )</param>
        /// <param name="allowedFields">The Filter parameters values type definitions</param>
        /// <param name="completedFilterList">The output completed filters</param>
        /// <returns><c>true</c> if the user completed the parameters.  <c>false</c> otherwise</returns>
        public static bool TryCompleteFilter(IList<FilterElement> filtersListToComplete, string filterName, IList<FilterField> allowedFields, out IList<FilterElement> completedFilterList)
        {
            bool IsFiltersCompletedByUser = false;
            // The output is the input list itself. It stays unchanged when nothing needs
            // completing or the dialog is cancelled, and is modified in place when values are
            // applied.
            completedFilterList = filtersListToComplete;

            var filters = ExtractFilters(filtersListToComplete);

            // With no parameters to define, no dialog is shown and the method returns false.
            if (filters.Count > 0)
            {
                var filterParameterControl = new Lanlavik.Windows.Controls.AdvancedFilter.AdvancedFilterParametersControl(filters, filterName, allowedFields);

                if (filterParameterControl.ShowDialog() == DialogResult.OK)
                {
                    // Values are taken from the dialog's filters and then matched back to the
                    // original elements by Id.
                    var filtersValue = IndexFilterParameters(filterParameterControl.GetFilters());
                    ApplyParametersOnFilter(completedFilterList, filtersValue);
                    IsFiltersCompletedByUser = true;
                }
            }
            return IsFiltersCompletedByUser;
        }



        private static Dictionary<Guid, object> IndexFilterParameters(IList<Filter> filters)
        {
            var mappedFilterParameter = new Dictionary<Guid, object>();
            foreach (var item in filters)
            {
                // A filter with a null Value contributes its ValueList instead. Add throws
                // ArgumentException if two filters share the same Id.
                if (item.Value != null)
                {
                    mappedFilterParameter.Add(item.Id, item.Value);
                }
                else
                {
                    mappedFilterParameter.Add(item.Id, item.ValueList);
                }
            }

            return mappedFilterParameter;
        }

        private static void ApplyParametersOnFilter(IList<FilterElement> completedFilterList, Dictionary<Guid, object> dictionary)
        {
            foreach (var item in completedFilterList)
            {
                if (item.Group != null)
                {
                    // Groups are recursed into before the element's own filter, following the same
                    // walk as ExtractFilters, so each collected parameter is reached again here.
                    ApplyParametersOnFilter(item.Group.Filters, dictionary);
                }

                if ( ( item.Filter != null ) && ( item.Filter.ToBeDefined == true ) )
                {
                    // Clearing the flag means ExtractFilters no longer picks this filter up on a
                    // later call.
                    item.Filter.ToBeDefined = false;

                    // Equal and NotEqual take their value as a list of entity keys, and the
                    // as-cast yields null if the stored value is another type. Other criteria take
                    // the single value. Either lookup throws KeyNotFoundException if the dialog
                    // returned no filter with this Id.
                    if (item.Filter.Criterion == Criterion.Equal || item.Filter.Criterion == Criterion.NotEqual)
                    {
                        item.Filter.ValueList = dictionary[item.Filter.Id] as List<EntityKey>;
                    }
                    else
                    {
                        item.Filter.Value = dictionary[item.Filter.Id];
                    }
                }
            }
        }


        private static List<Filter> ExtractFilters(IList<FilterElement> filtersListToComplete)
        {
            var filtersParameters = new List<Filter>();
            foreach (var item in filtersListToComplete)
            {
                if (item.Group != null)
                {
                    // Parameters from nested groups are added before the element's own filter,
                    // which gives a depth-first order.
                    filtersParameters.AddRange(ExtractFilters(item.Group.Filters));
                }

                if (item.Filter!=null && item.Filter.ToBeDefined == true)
                {
                    filtersParameters.Add(item.Filter);
                }
            }
            return filtersParameters;
        }
    }
}
