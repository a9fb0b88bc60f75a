namespace Lanlavik.CFGIP.General.Tiers {
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    public class PaysView : EntityViewBase<Lanlavik.CFGIP.General.Parametres.Tiers.Pays> {
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView> PaysViewInstance = new EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView>();
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string> IdProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string>("Id");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string> LibelleProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string>("Libelle");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string> CodeIsoAlpha3Property = new EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string>("CodeIsoAlpha3");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, System.Nullable<short>> CodeIsoNumProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, System.Nullable<short>>("CodeIsoNum");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Id {
            get {
                return this.GetValue<string>(IdProperty);
            }
            set {
                this.SetValue<string>(IdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Libelle {
            get {
                return this.GetValue<string>(LibelleProperty);
            }
            set {
                this.SetValue<string>(LibelleProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CodeIsoAlpha3 {
            get {
                return this.GetValue<string>(CodeIsoAlpha3Property);
            }
            set {
                this.SetValue<string>(CodeIsoAlpha3Property, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<short> CodeIsoNum {
            get {
                return this.GetValue<System.Nullable<short>>(CodeIsoNumProperty);
            }
            set {
                this.SetValue<System.Nullable<short>>(CodeIsoNumProperty, value);
            }
        }
    }
}
