using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using System.CodeDom.Compiler;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale
{
    /// <summary>
    /// Représente un filtre du Filtre Avancé
    /// </summary>
    public class FilterView:Lanlavik.Windows.Data.EntityViewBase<Filter> {
        #region Toolbar Properties
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView> FilterViewInstance = new EntityInstanceProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView>();
        #endregion

        #region Properties
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, System.Guid>("Id");
	
		
		
		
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
		public static readonly EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, string> FilterFieldIdProperty = new EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, string>("FilterFieldId");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string FilterFieldId {
			get {
				return base.GetValue<string>(FilterFieldIdProperty);
				}
			set {
				base.SetValue<string>(FilterFieldIdProperty, value);
				}
			}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, Lanlavik.Data.AdvancedFilter.Criterion?> CriterionProperty = new EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, Lanlavik.Data.AdvancedFilter.Criterion?>("Criterion");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Data.AdvancedFilter.Criterion? Criterion {
			get {
				return base.GetValue<Lanlavik.Data.AdvancedFilter.Criterion?>(CriterionProperty);
				}
			set {
				base.SetValue<Lanlavik.Data.AdvancedFilter.Criterion?>(CriterionProperty, value);
				}
			}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, object> ValueProperty = new EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, object>("Value");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public object Value {
			get {
				return base.GetValue<object>(ValueProperty);
				}
			set {
				base.SetValue<object>(ValueProperty, value);
				}
			}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, System.Collections.Generic.List<Lanlavik.Data.EntityKey>> ValueListProperty = new EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, System.Collections.Generic.List<Lanlavik.Data.EntityKey>>("ValueList");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Collections.Generic.List<Lanlavik.Data.EntityKey> ValueList {
			get {
				return base.GetValue<System.Collections.Generic.List<Lanlavik.Data.EntityKey>>(ValueListProperty);
				}
			set {
				base.SetValue<System.Collections.Generic.List<Lanlavik.Data.EntityKey>>(ValueListProperty, value);
				}
			}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, bool?> ToBeDefinedProperty = new EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, bool?>("ToBeDefined");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ToBeDefined {
			get {
				return base.GetValue<bool?>(ToBeDefinedProperty);
				}
			set {
				base.SetValue<bool?>(ToBeDefinedProperty, value);
				}
			}

        #endregion

        #region Constructor
        public FilterView() { }
        #endregion
    }

}
