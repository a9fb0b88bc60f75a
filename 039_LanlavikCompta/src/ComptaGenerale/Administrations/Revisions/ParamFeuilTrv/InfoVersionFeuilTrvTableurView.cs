namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamFeuilTrv {
    using System;
    using Lanlavik;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;
    
    
    public class InfoVersionFeuilTrvTableurView : EntityViewBase<InfoVersionFeuilTrvTableur> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView> 
                InfoVersionFeuilTrvTableurViewInstance;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, System.Nullable<bool>> 
                EstProtegeProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, System.Nullable<bool>> 
                EstAutoriseAjoutLigneProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, System.Nullable<bool>> 
                EstAutoriseAjoutFeuilleProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, byte[]> 
                TableurProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, string> 
                ListeDicoProperty;
        
        static InfoVersionFeuilTrvTableurView() {
            InfoVersionFeuilTrvTableurViewInstance = new EntityInstanceProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView>();
            EstProtegeProperty = new EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, System.Nullable<bool>>("EstProtege");
            EstAutoriseAjoutLigneProperty = new EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, System.Nullable<bool>>("EstAutoriseAjoutLigne");
            EstAutoriseAjoutFeuilleProperty = new EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, System.Nullable<bool>>("EstAutoriseAjoutFeuille");
            TableurProperty = new EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, byte[]>("Tableur");
            ListeDicoProperty = new EntityListPrimitiveProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, string>("ListeDico");
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstProtege {
            get {
                return this.GetValue(EstProtegeProperty);
            }
            set {
                this.SetValue(EstProtegeProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstAutoriseAjoutLigne {
            get {
                return this.GetValue(EstAutoriseAjoutLigneProperty);
            }
            set {
                this.SetValue(EstAutoriseAjoutLigneProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstAutoriseAjoutFeuille {
            get {
                return this.GetValue(EstAutoriseAjoutFeuilleProperty);
            }
            set {
                this.SetValue(EstAutoriseAjoutFeuilleProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] Tableur {
            get {
                return this.GetValue(TableurProperty);
            }
            set {
                this.SetValue(TableurProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<string> ListeDico {
            get {
                return this.GetValue(ListeDicoProperty);
            }
            set {
                this.SetValue(ListeDicoProperty, value);
            }
        }
        
        public InfoVersionFeuilTrvTableurView() {
        }
    }
}
