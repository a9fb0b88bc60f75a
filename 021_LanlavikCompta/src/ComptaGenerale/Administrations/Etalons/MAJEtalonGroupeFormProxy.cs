namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons {
    
    /// <summary>
    /// Proxy permettant d'acceder au MAJEtalonGroupeForm
    ///</summary>
    public class MAJEtalonGroupeFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.MAJEtalonGroupeFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        public MAJEtalonGroupeFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.MAJEtalonGroupeForm") {
        }
    }
}
