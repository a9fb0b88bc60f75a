using System;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using System.CodeDom.Compiler;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale
{
    public class FilterGroupView:Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Data.AdvancedFilter.FilterGroup> {
        #region Toolbar Properties
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Lanlavik.Data.AdvancedFilter.FilterGroup, FilterGroupView> FilterGroupViewInstance = new EntityInstanceProperty<Lanlavik.Data.AdvancedFilter.FilterGroup, FilterGroupView>();
        #endregion

        #region Properties
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Data.AdvancedFilter.FilterGroup, FilterGroupView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.Data.AdvancedFilter.FilterGroup, FilterGroupView, System.Guid>("Id");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id {
			get {
				return base.GetValue<System.Guid>(IdProperty);
				}
			set {
				base.SetValue<System.Guid>(IdProperty, value);
				}
			}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<Lanlavik.Data.AdvancedFilter.FilterGroup, FilterGroupView, Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.FilterElementView> FiltersProperty = new EntityListProperty<Lanlavik.Data.AdvancedFilter.FilterGroup, FilterGroupView, Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.FilterElementView>("Filters");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<FilterElementView> Filters {
			get {
				return base.GetValue<ListView<FilterElementView>>(FiltersProperty);
				}
			}

        #endregion

        #region Constructor
        public FilterGroupView() { }
        #endregion
    }

}
