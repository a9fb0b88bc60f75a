namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using Lanlavik;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    
    public partial class ParamLogoView : Lanlavik.Windows.Data.EntityViewBase<ParamLogo>
    {
                [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ParamLogo, ParamLogoView> ParamLogoViewInstance;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamLogo, ParamLogoView, System.Guid> IdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamLogo, ParamLogoView, System.Nullable<bool>> EstUtiliseProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamLogo, ParamLogoView, System.Guid> PerimetreIdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ParamLogo, ParamLogoView, ContenuLogo, ContenuLogoView> ContenuProperty;
        
        static ParamLogoView()
        {
            ParamLogoViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamLogo, ParamLogoView>();
            IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamLogo, ParamLogoView, System.Guid>("Id");
            EstUtiliseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamLogo, ParamLogoView, System.Nullable<bool>>("EstUtilise");
            PerimetreIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamLogo, ParamLogoView, System.Guid>("PerimetreId");
            ContenuProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamLogo, ParamLogoView, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.ContenuLogo, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.ContenuLogoView>("Contenu");
            ParamLogoViewInstance.SetDefaultValues += ParamLogoViewInstance_SetDefaultValues;
        }
        
        private static void ParamLogoViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<ParamLogo, ParamLogoView> e)
        {
            e.NewEntity.Id = System.Guid.NewGuid();
            e.NewEntity.PerimetreId = Lanlavik.Compta.Common.ApplicationParametree.Commun.ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
            e.NewEntity.Contenu = new ContenuLogo();
        }
                
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamLogoView.IdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamLogoView.IdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstUtilise
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamLogoView.EstUtiliseProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamLogoView.EstUtiliseProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return this.GetValue<System.Guid>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamLogoView.PerimetreIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamLogoView.PerimetreIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.ContenuLogoView Contenu
        {
            get
            {
                return this.GetValue<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.ContenuLogoView>(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamLogoView.ContenuProperty);
            }
        }
    }
}
