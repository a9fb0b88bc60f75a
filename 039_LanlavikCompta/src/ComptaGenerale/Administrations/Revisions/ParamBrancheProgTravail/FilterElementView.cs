namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail
{
	using System;
	using Lanlavik.Data;
	using Lanlavik.Data.AdvancedFilter;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	
	public class FilterElementView : EntityViewBase<FilterElement>
	{
		///<summary>
		///Propriété d'instance
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FilterElement, FilterElementView> FilterElementViewInstance = new EntityInstanceProperty<FilterElement, FilterElementView>();

		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FilterElement, FilterElementView, System.Guid> IdProperty = new EntityValueProperty<FilterElement, FilterElementView, System.Guid>("Id");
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
		public static readonly EntityReferenceProperty<FilterElement, FilterElementView, Filter, FilterView> FilterProperty = new EntityReferenceProperty<FilterElement, FilterElementView, Filter, FilterView>("Filter");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FilterView Filter
		{
			get
			{
					return GetValue(FilterProperty);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, FilterGroupView> GroupProperty = new EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, FilterGroupView>("Group");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FilterGroupView Group
		{
			get
			{
					return GetValue(GroupProperty);
				
			}
		}
		
		///<summary>
		///Propritété de liaison
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FilterElement, FilterElementView, System.Nullable<Operator>> OperatorProperty = new EntityValueProperty<FilterElement, FilterElementView, System.Nullable<Operator>>("Operator");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Operator> Operator
		{
			get
			{
					return GetValue(OperatorProperty);
				
			}
			set
			{
					SetValue(OperatorProperty, value);
				
			}
		}
		
	}
}
