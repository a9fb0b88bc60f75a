namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures {
    
    
    [global::System.Configuration.SettingsGroupNameAttribute("Default")]
    public class ParametresEcritures : global::Lanlavik.Configuration.ParameterSectionBase {
        
        [global::System.ThreadStaticAttribute()]
        private static ParametresEcritures defaultInstance;
        
        private global::Lanlavik.Configuration.ParameterPropertyInfo _dernierFichierReleveBancaireImporteProperty;
        
        public static ParametresEcritures Default {
            get {
                if ((defaultInstance == null)) {
                    defaultInstance = ((ParametresEcritures)(global::System.Configuration.SettingsBase.Synchronized(new ParametresEcritures())));
                }
                return defaultInstance;
            }
        }
        
        [global::Lanlavik.Configuration.SettingValueAttribute]
        [global::System.Configuration.SettingsProvider(typeof(global::Lanlavik.Progiciel.Configuration.UserComputerApplicationProvider))]
        public string DernierFichierReleveBancaireImporte {
            get {
                return ((string)(this["DernierFichierReleveBancaireImporte"]));
            }
            set {
                this["DernierFichierReleveBancaireImporte"] = value;
            }
        }
        
        /// <summary>
        ///Obtient les informations de paramétrage pour le setting DernierFichierReleveBancaireImporte.
        ///</summary>
        public global::Lanlavik.Configuration.ParameterPropertyInfo DernierFichierReleveBancaireImporteProperty
        {
            get
            {
                if ((this._dernierFichierReleveBancaireImporteProperty == null))
                {
                    this._dernierFichierReleveBancaireImporteProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["DernierFichierReleveBancaireImporte"]);
                }
                return this._dernierFichierReleveBancaireImporteProperty;
            }
        }
    }
}
