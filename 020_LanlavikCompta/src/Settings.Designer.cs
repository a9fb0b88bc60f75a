namespace Lanlavik.Compta {
    using System;

    [global::System.Configuration.SettingsGroupNameAttribute("Default.CO.TransfPS")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
    public partial class TransfPSSection : global::Lanlavik.Configuration.ParameterSectionBase {
        private global::Lanlavik.Configuration.ParameterPropertyInfo _typeTransfertProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _idTransfertProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _creerRapportProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _destinatairesEMailProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _activeAttentePourDeboguerProperty;

        private PreparationSection _preparation;

        private IntegrationSection _integration;

        private IntegrationAutoSection _integrationAuto;

        private SauvegardeDossiersSection _sauvegardeDossiers;

        private ReceptionDossiersWebTransfertSection _receptionDossiersWebTransfert;

        private MaJsSection _maJs;

        public TransfPSSection() {
        }
        public TransfPSSection(global::Lanlavik.Configuration.ParameterSectionBase owner) : 
                base(owner) {
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string TypeTransfert {
            get {
                return ((string)(this["TypeTransfert"]));
            }
            set {
                this["TypeTransfert"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo TypeTransfertProperty {
            get {
                if ((this._typeTransfertProperty == null)) {
                    this._typeTransfertProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["TypeTransfert"]);
                }
                return this._typeTransfertProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string IdTransfert {
            get {
                return ((string)(this["IdTransfert"]));
            }
            set {
                this["IdTransfert"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo IdTransfertProperty {
            get {
                if ((this._idTransfertProperty == null)) {
                    this._idTransfertProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["IdTransfert"]);
                }
                return this._idTransfertProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public System.Nullable<bool> CreerRapport {
            get {
                return ((System.Nullable<bool>)(this["CreerRapport"]));
            }
            set {
                this["CreerRapport"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo CreerRapportProperty {
            get {
                if ((this._creerRapportProperty == null)) {
                    this._creerRapportProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["CreerRapport"]);
                }
                return this._creerRapportProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string DestinatairesEMail {
            get {
                return ((string)(this["DestinatairesEMail"]));
            }
            set {
                this["DestinatairesEMail"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo DestinatairesEMailProperty {
            get {
                if ((this._destinatairesEMailProperty == null)) {
                    this._destinatairesEMailProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["DestinatairesEMail"]);
                }
                return this._destinatairesEMailProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public System.Nullable<bool> ActiveAttentePourDeboguer {
            get {
                return ((System.Nullable<bool>)(this["ActiveAttentePourDeboguer"]));
            }
            set {
                this["ActiveAttentePourDeboguer"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo ActiveAttentePourDeboguerProperty {
            get {
                if ((this._activeAttentePourDeboguerProperty == null)) {
                    this._activeAttentePourDeboguerProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["ActiveAttentePourDeboguer"]);
                }
                return this._activeAttentePourDeboguerProperty;
            }
        }
        public PreparationSection Preparation {
            get {
                if ((this._preparation == null)) {
                    this._preparation = new PreparationSection(this);
                }
                return this._preparation;
            }
        }
        public IntegrationSection Integration {
            get {
                if ((this._integration == null)) {
                    this._integration = new IntegrationSection(this);
                }
                return this._integration;
            }
        }
        public IntegrationAutoSection IntegrationAuto {
            get {
                if ((this._integrationAuto == null)) {
                    this._integrationAuto = new IntegrationAutoSection(this);
                }
                return this._integrationAuto;
            }
        }
        public SauvegardeDossiersSection SauvegardeDossiers {
            get {
                if ((this._sauvegardeDossiers == null)) {
                    this._sauvegardeDossiers = new SauvegardeDossiersSection(this);
                }
                return this._sauvegardeDossiers;
            }
        }
        public ReceptionDossiersWebTransfertSection ReceptionDossiersWebTransfert {
            get {
                if ((this._receptionDossiersWebTransfert == null)) {
                    this._receptionDossiersWebTransfert = new ReceptionDossiersWebTransfertSection(this);
                }
                return this._receptionDossiersWebTransfert;
            }
        }
        public MaJsSection MaJs {
            get {
                if ((this._maJs == null)) {
                    this._maJs = new MaJsSection(this);
                }
                return this._maJs;
            }
        }
    }

    [global::System.Configuration.SettingsGroupNameAttribute("Default.CO.TransfPS.Preparation")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
    public partial class PreparationSection : global::Lanlavik.Configuration.ParameterSectionBase {
        private global::Lanlavik.Configuration.ParameterPropertyInfo _repertoireSauvegardeProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _dateMaJDossierProperty;

        public PreparationSection() {
        }
        public PreparationSection(global::Lanlavik.Configuration.ParameterSectionBase owner) : 
                base(owner) {
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string RepertoireSauvegarde {
            get {
                return ((string)(this["RepertoireSauvegarde"]));
            }
            set {
                this["RepertoireSauvegarde"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo RepertoireSauvegardeProperty {
            get {
                if ((this._repertoireSauvegardeProperty == null)) {
                    this._repertoireSauvegardeProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["RepertoireSauvegarde"]);
                }
                return this._repertoireSauvegardeProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string DateMaJDossier {
            get {
                return ((string)(this["DateMaJDossier"]));
            }
            set {
                this["DateMaJDossier"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo DateMaJDossierProperty {
            get {
                if ((this._dateMaJDossierProperty == null)) {
                    this._dateMaJDossierProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["DateMaJDossier"]);
                }
                return this._dateMaJDossierProperty;
            }
        }
    }

    [global::System.Configuration.SettingsGroupNameAttribute("Default.CO.TransfPS.Integration")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
    public partial class IntegrationSection : global::Lanlavik.Configuration.ParameterSectionBase {
        private global::Lanlavik.Configuration.ParameterPropertyInfo _cheminSauvegardeProperty;

        public IntegrationSection() {
        }
        public IntegrationSection(global::Lanlavik.Configuration.ParameterSectionBase owner) : 
                base(owner) {
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string CheminSauvegarde {
            get {
                return ((string)(this["CheminSauvegarde"]));
            }
            set {
                this["CheminSauvegarde"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo CheminSauvegardeProperty {
            get {
                if ((this._cheminSauvegardeProperty == null)) {
                    this._cheminSauvegardeProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["CheminSauvegarde"]);
                }
                return this._cheminSauvegardeProperty;
            }
        }
    }

    [global::System.Configuration.SettingsGroupNameAttribute("Default.CO.TransfPS.IntegrationAuto")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
    public partial class IntegrationAutoSection : global::Lanlavik.Configuration.ParameterSectionBase {
        private global::Lanlavik.Configuration.ParameterPropertyInfo _repertoireSauvegardeProperty;

        public IntegrationAutoSection() {
        }
        public IntegrationAutoSection(global::Lanlavik.Configuration.ParameterSectionBase owner) : 
                base(owner) {
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string RepertoireSauvegarde {
            get {
                return ((string)(this["RepertoireSauvegarde"]));
            }
            set {
                this["RepertoireSauvegarde"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo RepertoireSauvegardeProperty {
            get {
                if ((this._repertoireSauvegardeProperty == null)) {
                    this._repertoireSauvegardeProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["RepertoireSauvegarde"]);
                }
                return this._repertoireSauvegardeProperty;
            }
        }
    }

    [global::System.Configuration.SettingsGroupNameAttribute("Default.CO.TransfPS.SauvegardeDossiers")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
    public partial class SauvegardeDossiersSection : global::Lanlavik.Configuration.ParameterSectionBase {
        private global::Lanlavik.Configuration.ParameterPropertyInfo _typesDossierProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _destinationProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _differenceMaJProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _dossiersModifiesProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _dossiersDemandePosteProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _dossiersDemandeBureauProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _dossiersDemandeAtelierProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _nomServeurAutreProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _typeTraitementProperty;

        public SauvegardeDossiersSection() {
        }
        public SauvegardeDossiersSection(global::Lanlavik.Configuration.ParameterSectionBase owner) : 
                base(owner) {
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string TypesDossier {
            get {
                return ((string)(this["TypesDossier"]));
            }
            set {
                this["TypesDossier"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo TypesDossierProperty {
            get {
                if ((this._typesDossierProperty == null)) {
                    this._typesDossierProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["TypesDossier"]);
                }
                return this._typesDossierProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string Destination {
            get {
                return ((string)(this["Destination"]));
            }
            set {
                this["Destination"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo DestinationProperty {
            get {
                if ((this._destinationProperty == null)) {
                    this._destinationProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["Destination"]);
                }
                return this._destinationProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public System.Nullable<int> DifferenceMaJ {
            get {
                return ((System.Nullable<int>)(this["DifferenceMaJ"]));
            }
            set {
                this["DifferenceMaJ"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo DifferenceMaJProperty {
            get {
                if ((this._differenceMaJProperty == null)) {
                    this._differenceMaJProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["DifferenceMaJ"]);
                }
                return this._differenceMaJProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public System.Nullable<bool> DossiersModifies {
            get {
                return ((System.Nullable<bool>)(this["DossiersModifies"]));
            }
            set {
                this["DossiersModifies"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo DossiersModifiesProperty {
            get {
                if ((this._dossiersModifiesProperty == null)) {
                    this._dossiersModifiesProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["DossiersModifies"]);
                }
                return this._dossiersModifiesProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public System.Nullable<bool> DossiersDemandePoste {
            get {
                return ((System.Nullable<bool>)(this["DossiersDemandePoste"]));
            }
            set {
                this["DossiersDemandePoste"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo DossiersDemandePosteProperty {
            get {
                if ((this._dossiersDemandePosteProperty == null)) {
                    this._dossiersDemandePosteProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["DossiersDemandePoste"]);
                }
                return this._dossiersDemandePosteProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public System.Nullable<bool> DossiersDemandeBureau {
            get {
                return ((System.Nullable<bool>)(this["DossiersDemandeBureau"]));
            }
            set {
                this["DossiersDemandeBureau"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo DossiersDemandeBureauProperty {
            get {
                if ((this._dossiersDemandeBureauProperty == null)) {
                    this._dossiersDemandeBureauProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["DossiersDemandeBureau"]);
                }
                return this._dossiersDemandeBureauProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public System.Nullable<bool> DossiersDemandeAtelier {
            get {
                return ((System.Nullable<bool>)(this["DossiersDemandeAtelier"]));
            }
            set {
                this["DossiersDemandeAtelier"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo DossiersDemandeAtelierProperty {
            get {
                if ((this._dossiersDemandeAtelierProperty == null)) {
                    this._dossiersDemandeAtelierProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["DossiersDemandeAtelier"]);
                }
                return this._dossiersDemandeAtelierProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string NomServeurAutre {
            get {
                return ((string)(this["NomServeurAutre"]));
            }
            set {
                this["NomServeurAutre"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo NomServeurAutreProperty {
            get {
                if ((this._nomServeurAutreProperty == null)) {
                    this._nomServeurAutreProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["NomServeurAutre"]);
                }
                return this._nomServeurAutreProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string TypeTraitement {
            get {
                return ((string)(this["TypeTraitement"]));
            }
            set {
                this["TypeTraitement"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo TypeTraitementProperty {
            get {
                if ((this._typeTraitementProperty == null)) {
                    this._typeTraitementProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["TypeTraitement"]);
                }
                return this._typeTraitementProperty;
            }
        }
    }

    [global::System.Configuration.SettingsGroupNameAttribute("Default.CO.TransfPS.ReceptionDossiersWebTransfert")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
    public partial class ReceptionDossiersWebTransfertSection : global::Lanlavik.Configuration.ParameterSectionBase {
        private global::Lanlavik.Configuration.ParameterPropertyInfo _codeCollaProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _codeSiteProperty;

        public ReceptionDossiersWebTransfertSection() {
        }
        public ReceptionDossiersWebTransfertSection(global::Lanlavik.Configuration.ParameterSectionBase owner) : 
                base(owner) {
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string CodeColla {
            get {
                return ((string)(this["CodeColla"]));
            }
            set {
                this["CodeColla"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo CodeCollaProperty {
            get {
                if ((this._codeCollaProperty == null)) {
                    this._codeCollaProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["CodeColla"]);
                }
                return this._codeCollaProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string CodeSite {
            get {
                return ((string)(this["CodeSite"]));
            }
            set {
                this["CodeSite"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo CodeSiteProperty {
            get {
                if ((this._codeSiteProperty == null)) {
                    this._codeSiteProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["CodeSite"]);
                }
                return this._codeSiteProperty;
            }
        }
    }

    [global::System.Configuration.SettingsGroupNameAttribute("Default.CO.TransfPS.MaJs")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
    public partial class MaJsSection : global::Lanlavik.Configuration.ParameterSectionBase {
        private global::Lanlavik.Configuration.ParameterPropertyInfo _cheminDossiersProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _sourceProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _receptionProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _nomServeurAutreProperty;

        private global::Lanlavik.Configuration.ParameterPropertyInfo _typesMiseAJourProperty;

        public MaJsSection() {
        }
        public MaJsSection(global::Lanlavik.Configuration.ParameterSectionBase owner) : 
                base(owner) {
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string CheminDossiers {
            get {
                return ((string)(this["CheminDossiers"]));
            }
            set {
                this["CheminDossiers"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo CheminDossiersProperty {
            get {
                if ((this._cheminDossiersProperty == null)) {
                    this._cheminDossiersProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["CheminDossiers"]);
                }
                return this._cheminDossiersProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string Source {
            get {
                return ((string)(this["Source"]));
            }
            set {
                this["Source"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo SourceProperty {
            get {
                if ((this._sourceProperty == null)) {
                    this._sourceProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["Source"]);
                }
                return this._sourceProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public System.Nullable<bool> Reception {
            get {
                return ((System.Nullable<bool>)(this["Reception"]));
            }
            set {
                this["Reception"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo ReceptionProperty {
            get {
                if ((this._receptionProperty == null)) {
                    this._receptionProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["Reception"]);
                }
                return this._receptionProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string NomServeurAutre {
            get {
                return ((string)(this["NomServeurAutre"]));
            }
            set {
                this["NomServeurAutre"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo NomServeurAutreProperty {
            get {
                if ((this._nomServeurAutreProperty == null)) {
                    this._nomServeurAutreProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["NomServeurAutre"]);
                }
                return this._nomServeurAutreProperty;
            }
        }
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Configuration.CommandLineProvider))]
        public string TypesMiseAJour {
            get {
                return ((string)(this["TypesMiseAJour"]));
            }
            set {
                this["TypesMiseAJour"] = value;
            }
        }
        public global::Lanlavik.Configuration.ParameterPropertyInfo TypesMiseAJourProperty {
            get {
                if ((this._typesMiseAJourProperty == null)) {
                    this._typesMiseAJourProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["TypesMiseAJour"]);
                }
                return this._typesMiseAJourProperty;
            }
        }
    }
}
