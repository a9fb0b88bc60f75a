namespace Lanlavik.Compta {
    using System;

    [global::System.Configuration.SettingsGroupNameAttribute("Default.CO.Entree")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
    public partial class EntreeSection : global::Lanlavik.Configuration.ParameterSectionBase {
        private global::Lanlavik.Configuration.ParameterPropertyInfo _dossierProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _mdpProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _dateJourProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _codeExerciceProperty;

        public EntreeSection() {
        }
        public EntreeSection(global::Lanlavik.Configuration.ParameterSectionBase owner) : 
                base(owner) {
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string Dossier {
            get {
                return ((string)(this["Dossier"]));
            }
            set {
                this["Dossier"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo DossierProperty {
            get {
                if ((this._dossierProperty == null)) {
                    this._dossierProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["Dossier"]);
                }
                return this._dossierProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string Mdp {
            get {
                return ((string)(this["Mdp"]));
            }
            set {
                this["Mdp"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo MdpProperty {
            get {
                if ((this._mdpProperty == null)) {
                    this._mdpProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["Mdp"]);
                }
                return this._mdpProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public System.Nullable<System.DateTime> DateJour {
            get {
                return ((System.Nullable<System.DateTime>)(this["DateJour"]));
            }
            set {
                this["DateJour"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo DateJourProperty {
            get {
                if ((this._dateJourProperty == null)) {
                    this._dateJourProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["DateJour"]);
                }
                return this._dateJourProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string CodeExercice {
            get {
                return ((string)(this["CodeExercice"]));
            }
            set {
                this["CodeExercice"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo CodeExerciceProperty {
            get {
                if ((this._codeExerciceProperty == null)) {
                    this._codeExerciceProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["CodeExercice"]);
                }
                return this._codeExerciceProperty;
            }
        }
    }
}
