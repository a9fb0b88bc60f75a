namespace Lanlavik.Compta {
    using System;

    [global::System.Configuration.SettingsGroupNameAttribute("Default.CO.Batch")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
    public partial class BatchSection : global::Lanlavik.Configuration.ParameterSectionBase {
        private global::Lanlavik.Configuration.ParameterPropertyInfo _tacheProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _sauvegardeAutoProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _moulinetteAutoProperty;

        private GroupeTacheSection _groupeTache;

        public BatchSection() {
        }
        public BatchSection(global::Lanlavik.Configuration.ParameterSectionBase owner) : 
                base(owner) {
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string Tache {
            get {
                return ((string)(this["Tache"]));
            }
            set {
                this["Tache"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo TacheProperty {
            get {
                if ((this._tacheProperty == null)) {
                    this._tacheProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["Tache"]);
                }
                return this._tacheProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public System.Nullable<bool> SauvegardeAuto {
            get {
                return ((System.Nullable<bool>)(this["SauvegardeAuto"]));
            }
            set {
                this["SauvegardeAuto"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo SauvegardeAutoProperty {
            get {
                if ((this._sauvegardeAutoProperty == null)) {
                    this._sauvegardeAutoProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["SauvegardeAuto"]);
                }
                return this._sauvegardeAutoProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string MoulinetteAuto {
            get {
                return ((string)(this["MoulinetteAuto"]));
            }
            set {
                this["MoulinetteAuto"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo MoulinetteAutoProperty {
            get {
                if ((this._moulinetteAutoProperty == null)) {
                    this._moulinetteAutoProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["MoulinetteAuto"]);
                }
                return this._moulinetteAutoProperty;
            }
        }
        public GroupeTacheSection GroupeTache {
            get {
                if ((this._groupeTache == null)) {
                    this._groupeTache = new GroupeTacheSection(this);
                }
                return this._groupeTache;
            }
        }
    }
}
