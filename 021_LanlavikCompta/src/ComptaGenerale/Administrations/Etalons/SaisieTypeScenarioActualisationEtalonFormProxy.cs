namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons {
    
    /// <summary>
    /// Proxy permettant d'acceder au SaisieTypeScenarioActualisationEtalonForm
    ///</summary>
    public class SaisieTypeScenarioActualisationEtalonFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieTypeScenarioActualisationEtalonFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        public SaisieTypeScenarioActualisationEtalonFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieTypeScenarioActualisationEtalonForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction ShowModal
        ///</summary>
        public global::Lanlavik.Windows.DialogResult ShowModal() {
            // An empty array matches the parameterless ShowModal of the target form.
            object[] _args = new object[] {
                    };
            // Unboxing to DialogResult throws if the target returns null.
            return ((global::Lanlavik.Windows.DialogResult)(this.InvokeFunction("ShowModal", _args)));
        }
    }
}
