using System;
using System.CodeDom.Compiler;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat {
    /// <summary>Represents an entity view.</summary>
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class FilterGroupView : EntityViewBase<FilterGroup> {
        
        /// <summary>The <see cref="P:FilterGroupViewInstance"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FilterGroup, FilterGroupView> FilterGroupViewInstance;
        
        /// <summary>The <see cref="P:Id"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FilterGroup, FilterGroupView, System.Guid> IdProperty;
        
        /// <summary>The <see cref="P:Filters"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<FilterGroup, FilterGroupView, FilterElement, FilterElementView> FiltersProperty;
        
        /// <summary>Initializes the properties of the <see cref="FilterGroupView"/> class.</summary>
        static FilterGroupView() {
            FilterGroupViewInstance = new EntityInstanceProperty<FilterGroup, FilterGroupView>();
            IdProperty = new EntityValueProperty<FilterGroup, FilterGroupView, System.Guid>("Id");
            FiltersProperty = new EntityListProperty<FilterGroup, FilterGroupView, FilterElement, FilterElementView>("Filters");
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
        
        /// <summary>Gets the value of the <see cref="P:Filters"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<FilterElementView> Filters {
            get {
                return this.GetValue(FiltersProperty);
            }
        }
    }
}
