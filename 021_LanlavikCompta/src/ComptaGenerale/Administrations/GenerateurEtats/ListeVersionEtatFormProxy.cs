/*
 * Wraps the ListeVersionEtatForm window behind the base UIFormProxy, named by the
 * "CO.ComptaGenerale.UI" string and the form's full type name. It exposes one call, OuvrirModale,
 * which forwards a ParamEtat by name through InvokeFunction and returns a bool.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    
    /// <summary>
    /// Proxy permettant d'acceder au ListeVersionEtatForm
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class ListeVersionEtatFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtatFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public ListeVersionEtatFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtatForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction OuvrirModale
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public bool OuvrirModale(global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamEtat etat) {
            // The ParamEtat goes in as the only element of the argument array.
            object[] _args = new object[] {
                    etat};
            // Unboxing to bool throws if the invoked function returns null or a value that is not
            // a bool.
            return ((bool)(this.InvokeFunction("OuvrirModale", _args)));
        }
    }
}
