namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using Lanlavik;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    
    public partial class ParamRegleView : Lanlavik.Windows.Data.EntityViewBase<ParamRegle>
    {
                [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ParamRegle, ParamRegleView> ParamRegleViewInstance;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamRegle, ParamRegleView, System.Guid> IdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ParamRegle, ParamRegleView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView> DonneeFormuleProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamRegle, ParamRegleView, System.Nullable<bool>> EstGraviteProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamRegle, ParamRegleView, string> MessageProperty;
        
        static ParamRegleView()
        {
            ParamRegleViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamRegle, ParamRegleView>();
            IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamRegle, ParamRegleView, System.Guid>("Id");
            DonneeFormuleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamRegle, ParamRegleView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView>("DonneeFormule");
            EstGraviteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamRegle, ParamRegleView, System.Nullable<bool>>("EstGravite");
            MessageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamRegle, ParamRegleView, string>("Message");
            ParamRegleViewInstance.SetDefaultValues += ParamRegleViewInstance_SetDefaultValues;
        }
        
        private static void ParamRegleViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<ParamRegle, ParamRegleView> e)
        {
            e.NewEntity.Id = System.Guid.NewGuid();
            e.NewEntity.DonneeFormule = new DonneeFormule();
        }
                
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamRegleView.IdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamRegleView.IdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView DonneeFormule
        {
            get
            {
                return this.GetValue<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamRegleView.DonneeFormuleProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstGravite
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamRegleView.EstGraviteProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamRegleView.EstGraviteProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Message
        {
            get
            {
                return this.GetValue<string>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamRegleView.MessageProperty);
            }
            set
            {
                this.SetValue<string>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamRegleView.MessageProperty, value);
            }
        }
    }
}
