namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons {
    
    /// <summary>
    /// Proxy permettant d'acceder au ActualiseDossierAvecScenarioActualisationEtalonForm
    ///</summary>
    public class ActualiseDossierAvecScenarioActualisationEtalonFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ActualiseDossierAvecScenarioActualisationEtalonFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        public ActualiseDossierAvecScenarioActualisationEtalonFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ActualiseDossierAvecScenarioActualisationEtalonForm") {
        }
    }
}
