namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons {
    
    /// <summary>
    /// Proxy permettant d'acceder au ActualiseDossierAvecScenarioActualisationPersoForm
    ///</summary>
    public class ActualiseDossierAvecScenarioActualisationPersoFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ActualiseDossierAvecScenarioActualisationPersoFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        public ActualiseDossierAvecScenarioActualisationPersoFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ActualiseDossierAvecScenarioActualisationPersoForm") {
        }
    }
}
