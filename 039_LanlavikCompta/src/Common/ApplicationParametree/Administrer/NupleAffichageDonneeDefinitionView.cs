namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    public class NupleAffichageDonneeDefinitionView : EntityViewBase<NupleAffichageDonneeDefinition>
    {
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView> NupleAffichageDonneeDefinitionViewInstance = new EntityInstanceProperty<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView>();
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView, System.Guid> IdProperty = new EntityValueProperty<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView, System.Guid>("Id");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView, System.Guid> NupleAffichageIdProperty = new EntityValueProperty<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView, System.Guid>("NupleAffichageId");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView, System.Guid> DonneeDefinitionIdProperty = new EntityValueProperty<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView, System.Guid>("DonneeDefinitionId");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView, System.Guid> PerimetreIdProperty = new EntityValueProperty<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView, System.Guid>("PerimetreId");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView, System.Nullable<int>> OrdreProperty = new EntityValueProperty<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView, System.Nullable<int>>("Ordre");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView, System.Nullable<bool>> EstAfficheEnrouleProperty = new EntityValueProperty<NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView, System.Nullable<bool>>("EstAfficheEnroule");
        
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
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstAfficheEnroule
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstAfficheEnrouleProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstAfficheEnrouleProperty, value);
            }
        }
    }
}
