namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA {
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.Data;
    using System.Windows;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public partial class CodeTauxTVAView : EntityViewBase<CodeTauxTVA> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CodeTauxTVA, CodeTauxTVAView> CodeTauxTVAViewInstance = new EntityInstanceProperty<CodeTauxTVA, CodeTauxTVAView>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CodeTauxTVA, CodeTauxTVAView, string> CodeTVAProperty = new EntityValueProperty<CodeTauxTVA, CodeTauxTVAView, string>("CodeTVA");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CodeTauxTVA, CodeTauxTVAView, System.Guid> IdTVAProperty = new EntityValueProperty<CodeTauxTVA, CodeTauxTVAView, System.Guid>("IdTVA");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CodeTauxTVA, CodeTauxTVAView, string> LibelleTVAProperty = new EntityValueProperty<CodeTauxTVA, CodeTauxTVAView, string>("LibelleTVA");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CodeTauxTVA, CodeTauxTVAView, System.Nullable<decimal>> TauxTVAProperty = new EntityValueProperty<CodeTauxTVA, CodeTauxTVAView, System.Nullable<decimal>>("TauxTVA");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CodeTauxTVA, CodeTauxTVAView, System.Nullable<TypeCodeTVA>> TypeCodeTVAProperty = new EntityValueProperty<CodeTauxTVA, CodeTauxTVAView, System.Nullable<TypeCodeTVA>>("TypeCodeTVA");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeTVA {
            get {
                return base.GetValue<string>(CodeTVAProperty);
            }
            set {
                base.SetValue<string>(CodeTVAProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid IdTVA {
            get {
                return base.GetValue<System.Guid>(IdTVAProperty);
            }
            set {
                base.SetValue<System.Guid>(IdTVAProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleTVA {
            get {
                return base.GetValue<string>(LibelleTVAProperty);
            }
            set {
                base.SetValue<string>(LibelleTVAProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> TauxTVA {
            get {
                return base.GetValue<System.Nullable<decimal>>(TauxTVAProperty);
            }
            set {
                base.SetValue<System.Nullable<decimal>>(TauxTVAProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeCodeTVA> TypeCodeTVA {
            get {
                return base.GetValue<System.Nullable<TypeCodeTVA>>(TypeCodeTVAProperty);
            }
            set {
                base.SetValue<System.Nullable<TypeCodeTVA>>(TypeCodeTVAProperty, value);
            }
        }
    }
}
