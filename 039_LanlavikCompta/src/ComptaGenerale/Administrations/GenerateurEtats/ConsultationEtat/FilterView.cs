using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat {
    
    
    /// <summary>Represents an entity view.</summary>
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class FilterView : EntityViewBase<Filter> {
        
        /// <summary>The <see cref="P:FilterViewInstance"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Filter, FilterView> FilterViewInstance;
        
        /// <summary>The <see cref="P:Id"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, System.Guid> IdProperty;
        
        /// <summary>The <see cref="P:FilterFieldId"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, string> FilterFieldIdProperty;
        
        /// <summary>The <see cref="P:Criterion"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, System.Nullable<Criterion>> CriterionProperty;
        
        /// <summary>The <see cref="P:Value"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, object> ValueProperty;
        
        /// <summary>The <see cref="P:ValueList"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, List<EntityKey>> ValueListProperty;
        
        /// <summary>The <see cref="P:ToBeDefined"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, System.Nullable<bool>> ToBeDefinedProperty;
        
        /// <summary>Initializes the properties of the <see cref="FilterView"/> class.</summary>
        static FilterView() {
            FilterViewInstance = new EntityInstanceProperty<Filter, FilterView>();
            IdProperty = new EntityValueProperty<Filter, FilterView, System.Guid>("Id");
            FilterFieldIdProperty = new EntityValueProperty<Filter, FilterView, string>("FilterFieldId");
            CriterionProperty = new EntityValueProperty<Filter, FilterView, System.Nullable<Criterion>>("Criterion");
            ValueProperty = new EntityValueProperty<Filter, FilterView, object>("Value");
            ValueListProperty = new EntityValueProperty<Filter, FilterView, List<EntityKey>>("ValueList");
            ToBeDefinedProperty = new EntityValueProperty<Filter, FilterView, System.Nullable<bool>>("ToBeDefined");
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
        
        /// <summary>Gets or sets the value of the <see cref="P:FilterFieldId"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FilterFieldId {
            get {
                return this.GetValue(FilterFieldIdProperty);
            }
            set {
                this.SetValue(FilterFieldIdProperty, value);
            }
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:Criterion"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Criterion> Criterion {
            get {
                return this.GetValue(CriterionProperty);
            }
            set {
                this.SetValue(CriterionProperty, value);
            }
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:Value"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public object Value {
            get {
                return this.GetValue(ValueProperty);
            }
            set {
                this.SetValue(ValueProperty, value);
            }
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:ValueList"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public List<EntityKey> ValueList {
            get {
                return this.GetValue(ValueListProperty);
            }
            set {
                this.SetValue(ValueListProperty, value);
            }
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:ToBeDefined"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> ToBeDefined {
            get {
                return this.GetValue(ToBeDefinedProperty);
            }
            set {
                this.SetValue(ToBeDefinedProperty, value);
            }
        }
    }
}
