/*
 * Wraps the SauvegardeGEForm window behind the base UIFormProxy, named by the
 * "CO.ComptaGenerale.UI" string and the form's type name. It has one call,
 * AfficherFenetreSauvegardeGE, which forwards a HistoSvgGE by name and returns nothing.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    
    /// <summary>
    /// Proxy permettant d'acceder au SauvegardeGEForm
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SauvegardeGEFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SauvegardeGEFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SauvegardeGEFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SauvegardeGEForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction AfficherFenetreSauvegardeGE
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public void AfficherFenetreSauvegardeGE(global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.HistoSvgGE historique) {
            // The history object is the single argument, at index 0.
            object[] _args = new object[] {
                    historique};
            // The method is void, so any value InvokeFunction returns is dropped and no result
            // reaches the caller.
            this.InvokeFunction("AfficherFenetreSauvegardeGE", _args);
        }
    }
}
