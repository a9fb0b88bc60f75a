using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
	public class FilterGroupView : EntityViewBase<FilterGroup>
	{
		#region Description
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
		#endregion

		#region Public members
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get => GetValue<Guid>(IdProperty);
			set => SetValue<Guid>(IdProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<FilterElementView> Filters => GetValue<ListView<FilterElementView>>(FiltersProperty);
		#endregion
	}
}
