namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Configuration.SettingsGroupNameAttribute("Default.EntreeDossier")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Progiciel.Configuration.ApplicationIHMProvider))]
    public class EntreeDossierSection : global::Lanlavik.Configuration.ParameterSectionBase
    {
        private global::Lanlavik.Configuration.ParameterPropertyInfo _correctionDephasageBalanceProperty;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "12.0.2.0")]
        public EntreeDossierSection() {
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "12.0.2.0")]
        public EntreeDossierSection(Lanlavik.Configuration.ParameterSectionBase owner)
             : 
                base(owner)
        {
        }
        
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "12.0.2.0")]
        public bool? CorrectionDephasageBalance {
            get {
                return ((bool?)(this["CorrectionDephasageBalance"]));
            }
            set {
                this["CorrectionDephasageBalance"] = value;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "12.0.2.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo CorrectionDephasageBalanceProperty {
            get {
                if ((this._correctionDephasageBalanceProperty == null)) {
                    this._correctionDephasageBalanceProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["CorrectionDephasageBalance"]);
                }
                return this._correctionDephasageBalanceProperty;
            }
        }
    }


    [global::System.Configuration.SettingsGroupNameAttribute("Default.Interop")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Progiciel.Configuration.ApplicationIHMProvider))]
    public class InteropSection : global::Lanlavik.Configuration.ParameterSectionBase {
        
        private global::Lanlavik.Configuration.ParameterPropertyInfo _nbCptDecoupageBalanceEditionProperty;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "12.0.2.0")]
        public InteropSection() {
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "12.0.2.0")]
        public InteropSection(Lanlavik.Configuration.ParameterSectionBase owner)
             : 
                base(owner)
        {
        }
        
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "12.0.2.0")]
        public int? NbCptDecoupageBalanceEdition {
            get {
                return ((int?)(this["NbCptDecoupageBalanceEdition"]));
            }
            set {
                this["NbCptDecoupageBalanceEdition"] = value;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "12.0.2.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo NbCptDecoupageBalanceEditionProperty {
            get {
                if ((this._nbCptDecoupageBalanceEditionProperty == null)) {
                    this._nbCptDecoupageBalanceEditionProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["NbCptDecoupageBalanceEdition"]);
                }
                return this._nbCptDecoupageBalanceEditionProperty;
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Configuration.SettingsGroupNameAttribute("Default")]
    public class ParametresBalance : global::Lanlavik.Configuration.ParameterSectionBase {

        [global::System.ThreadStaticAttribute()]
        private static ParametresBalance defaultInstance;

        private EntreeDossierSection _entreeDossier;

        private InteropSection _interop;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "12.0.2.0")]
        public static ParametresBalance Default {
            get {
                if ((defaultInstance == null)) {
                    defaultInstance = ((ParametresBalance)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ParametresBalance())));
                }
                return defaultInstance;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "12.0.2.0")]
        public EntreeDossierSection EntreeDossier {
            get {
                if ((this._entreeDossier == null)) {
                    this._entreeDossier = new EntreeDossierSection(this);
                }
                return this._entreeDossier;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "12.0.2.0")]
        public InteropSection Interop {
            get {
                if ((this._interop == null)) {
                    this._interop = new InteropSection(this);
                }
                return this._interop;
            }
        }
    }
}
