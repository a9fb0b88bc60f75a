using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    internal class FilterFieldsLookupParamsView :
            Data.EntityViewBase<FilterFieldsLookupParams>
    {
        public Lanlavik.Windows.Data.ListView<FilterFieldView> AllowedFields
        {
            get
            {
                // Mirrors the entity's AllowedFields list as views, which the lookup module reads
                // through its parameters.
                return this.GetValue(AllowedFieldsProperty);
            }
        }

        public static readonly EntityListProperty<FilterFieldsLookupParams,
                                                  FilterFieldsLookupParamsView,
                                                  FilterField,
                                                  FilterFieldView> AllowedFieldsProperty = new EntityListProperty<FilterFieldsLookupParams, FilterFieldsLookupParamsView, FilterField, FilterFieldView>("AllowedFields");

        /// <summary>
        /// Nullable to match the entity property, so an unset value stays distinct from an explicit
        /// false.
        /// </summary>
        public static readonly EntityValueProperty<FilterFieldsLookupParams,
                                                  FilterFieldsLookupParamsView,
                                                  bool?> IsOtherFieldsVisibleProperty = new EntityValueProperty<FilterFieldsLookupParams, FilterFieldsLookupParamsView, bool?>("IsOtherFieldsVisible");

        /// <summary>
        /// Gets or sets whether the fill lookup should show the "other fields" chapter.
        /// </summary>
        /// <value>
        /// true if the chapter "other fields" should be visible, false otherwise.
        /// </value>
        public bool? IsOtherFieldsVisible
        {
            get { return GetValue(IsOtherFieldsVisibleProperty); }
            set { SetValue(IsOtherFieldsVisibleProperty, value); }
        }

        /// <summary>
        /// The property name must match the entity property it binds to, here
        /// "UseDefaultSortingOnFilterFields".
        /// </summary>
        public static readonly EntityValueProperty<FilterFieldsLookupParams,
                                                  FilterFieldsLookupParamsView,
                                                  bool> UseDefaultSortingOnFilterFieldsProperty = new EntityValueProperty<FilterFieldsLookupParams, FilterFieldsLookupParamsView, bool>("UseDefaultSortingOnFilterFields");

        /// <summary>
        /// Gets or sets whether the lookup should use default sorting rules on filter fields.
        /// <para>Default : <<c>true</c></para>
        /// </summary>
        public bool UseDefaultSortingOnFilterFields
        {
            // Reads the entity value, whose default is true.
            get { return this.GetValue(UseDefaultSortingOnFilterFieldsProperty); }
            set { this.SetValue(UseDefaultSortingOnFilterFieldsProperty, value); }
        }
    }
}
