namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
    using System;
    using Lanlavik.Data.AdvancedFilter;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Provides entity view facility for <see cref="FilterElement"/> entity.
    /// </summary>
    public class FilterElementView : EntityViewBase<FilterElement>
    {
        /// <summary>
        /// Class providing dependency property for FilterElementView in order to support binding
        /// </summary>
        /// <remarks>
        /// The class FilterElementViewInstance is an entity instance property class (of <see cref="FilterElementView"/>).
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FilterElement, FilterElementView> FilterElementViewInstance;
        /// <summary>
        /// Class providing dependency property for Id to support binding
        /// </summary>
        /// <remarks>
        /// The class IdProperty is an entity value property class.<br></br>
        /// PropertyPath: <b>Id</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FilterElement, FilterElementView, Guid> IdProperty;
        /// <summary>
        /// Class providing dependency property for Filter to support binding
        /// </summary>
        /// <remarks>
        /// The class FilterProperty is an entity reference property class of :
		/// <br></br>EntityProperty: <b>Filter.FilterView</b><br></br>
        /// PropertyPath: <b>Filter</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FilterElement, FilterElementView, Filter, FilterView> FilterProperty;
        /// <summary>
        /// Class providing dependency property for Group to support binding
        /// </summary>
        /// <remarks>
        /// The class GroupProperty is an entity reference property class of :
		/// <br></br>EntityProperty: <b>Group.FilterGroupView</b><br></br>
        /// PropertyPath: <b>Group</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, FilterGroupView> GroupProperty;
        /// <summary>
        /// Class providing dependency property for Operator to support binding
        /// </summary>
        /// <remarks>
        /// The class OperatorProperty is an entity value property class.<br></br>
        /// PropertyPath: <b>Operator</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FilterElement, FilterElementView, Operator?> OperatorProperty;
        /// <summary>
        /// FilterElementView class static constructor.
        /// </summary>
		static FilterElementView()
        {
            FilterElementViewInstance = new EntityInstanceProperty<FilterElement, FilterElementView>();
            IdProperty = new EntityValueProperty<FilterElement, FilterElementView, Guid>("Id");
            FilterProperty = new EntityReferenceProperty<FilterElement, FilterElementView, Filter, FilterView>("Filter");
            GroupProperty = new EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, FilterGroupView>("Group");
            OperatorProperty = new EntityValueProperty<FilterElement, FilterElementView, Operator?>("Operator");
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
        /// Gets Filter property
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FilterView Filter
        {
            get {
                    return GetValue<FilterView>(FilterProperty);
            }
        }
        /// <summary>
        /// Gets Group property
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FilterGroupView Group
        {
            get {
                    return GetValue<FilterGroupView>(GroupProperty);
            }
        }
        /// <summary>
        /// Gets or sets Operator property
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Operator? Operator
        {
            get {
                    return GetValue<Operator?>(OperatorProperty);
            }
            set {
                    SetValue<Operator?>(OperatorProperty, value);
            }
        }
    }
}
