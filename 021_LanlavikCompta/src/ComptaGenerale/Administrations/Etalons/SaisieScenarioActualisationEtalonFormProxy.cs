namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons {
    
    /// <summary>
    /// Proxy permettant d'acceder au SaisieScenarioActualisationEtalonForm
    ///</summary>
    public class SaisieScenarioActualisationEtalonFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalonFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        public SaisieScenarioActualisationEtalonFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalonForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction SelectionDossierEtalon
        ///</summary>
        public void SelectionDossierEtalon() {
            // An empty array matches the parameterless target function.
            object[] _args = new object[] {
                    };
            // The return value, if any, is ignored.
            this.InvokeFunction("SelectionDossierEtalon", _args);
        }
    }
}
