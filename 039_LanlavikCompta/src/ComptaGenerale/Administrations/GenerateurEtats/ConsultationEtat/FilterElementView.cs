using System;
using System.CodeDom.Compiler;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat {
    /// <summary>Represents an entity view.</summary>
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class FilterElementView : EntityViewBase<FilterElement> {
        
        /// <summary>The <see cref="P:FilterElementViewInstance"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FilterElement, FilterElementView> FilterElementViewInstance;
        
        /// <summary>The <see cref="P:Id"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FilterElement, FilterElementView, System.Guid> IdProperty;
        
        /// <summary>The <see cref="P:Filter"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FilterElement, FilterElementView, Filter, FilterView> FilterProperty;
        
        /// <summary>The <see cref="P:Group"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, FilterGroupView> GroupProperty;
        
        /// <summary>The <see cref="P:Operator"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FilterElement, FilterElementView, System.Nullable<Operator>> OperatorProperty;
        
        /// <summary>Initializes the properties of the <see cref="FilterElementView"/> class.</summary>
        static FilterElementView() {
            FilterElementViewInstance = new EntityInstanceProperty<FilterElement, FilterElementView>();
            IdProperty = new EntityValueProperty<FilterElement, FilterElementView, System.Guid>("Id");
            FilterProperty = new EntityReferenceProperty<FilterElement, FilterElementView, Filter, FilterView>("Filter");
            GroupProperty = new EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, FilterGroupView>("Group");
            OperatorProperty = new EntityValueProperty<FilterElement, FilterElementView, System.Nullable<Operator>>("Operator");
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:Id"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            get {
                return this.GetValue(IdProperty);
            }
            set {
                this.SetValue(IdProperty, value);
            }
        }
        
        /// <summary>Gets the value of the <see cref="P:Filter"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FilterView Filter {
            get {
                return this.GetValue(FilterProperty);
            }
        }
        
        /// <summary>Gets the value of the <see cref="P:Group"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FilterGroupView Group {
            get {
                return this.GetValue(GroupProperty);
            }
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:Operator"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Operator> Operator {
            get {
                return this.GetValue(OperatorProperty);
            }
            set {
                this.SetValue(OperatorProperty, value);
            }
        }
    }
}
