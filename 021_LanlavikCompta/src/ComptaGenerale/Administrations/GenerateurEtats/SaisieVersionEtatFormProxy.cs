/*
 * Connects to the SaisieVersionEtatForm window through the base UIFormProxy and exposes
 * OuvrirModale. That call sends a code and a label, an existing list of ParamVersionEtat and a
 * model version number, and returns a Tuple pairing a ParamVersionEtat with a string.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    
    /// <summary>
    /// Proxy permettant d'acceder au SaisieVersionEtatForm
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieVersionEtatFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieVersionEtatFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieVersionEtatFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieVersionEtatForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction OuvrirModale
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public global::System.Tuple<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, string> OuvrirModale(string codeEtat, string libelleEtat, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat> listeVersion, string noVersionModele) {
            // The four arguments go in a fixed order: codeEtat, libelleEtat, listeVersion,
            // noVersionModele. Three of them are strings, so swapping any two of those compiles
            // and still reaches the form, only with the values in the wrong places.
            object[] _args = new object[] {
                    codeEtat,
                    libelleEtat,
                    listeVersion,
                    noVersionModele};
            // The cast is to Tuple<ParamVersionEtat, string>: null passes through, and a tuple
            // with other type arguments throws.
            return ((global::System.Tuple<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat, string>)(this.InvokeFunction("OuvrirModale", _args)));
        }
    }
}
