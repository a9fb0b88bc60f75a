namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail
{
	using System;
	using System.Collections.Generic;
	using Lanlavik.Data;
	using Lanlavik.Data.AdvancedFilter;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	
	public class FilterView : EntityViewBase<Filter>
	{
		///<summary>
		///Propriété d'instance
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Filter, FilterView> FilterViewInstance = new EntityInstanceProperty<Filter, FilterView>();

		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Filter, FilterView, System.Guid> IdProperty = new EntityValueProperty<Filter, FilterView, System.Guid>("Id");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
					return GetValue(IdProperty);
				
			}
			set
			{
					SetValue(IdProperty, value);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Filter, FilterView, System.String> FilterFieldIdProperty = new EntityValueProperty<Filter, FilterView, System.String>("FilterFieldId");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String FilterFieldId
		{
			get
			{
					return GetValue(FilterFieldIdProperty);
				
			}
			set
			{
					SetValue(FilterFieldIdProperty, value);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Filter, FilterView, System.Nullable<Criterion>> CriterionProperty = new EntityValueProperty<Filter, FilterView, System.Nullable<Criterion>>("Criterion");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Criterion> Criterion
		{
			get
			{
					return GetValue(CriterionProperty);
				
			}
			set
			{
					SetValue(CriterionProperty, value);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Filter, FilterView, System.Object> ValueProperty = new EntityValueProperty<Filter, FilterView, System.Object>("Value");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Object Value
		{
			get
			{
					return GetValue(ValueProperty);
				
			}
			set
			{
					SetValue(ValueProperty, value);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Filter, FilterView, List<EntityKey>> ValueListProperty = new EntityValueProperty<Filter, FilterView, List<EntityKey>>("ValueList");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public List<EntityKey> ValueList
		{
			get
			{
					return GetValue(ValueListProperty);
				
			}
			set
			{
					SetValue(ValueListProperty, value);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Filter, FilterView, System.Nullable<System.Boolean>> ToBeDefinedProperty = new EntityValueProperty<Filter, FilterView, System.Nullable<System.Boolean>>("ToBeDefined");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> ToBeDefined
		{
			get
			{
					return GetValue(ToBeDefinedProperty);
				
			}
			set
			{
					SetValue(ToBeDefinedProperty, value);
				
			}
		}
		
	}
}
