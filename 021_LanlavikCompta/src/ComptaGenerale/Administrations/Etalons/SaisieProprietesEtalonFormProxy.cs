namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons {
    
    /// <summary>
    /// Proxy permettant d'acceder au SaisieProprietesEtalonForm
    ///</summary>
    public class SaisieProprietesEtalonFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalonFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        public SaisieProprietesEtalonFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalonForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction ShowAvecContexte
        ///</summary>
        public void ShowAvecContexte() {
            // No context is passed here despite the name; the array is empty and matches the
            // parameterless target.
            object[] _args = new object[] {
                    };
            // Any value returned by the window is ignored.
            this.InvokeFunction("ShowAvecContexte", _args);
        }
    }
}
