using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
	public class FilterElementView : EntityViewBase<FilterElement>
	{
		#region Description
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
		#endregion

		#region Public members
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get => GetValue<Guid>(IdProperty);
			set => SetValue<Guid>(IdProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FilterView Filter => GetValue<FilterView>(FilterProperty);

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FilterGroupView Group => GetValue<FilterGroupView>(GroupProperty);

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Operator? Operator
		{
			get => GetValue<Operator?>(OperatorProperty);
			set => SetValue<Operator?>(OperatorProperty, value);
		}
		#endregion
	}
}
