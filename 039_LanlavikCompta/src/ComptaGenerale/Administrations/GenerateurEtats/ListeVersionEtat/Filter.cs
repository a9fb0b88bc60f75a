using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtat
{
	public class FilterView : EntityViewBase<Filter>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Filter, FilterView> FilterViewInstance;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Filter, FilterView, Guid> IdProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Filter, FilterView, string> FilterFieldIdProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Filter, FilterView, Criterion?> CriterionProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Filter, FilterView, object> ValueProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Filter, FilterView, List<EntityKey>> ValueListProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Filter, FilterView, bool?> ToBeDefinedProperty;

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

		#region Accessors
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id { get { return GetValue(IdProperty); } set { SetValue(IdProperty, value); } }
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string FilterFieldId { get { return GetValue(FilterFieldIdProperty); } set { SetValue(FilterFieldIdProperty, value); } }
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Criterion? Criterion { get { return GetValue(CriterionProperty); } set { SetValue(CriterionProperty, value); } }
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public object Value { get { return GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public List<EntityKey> ValueList { get { return GetValue(ValueListProperty); } set { SetValue(ValueListProperty, value); } }
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ToBeDefined { get { return GetValue(ToBeDefinedProperty); } set { SetValue(ToBeDefinedProperty, value); } }
		
		#endregion
	}
	
	public class FilterElementView : EntityViewBase<FilterElement>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FilterElement, FilterElementView> FilterElementViewInstance;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FilterElement, FilterElementView, Guid> IdProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<FilterElement, FilterElementView, Filter, FilterView> FilterProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, FilterGroupView> GroupProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FilterElement, FilterElementView, Operator?> OperatorProperty;

		static FilterElementView()
	    {
	        FilterElementViewInstance = new EntityInstanceProperty<FilterElement, FilterElementView>();
	        
	        IdProperty = new EntityValueProperty<FilterElement, FilterElementView, Guid>("Id");
	        
	        FilterProperty = new EntityReferenceProperty<FilterElement, FilterElementView, Filter, FilterView>("Filter");
	        
	        GroupProperty = new EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, FilterGroupView>("Group");
	        
	        OperatorProperty = new EntityValueProperty<FilterElement, FilterElementView, Operator?>("Operator");
	    }

		#region Accessors
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id { get { return GetValue(IdProperty); } set { SetValue(IdProperty, value); } }
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FilterView Filter { get { return GetValue(FilterProperty); } }
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FilterGroupView Group { get { return GetValue(GroupProperty); } }
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Operator? Operator { get { return GetValue(OperatorProperty); } set { SetValue(OperatorProperty, value); } }
		
		#endregion
	}
	
	public class FilterGroupView : EntityViewBase<FilterGroup>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FilterGroup, FilterGroupView> FilterGroupViewInstance;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FilterGroup, FilterGroupView, Guid> IdProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<FilterGroup, FilterGroupView, FilterElement, FilterElementView> FiltersProperty;

		static FilterGroupView()
	    {
	        FilterGroupViewInstance = new EntityInstanceProperty<FilterGroup, FilterGroupView>();
	        
	        IdProperty = new EntityValueProperty<FilterGroup, FilterGroupView, Guid>("Id");
	        
	        FiltersProperty = new EntityListProperty<FilterGroup, FilterGroupView, FilterElement, FilterElementView>("Filters");
	    }

		#region Accessors
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id { get { return GetValue(IdProperty); } set { SetValue(IdProperty, value); } }
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<FilterElementView> Filters { get { return GetValue(FiltersProperty); } }
		
		#endregion
	}
}
