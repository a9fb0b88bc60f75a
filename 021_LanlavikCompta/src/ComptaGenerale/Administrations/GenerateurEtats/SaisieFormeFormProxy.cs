/*
 * Gives typed access to the SaisieFormeForm window. The constructor names the form to the base
 * UIFormProxy. AfficherModale passes a ParamSaisieFormeUI by name through InvokeFunction and
 * returns the result as a Forme.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    
    /// <summary>
    /// Proxy permettant d'acceder au SaisieFormeForm
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieFormeFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieFormeFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction AfficherModale
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Forme AfficherModale(global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamSaisieFormeUI param) {
            // The parameter object is the only argument, at index 0.
            object[] _args = new object[] {
                    param};
            // This is a reference cast: a null result comes back as a null Forme, which callers
            // need to allow for, and an object of any other type throws.
            return ((global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Forme)(this.InvokeFunction("AfficherModale", _args)));
        }
    }
}
