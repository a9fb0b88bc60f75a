using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Collections.Generic;
namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    public class FilterFieldsLookupParams
    {
        private List<FilterField> _allowedFields;
        /// <summary>
        /// Null or empty means the lookup falls back to the shared field catalogue.
        /// </summary>
        public List<FilterField> AllowedFields
        {
            get
            {
                return this._allowedFields;
            }
            set
            {
                this._allowedFields = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the fill lookup should show the "other fields" chapter.
        /// </summary>
        /// <value>
        /// true if the chapter "other fields" should be visible, false otherwise.
        /// </value>
        public bool? IsOtherFieldsVisible
        {
            // Null is treated like true: the footer stays visible unless this is explicitly false.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the lookup should use default sorting rules on filter fields.
        /// <para>Default : <<c>true</c></para>
        /// </summary>
        public bool UseDefaultSortingOnFilterFields
        {
            // Defaults to true, so fields are ordered by chapter then label unless a caller turns
            // it off.
            get { return this._useDefaultSortingOnFilterFields; }
            set { this._useDefaultSortingOnFilterFields = value; }
        } private bool _useDefaultSortingOnFilterFields = true;
    }
}
