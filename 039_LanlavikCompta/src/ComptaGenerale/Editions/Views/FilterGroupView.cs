namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
    using System;
    using Lanlavik.Data.AdvancedFilter;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Provides entity view facility for <see cref="FilterGroup"/> entity.
    /// </summary>
    public class FilterGroupView : EntityViewBase<FilterGroup>
    {
        /// <summary>
        /// Class providing dependency property for FilterGroupView in order to support binding
        /// </summary>
        /// <remarks>
        /// The class FilterGroupViewInstance is an entity instance property class (of <see cref="FilterGroupView"/>).
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FilterGroup, FilterGroupView> FilterGroupViewInstance;
        /// <summary>
        /// Class providing dependency property for Id to support binding
        /// </summary>
        /// <remarks>
        /// The class IdProperty is an entity value property class.<br></br>
        /// PropertyPath: <b>Id</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FilterGroup, FilterGroupView, Guid> IdProperty;
        /// <summary>
        /// Class providing dependency property for Filters to support binding
        /// </summary>
        /// <remarks>
        /// The class FiltersProperty is an entity list property class of :
		/// <br></br>EntityProperty: <b>Filters&lt;FilterElementView&gt;</b><br></br>
        /// PropertyPath: <b>Filters</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<FilterGroup, FilterGroupView, FilterElement, FilterElementView> FiltersProperty;
        /// <summary>
        /// FilterGroupView class static constructor.
        /// </summary>
		static FilterGroupView()
        {
            FilterGroupViewInstance = new EntityInstanceProperty<FilterGroup, FilterGroupView>();
            IdProperty = new EntityValueProperty<FilterGroup, FilterGroupView, Guid>("Id");
            FiltersProperty = new EntityListProperty<FilterGroup, FilterGroupView, FilterElement, FilterElementView>("Filters");
        }
        /// <summary>
        /// Gets or sets Id property
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
        {
            get {
                    return GetValue<Guid>(IdProperty);
            }
            set {
                    SetValue<Guid>(IdProperty, value);
            }
        }
        /// <summary>
        /// Gets Filters property
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<FilterElementView> Filters
        {
            get {
                    return GetValue<ListView<FilterElementView>>(FiltersProperty);
            }
        }
    }
}
