/*
 * Lookup module over enum values. LoadValues lists the values of TEnum, or of its first generic
 * argument when TEnum is not an enum, such as a nullable enum. LoadEntitiesInternal wraps each
 * value in an EnumEntity and drops those whose EnumValueDescriptionAttribute marks them as not
 * visible. The conversion overrides map between views, labels and keys by scanning the loaded
 * Items. The two shorter generic classes fix the params type to LookupParamsEmpty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Lookups.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Reflection;

namespace Lanlavik.Windows.Lookups
{
    public class EnumLookupModule<TSelf, TEnum, TParams> : UILookupModuleBase<TSelf, EnumEntity<TEnum>, EnumView<TEnum>, TEnum, TParams, EntityViewBase<TParams>>
        where TSelf : EnumLookupModule<TSelf, TEnum, TParams>, new()
        where TParams : class, new()
    {

        /// <summary>
        /// Does nothing, since this class keeps no filter state.
        /// </summary>
        public override void ClearFilters()
        {
        }

        /// <summary>
        /// A null view gives an empty string rather than null.
        /// </summary>
        protected override string ViewToText(EnumView<TEnum> view)
        {
            if (view == null)
                return string.Empty;
            return view.Label;
        }

        /// <summary>
        /// A null entity gives default(TEnum), which for an enum is the value 0 even if no member
        /// has it.
        /// </summary>
        protected override TEnum EntityToKey(EnumEntity<TEnum> entity)
        {
            if (entity == null)
                return default(TEnum);
            return entity.Value;
        }

        /// <summary>
        /// Scans Items in order and returns the first view whose label equals the text, ignoring
        /// case under the current culture. Views without a label are skipped, and no match returns
        /// null.
        /// </summary>
        protected override EnumView<TEnum> TextToView(string text)
        {

            foreach (EnumView<TEnum> val in this.Items)
            {
                if (val.Label != null && val.Label.Equals(text, StringComparison.CurrentCultureIgnoreCase))
                    return val;
            }
            return null;
        }


        protected sealed override IEnumerable<EnumEntity<TEnum>> LoadEntitiesInternal()
        {

            List<EnumEntity<TEnum>> entities = new List<EnumEntity<TEnum>>();
            EnumValueDescriptionAttribute description;
            foreach (TEnum entity in this.LoadValues())
            {
                // Values without the attribute are always kept. Values that have it are kept only
                // when VisibleInLookup is true.
                if (EnumHelper.TryGetAttribute<TEnum>(entity, out description))
                {
                    if (!description.VisibleInLookup)
                        continue;
                }
                entities.Add(new EnumEntity<TEnum>()
                {
                    Value = entity
                });
            }


            return entities;
        }

        /// <summary>
        /// Permet de spécifier une liste de valeur dans une énumeration
        /// </summary>
        protected virtual IEnumerable<TEnum> LoadValues()
        {
            // Runs lazily as an iterator, so the type test happens only when the result is
            // enumerated. For Nullable<Color>, the values of Color are listed, and each is cast
            // back to TEnum in the loop.
            Type realEnumType = typeof(TEnum);

            if (!typeof(TEnum).IsEnum)
            {
                realEnumType = typeof(TEnum).GetGenericArguments().First();
            }

            Array values = Enum.GetValues(realEnumType);

            foreach (TEnum entity in values)
            {
                yield return entity;
            }
        }


        /// <summary>
        /// Returns the loaded view for the key, skipping the one wrapping EmptyEntity. When none
        /// matches, a new view is created, so a key missing from Items still yields an item.
        /// </summary>
        protected sealed override EnumView<TEnum> KeyToItem(TEnum key)
        {

            foreach (EnumView<TEnum> enumView in this.Items)
            {
                if (enumView.Value.Equals(key) && enumView.Entity != this.EmptyEntity)
                    return enumView;
            }
            return CreateView(new EnumEntity<TEnum>() { Value = key });
        }

        /// <summary>
        /// Copies the values into a List&lt;TEnum&gt; through the non-generic IList, so an element
        /// of another type throws. Null input gives an empty list.
        /// </summary>
        protected internal override IList InitializeSelection(IEnumerable values)
        {
            IList keys = new List<TEnum>();
            if (values != null)
            {
                foreach (object obj in values)
                {
                    keys.Add(obj);
                }
            }
            return keys;
        }
    }

    /// <summary>
    /// Same module with the params type fixed to LookupParamsEmpty.
    /// </summary>
    public class EnumLookupModule<TSelf, TEnum> : EnumLookupModule<TSelf, TEnum, LookupParamsEmpty>
        where TSelf : EnumLookupModule<TSelf, TEnum, LookupParamsEmpty>, new()
    {
    }

    /// <summary>
    /// Closed form that serves as its own TSelf, for use inside this assembly.
    /// </summary>
    internal class EnumLookupModule<TEnum> : EnumLookupModule<EnumLookupModule<TEnum>, TEnum, LookupParamsEmpty>
    {
    }
}
