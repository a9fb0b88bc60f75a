namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    public class NupleAffichageTriView : EntityViewBase<NupleAffichageTri>
    {
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<NupleAffichageTri, NupleAffichageTriView> NupleAffichageTriViewInstance = new EntityInstanceProperty<NupleAffichageTri, NupleAffichageTriView>();
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleAffichageTri, NupleAffichageTriView, System.Guid> IdProperty = new EntityValueProperty<NupleAffichageTri, NupleAffichageTriView, System.Guid>("Id");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleAffichageTri, NupleAffichageTriView, System.Guid> NupleAffichageIdProperty = new EntityValueProperty<NupleAffichageTri, NupleAffichageTriView, System.Guid>("NupleAffichageId");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleAffichageTri, NupleAffichageTriView, System.Guid> DonneeDefinitionIdProperty = new EntityValueProperty<NupleAffichageTri, NupleAffichageTriView, System.Guid>("DonneeDefinitionId");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleAffichageTri, NupleAffichageTriView, System.Guid> PerimetreIdProperty = new EntityValueProperty<NupleAffichageTri, NupleAffichageTriView, System.Guid>("PerimetreId");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleAffichageTri, NupleAffichageTriView, System.ComponentModel.ListSortDirection> SensProperty = new EntityValueProperty<NupleAffichageTri, NupleAffichageTriView, System.ComponentModel.ListSortDirection>("Sens");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleAffichageTri, NupleAffichageTriView, System.Nullable<int>> OrdreProperty = new EntityValueProperty<NupleAffichageTri, NupleAffichageTriView, System.Nullable<int>>("Ordre");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(IdProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid NupleAffichageId
        {
            get
            {
                return this.GetValue<System.Guid>(NupleAffichageIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(NupleAffichageIdProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DonneeDefinitionId
        {
            get
            {
                return this.GetValue<System.Guid>(DonneeDefinitionIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(DonneeDefinitionIdProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return this.GetValue<System.Guid>(PerimetreIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(PerimetreIdProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.ComponentModel.ListSortDirection Sens
        {
            get
            {
                return this.GetValue<System.ComponentModel.ListSortDirection>(SensProperty);
            }
            set
            {
                this.SetValue<System.ComponentModel.ListSortDirection>(SensProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Ordre
        {
            get
            {
                return this.GetValue<System.Nullable<int>>(OrdreProperty);
            }
            set
            {
                this.SetValue<System.Nullable<int>>(OrdreProperty, value);
            }
        }
    }
}
