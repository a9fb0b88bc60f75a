namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.Data.AdvancedFilter;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Provides entity view facility for <see cref="Filter"/> entity.
    /// </summary>
    public class FilterView : EntityViewBase<Filter>
    {
        /// <summary>
        /// Class providing dependency property for FilterView in order to support binding
        /// </summary>
        /// <remarks>
        /// The class FilterViewInstance is an entity instance property class (of <see cref="FilterView"/>).
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Filter, FilterView> FilterViewInstance;
        /// <summary>
        /// Class providing dependency property for Id to support binding
        /// </summary>
        /// <remarks>
        /// The class IdProperty is an entity value property class.<br></br>
        /// PropertyPath: <b>Id</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, Guid> IdProperty;
        /// <summary>
        /// Class providing dependency property for FilterFieldId to support binding
        /// </summary>
        /// <remarks>
        /// The class FilterFieldIdProperty is an entity value property class.<br></br>
        /// PropertyPath: <b>FilterFieldId</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, string> FilterFieldIdProperty;
        /// <summary>
        /// Class providing dependency property for Criterion to support binding
        /// </summary>
        /// <remarks>
        /// The class CriterionProperty is an entity value property class.<br></br>
        /// PropertyPath: <b>Criterion</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, Criterion?> CriterionProperty;
        /// <summary>
        /// Class providing dependency property for Value to support binding
        /// </summary>
        /// <remarks>
        /// The class ValueProperty is an entity value property class.<br></br>
        /// PropertyPath: <b>Value</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, object> ValueProperty;
        /// <summary>
        /// Class providing dependency property for ValueList to support binding
        /// </summary>
        /// <remarks>
        /// The class ValueListProperty is an entity value property class.<br></br>
        /// PropertyPath: <b>ValueList</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, List<EntityKey>> ValueListProperty;
        /// <summary>
        /// Class providing dependency property for ToBeDefined to support binding
        /// </summary>
        /// <remarks>
        /// The class ToBeDefinedProperty is an entity value property class.<br></br>
        /// PropertyPath: <b>ToBeDefined</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, bool?> ToBeDefinedProperty;
        /// <summary>
        /// FilterView class static constructor.
        /// </summary>
		static FilterView()
        {
            FilterViewInstance = new EntityInstanceProperty<Filter, FilterView>();
            IdProperty = new EntityValueProperty<Filter, FilterView, Guid>("Id");
            FilterFieldIdProperty = new EntityValueProperty<Filter, FilterView, string>("FilterFieldId");
            CriterionProperty = new EntityValueProperty<Filter, FilterView, Criterion?>("Criterion");
            ValueProperty = new EntityValueProperty<Filter, FilterView, object>("Value");
            ValueListProperty = new EntityValueProperty<Filter, FilterView, List<EntityKey>>("ValueList");
            ToBeDefinedProperty = new EntityValueProperty<Filter, FilterView, bool?>("ToBeDefined");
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
        /// Gets or sets FilterFieldId property
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string FilterFieldId
        {
            get {
                    return GetValue<string>(FilterFieldIdProperty);
            }
            set {
                    SetValue<string>(FilterFieldIdProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets Criterion property
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Criterion? Criterion
        {
            get {
                    return GetValue<Criterion?>(CriterionProperty);
            }
            set {
                    SetValue<Criterion?>(CriterionProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets Value property
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public object Value
        {
            get {
                    return GetValue<object>(ValueProperty);
            }
            set {
                    SetValue<object>(ValueProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets ValueList property
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public List<EntityKey> ValueList
        {
            get {
                    return GetValue<List<EntityKey>>(ValueListProperty);
            }
            set {
                    SetValue<List<EntityKey>>(ValueListProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets ToBeDefined property
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ToBeDefined
        {
            get {
                    return GetValue<bool?>(ToBeDefinedProperty);
            }
            set {
                    SetValue<bool?>(ToBeDefinedProperty, value);
            }
        }
    }
}
