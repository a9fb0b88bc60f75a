namespace Lanlavik.Compta {
    using System;
    using Lanlavik.Configuration;
    
    
    /// <summary>
    /// Classe permettant de définir la section des paramètres Client.
    /// </summary>
    [global::System.Configuration.SettingsGroupNameAttribute("Default.ClientConfiguration")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Progiciel.Configuration.ApplicationIHMProvider))]
    public partial class ClientConfigurationSection : Lanlavik.Configuration.ParameterSectionBase {
        /// <summary>
        /// Initialise la section.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "16.0.1.0")]
        public ClientConfigurationSection() {
        }
        
        /// <summary>
        /// Initialise la section rattachée à la section parente.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "16.0.1.0")]
        public ClientConfigurationSection(Lanlavik.Configuration.ParameterSectionBase owner) : 
                base(owner) {
        }
        
        private Lanlavik.Configuration.ParameterPropertyInfo _derniereConfigurationTypeProperty;

        private Lanlavik.Configuration.ParameterPropertyInfo _cheminBasesLocalProperty;

        private Lanlavik.Configuration.ParameterPropertyInfo _cheminBasesReseauProperty;

        private Lanlavik.Configuration.ParameterPropertyInfo _modeAuthentificationProperty;

        /// <summary>
        /// Retourne ou définit le paramètre '[DerniereConfigurationType]' de la section 'ClientConfiguration' des paramètres de ce module.
        /// </summary>
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "16.0.1.0")]
        public string DerniereConfigurationType {
            get {
                return ((string)(this["DerniereConfigurationType"]));
            }
            set {
                this["DerniereConfigurationType"] = value;
            }
        }
        
        /// <summary>
        /// Retourne les metadonnées du paramètre 'DerniereConfigurationType'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "16.0.1.0")]
        public Lanlavik.Configuration.ParameterPropertyInfo DerniereConfigurationTypeProperty {
            get {
                if ((this._derniereConfigurationTypeProperty == null)) {
                    this._derniereConfigurationTypeProperty = new Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["DerniereConfigurationType"]);
                }
                return this._derniereConfigurationTypeProperty;
            }
        }
        
        /// <summary>
        /// Retourne ou définit le paramètre '[CheminBasesLocal]' de la section 'ClientConfiguration' des paramètres de ce module.
        /// </summary>
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "16.0.1.0")]
        public string CheminBasesLocal {
            get {
                return ((string)(this["CheminBasesLocal"]));
            }
            set {
                this["CheminBasesLocal"] = value;
            }
        }
        
        /// <summary>
        /// Retourne les metadonnées du paramètre 'CheminBasesLocal'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "16.0.1.0")]
        public Lanlavik.Configuration.ParameterPropertyInfo CheminBasesLocalProperty {
            get {
                if ((this._cheminBasesLocalProperty == null)) {
                    this._cheminBasesLocalProperty = new Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["CheminBasesLocal"]);
                }
                return this._cheminBasesLocalProperty;
            }
        }
        
        /// <summary>
        /// Retourne ou définit le paramètre '[CheminBasesReseau]' de la section 'ClientConfiguration' des paramètres de ce module.
        /// </summary>
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "16.0.1.0")]
        public string CheminBasesReseau {
            get {
                return ((string)(this["CheminBasesReseau"]));
            }
            set {
                this["CheminBasesReseau"] = value;
            }
        }
        
        /// <summary>
        /// Retourne les metadonnées du paramètre 'CheminBasesReseau'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "16.0.1.0")]
        public Lanlavik.Configuration.ParameterPropertyInfo CheminBasesReseauProperty {
            get {
                if ((this._cheminBasesReseauProperty == null)) {
                    this._cheminBasesReseauProperty = new Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["CheminBasesReseau"]);
                }
                return this._cheminBasesReseauProperty;
            }
        }
        
        /// <summary>
        /// Retourne ou définit le paramètre '[ModeAuthentification]' de la section 'ClientConfiguration' des paramètres de ce module.
        /// </summary>
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "16.0.1.0")]
        public string ModeAuthentification {
            get {
                return ((string)(this["ModeAuthentification"]));
            }
            set {
                this["ModeAuthentification"] = value;
            }
        }
        
        /// <summary>
        /// Retourne les metadonnées du paramètre 'ModeAuthentification'.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "16.0.1.0")]
        public Lanlavik.Configuration.ParameterPropertyInfo ModeAuthentificationProperty {
            get {
                if ((this._modeAuthentificationProperty == null)) {
                    this._modeAuthentificationProperty = new Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["ModeAuthentification"]);
                }
                return this._modeAuthentificationProperty;
            }
        }
    }
}

namespace Lanlavik.Compta {
    using System;
    using System.Configuration;
    using System.Windows;
    using Lanlavik.Configuration;
    
    
    [global::System.Configuration.SettingsGroupNameAttribute("Default")]
    public partial class Parameters : Lanlavik.Configuration.ParameterSectionBase {
        
        [global::System.ThreadStatic()]
        private static Parameters defaultInstance;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "16.0.1.0")]
        public static Parameters Default {
            get {
                if ((defaultInstance == null)) {
                    defaultInstance = ((Parameters)(global::System.Configuration.SettingsBase.Synchronized(new Parameters())));
                }
                return defaultInstance;
            }
        }
        
        private ClientConfigurationSection _clientConfiguration;
        
        /// <summary>
        /// Retourne la section 'ClientConfiguration' des paramètres de ce module.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersC" +
            "odeGeneratorCodedom", "16.0.1.0")]
        public ClientConfigurationSection ClientConfiguration {
            get {
                if ((this._clientConfiguration == null)) {
                    this._clientConfiguration = new ClientConfigurationSection(this);
                }
                return this._clientConfiguration;
            }
        }
    }
}
