namespace Lanlavik.Compta.Performances {
    using System;
    using Lanlavik.Configuration;
    
    
    [global::System.Configuration.SettingsGroupNameAttribute("Default.Modules")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Progiciel.Configuration.ApplicationIHMProvider))]
    public partial class ModulesSection : Lanlavik.Configuration.ParameterSectionBase {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "14.0.2.0")]
        public ModulesSection() {
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "14.0.2.0")]
        public ModulesSection(Lanlavik.Configuration.ParameterSectionBase owner) : 
                base(owner) {
        }
        
        private Lanlavik.Configuration.ParameterPropertyInfo _mesurerGLProperty;

        private Lanlavik.Configuration.ParameterPropertyInfo _mesurerBalanceProperty;

        private Lanlavik.Configuration.ParameterPropertyInfo _mesurerRevisionProperty;

        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "14.0.2.0")]
        public bool?  MesurerGL {
            get {
                return ((bool?)(this["MesurerGL"]));
            }
            set {
                this["MesurerGL"] = value;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "14.0.2.0")]
        public Lanlavik.Configuration.ParameterPropertyInfo MesurerGLProperty {
            get {
                if ((this._mesurerGLProperty == null)) {
                    this._mesurerGLProperty = new Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["MesurerGL"]);
                }
                return this._mesurerGLProperty;
            }
        }
        
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "14.0.2.0")]
        public bool?  MesurerBalance {
            get {
                return ((bool?)(this["MesurerBalance"]));
            }
            set {
                this["MesurerBalance"] = value;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "14.0.2.0")]
        public Lanlavik.Configuration.ParameterPropertyInfo MesurerBalanceProperty {
            get {
                if ((this._mesurerBalanceProperty == null)) {
                    this._mesurerBalanceProperty = new Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["MesurerBalance"]);
                }
                return this._mesurerBalanceProperty;
            }
        }
        
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "14.0.2.0")]
        public bool?  MesurerRevision {
            get {
                return ((bool?)(this["MesurerRevision"]));
            }
            set {
                this["MesurerRevision"] = value;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "14.0.2.0")]
        public Lanlavik.Configuration.ParameterPropertyInfo MesurerRevisionProperty {
            get {
                if ((this._mesurerRevisionProperty == null)) {
                    this._mesurerRevisionProperty = new Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["MesurerRevision"]);
                }
                return this._mesurerRevisionProperty;
            }
        }
    }
}

namespace Lanlavik.Compta.Performances {
    using System;
    using System.Configuration;
    using System.Windows;
    using Lanlavik.Configuration;
    
    
    [global::System.Configuration.SettingsGroupNameAttribute("Default.Preference")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Progiciel.Configuration.ApplicationIHMProvider))]
    public partial class PreferenceSection : Lanlavik.Configuration.ParameterSectionBase {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "14.0.2.0")]
        public PreferenceSection() {
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "14.0.2.0")]
        public PreferenceSection(Lanlavik.Configuration.ParameterSectionBase owner) : 
                base(owner) {
        }
        
        private Lanlavik.Configuration.ParameterPropertyInfo _fichierDestinationProperty;

        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MesurePerformance.log")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "14.0.2.0")]
        public string FichierDestination {
            get {
                return ((string)(this["FichierDestination"]));
            }
            set {
                this["FichierDestination"] = value;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "14.0.2.0")]
        public Lanlavik.Configuration.ParameterPropertyInfo FichierDestinationProperty {
            get {
                if ((this._fichierDestinationProperty == null)) {
                    this._fichierDestinationProperty = new Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["FichierDestination"]);
                }
                return this._fichierDestinationProperty;
            }
        }
    }
    
    [global::System.Configuration.SettingsGroupNameAttribute("Default")]
    public partial class Performance : Lanlavik.Configuration.ParameterSectionBase {
        
        [global::System.ThreadStatic()]
        private static Performance defaultInstance;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "14.0.2.0")]
        public static Performance Default {
            get {
                if ((defaultInstance == null)) {
                    defaultInstance = ((Performance)(global::System.Configuration.SettingsBase.Synchronized(new Performance())));
                }
                return defaultInstance;
            }
        }
        
        private ModulesSection _modules;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "14.0.2.0")]
        public ModulesSection Modules {
            get {
                if ((this._modules == null)) {
                    this._modules = new ModulesSection(this);
                }
                return this._modules;
            }
        }
        
        private PreferenceSection _preference;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "14.0.2.0")]
        public PreferenceSection Preference {
            get {
                if ((this._preference == null)) {
                    this._preference = new PreferenceSection(this);
                }
                return this._preference;
            }
        }
    }
}
