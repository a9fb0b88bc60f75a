namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieForme {
    using System;
    using System.Collections.Generic;
    using Lanlavik;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    public class VersionFormeView : GeVersionBaseView<VersionForme> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<VersionForme, VersionFormeView> VersionFormeViewInstance;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<bool>> AccepteHautDocumentProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<bool>> AccepteBasDocumentProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<bool>> EstSommaireProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionForme, VersionFormeView, string> Image1Property;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionForme, VersionFormeView, string> Image2Property;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Common.LangueApplication>> LangueIdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<VersionForme, VersionFormeView, string> DroitModuleProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<VersionForme, VersionFormeView, VersionFormeClasseMetier, VersionFormeClasseMetierView> ClasseMetierProperty;
        
        static VersionFormeView() {
            VersionFormeViewInstance = new EntityInstanceProperty<VersionForme, VersionFormeView>();
            AccepteHautDocumentProperty = new EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<bool>>("AccepteHautDocument");
            AccepteBasDocumentProperty = new EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<bool>>("AccepteBasDocument");
            EstSommaireProperty = new EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<bool>>("EstSommaire");
            Image1Property = new EntityValueProperty<VersionForme, VersionFormeView, string>("Image1");
            Image2Property = new EntityValueProperty<VersionForme, VersionFormeView, string>("Image2");
            LangueIdProperty = new EntityValueProperty<VersionForme, VersionFormeView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Common.LangueApplication>>("LangueId");
            DroitModuleProperty = new EntityListPrimitiveProperty<VersionForme, VersionFormeView, string>("DroitModule");
            ClasseMetierProperty = new EntityListProperty<VersionForme, VersionFormeView, VersionFormeClasseMetier, VersionFormeClasseMetierView>("ClasseMetier");
            ((ValuePropertyDescriptor<VersionForme, VersionFormeView, string>)(Image1Property)).MaxLength = 255;
            ((ValuePropertyDescriptor<VersionForme, VersionFormeView, string>)(Image2Property)).MaxLength = 255;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AccepteHautDocument {
            get {
                return base.GetValue<System.Nullable<bool>>(AccepteHautDocumentProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(AccepteHautDocumentProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AccepteBasDocument {
            get {
                return base.GetValue<System.Nullable<bool>>(AccepteBasDocumentProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(AccepteBasDocumentProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSommaire {
            get {
                return base.GetValue<System.Nullable<bool>>(EstSommaireProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstSommaireProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Image1 {
            get {
                return base.GetValue<string>(Image1Property);
            }
            set {
                base.SetValue<string>(Image1Property, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Image2 {
            get {
                return base.GetValue<string>(Image2Property);
            }
            set {
                base.SetValue<string>(Image2Property, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.Common.LangueApplication> LangueId {
            get {
                return base.GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.Common.LangueApplication>>(LangueIdProperty);
            }
            set {
                base.SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.Common.LangueApplication>>(LangueIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<string> DroitModule {
            get {
                return base.GetValue<System.Collections.Generic.IList<string>>(DroitModuleProperty);
            }
            set {
                base.SetValue<System.Collections.Generic.IList<string>>(DroitModuleProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<VersionFormeClasseMetierView> ClasseMetier {
            get {
                return base.GetValue<Lanlavik.Windows.Data.ListView<VersionFormeClasseMetierView>>(ClasseMetierProperty);
            }
        }
        
        public VersionFormeView() {
        }
    }
}
