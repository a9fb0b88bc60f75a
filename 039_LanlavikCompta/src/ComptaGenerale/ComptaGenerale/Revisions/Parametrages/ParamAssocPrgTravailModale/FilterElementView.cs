using System;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using System.CodeDom.Compiler;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale
{
    public class FilterElementView:Lanlavik.Windows.Data.EntityViewBase<FilterElement> {
        #region Toolbar Properties
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView> FilterElementViewInstance = new EntityInstanceProperty<Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView>();
        #endregion

        #region Properties
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView, System.Guid>("Id");
	
		
		
		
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
		public static readonly EntityReferenceProperty<Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView, Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.FilterView> FilterProperty = new EntityReferenceProperty<Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView, Lanlavik.Data.AdvancedFilter.Filter, FilterView>("Filter");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FilterView Filter {
			get {
				return base.GetValue<FilterView>(FilterProperty);
				}
			}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView, Lanlavik.Data.AdvancedFilter.FilterGroup, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.FilterGroupView> GroupProperty = new EntityReferenceProperty<Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView, Lanlavik.Data.AdvancedFilter.FilterGroup, FilterGroupView>("Group");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FilterGroupView Group {
			get {
				return base.GetValue<FilterGroupView>(GroupProperty);
				}
			}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView, Lanlavik.Data.AdvancedFilter.Operator?> OperatorProperty = new EntityValueProperty<Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView, Lanlavik.Data.AdvancedFilter.Operator?>("Operator");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Data.AdvancedFilter.Operator? Operator {
			get {
				return base.GetValue<Lanlavik.Data.AdvancedFilter.Operator?>(OperatorProperty);
				}
			set {
				base.SetValue<Lanlavik.Data.AdvancedFilter.Operator?>(OperatorProperty, value);
				}
			}

        #endregion

        #region Constructor
        public FilterElementView() { }
        #endregion
    }

}
