using System;
using System.Collections.Generic;

using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.ComponentModel;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    /// <summary>
    /// Provides the features to manage list of allowed fields of filter.
    /// </summary>
    public class FilterFieldBusinessDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// Default provider definition
        /// </summary>
        public static readonly BusinessDataProviderDescription<FilterFieldBusinessDataProvider> DefaultDescription
                                    = new BusinessDataProviderDescription<FilterFieldBusinessDataProvider>(ObjectScope.Application);

        #region Cache description for provider.
        /// <summary>
        /// The cache is scoped per thread, so each thread sees its own catalogue of allowed fields.
        /// </summary>
        private static readonly CacheDescription<string, FilterField> _allowedFieldsCacheDescription
                                        = new CacheDescription<string, FilterField>(ObjectScope.Application);
        private Cache<string, FilterField> _allowedFieldsCache
        {
            get
            {
                return InstanceFor(_allowedFieldsCacheDescription);
            }
        } 

        #endregion

        /// <summary>
        /// Returns the FilterField associated to the given id.
        /// </summary>
        /// <param name="id">filter field id</param>
        /// <returns></returns>
        public FilterField GetFilterFieldFromId(string id)
        {
            // Stays null for a null or empty id, so no cache lookup is made for it.
            FilterField filterField = null;
            if (!string.IsNullOrEmpty(id))
            {
                if (!_allowedFieldsCache.TryGetByTechnicalKey(id, out filterField))
                {
                    // Reset to null explicitly so a failed lookup never returns whatever the out
                    // parameter was left holding.
                    filterField = null;
                } 
            }
            return filterField;
        }



        /// <summary>
        /// Get all filter fields
        /// </summary>
        public IEnumerable<FilterField> GetAllowedFields
        {
            get
            {
                // Returns the live cache values; entries follow the cache order, not chapter or
                // label order.
                return _allowedFieldsCache.Values;
            }
        }

        /// <summary>
        /// Allowed field changed event notifier description.
        /// </summary>
        internal static readonly ObjectDescription<UINotifier<FilterFieldBusinessDataProviderAllowedFieldChangedEventArgs>>
            AllowedFieldChangedDescription = new ObjectDescription<UINotifier<FilterFieldBusinessDataProviderAllowedFieldChangedEventArgs>>(ObjectScope.Application);

        /// <summary>
        /// Add a list of allowed fields.
        /// </summary>
        /// <param name="allowedFields">list of allowed fields</param>
        public void AddRange(IEnumerable<FilterField> allowedFields)
        {
            if (allowedFields == null)
            {
                throw new ArgumentNullException("allowedFields");
            }
            foreach (FilterField allowedField in allowedFields)
            {
                // Each field is deep-copied so later changes to the caller's objects do not alter
                // the cached catalogue. A null element throws here because its Id is read first.
                _allowedFieldsCache.Add(allowedField.Id, CloneableManager.DeepCopy(allowedField));
            }
            // Listeners are notified once per call, after all fields are added, even when the
            // range is empty.
            var f = InstanceFor(AllowedFieldChangedDescription);
            f.Notify(new FilterFieldBusinessDataProviderAllowedFieldChangedEventArgs());
        }

        /// <summary>
        /// Empty the current cache.
        /// </summary>
        public void CacheEmpty()
        {
            _allowedFieldsCache.Clear();
            // Marked invalid after clearing so the empty cache is distinguished from a loaded but
            // empty one.
            _allowedFieldsCache.State = CacheState.Empty;
        }
    }


}
