/*
 * Gives a typed entry point to the ConsultationPanierSauvegardeGEForm window. The constructor
 * names the form to the base UIFormProxy. AfficherFenetreSauvegardePanier passes a PanierSvgGE in
 * by name through InvokeFunction and casts whatever comes back to PanierSvgGE. The returned
 * reference is simply what the invoked function yields, whether or not it is the same instance
 * that was passed in.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    
    /// <summary>
    /// Proxy permettant d'acceder au ConsultationPanierSauvegardeGEForm
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class ConsultationPanierSauvegardeGEFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public ConsultationPanierSauvegardeGEFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationPanierSauvegardeGEForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction AfficherFenetreSauvegardePanier
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.PanierSvgGE AfficherFenetreSauvegardePanier(global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.PanierSvgGE panierASauvegarder) {
            // The basket to save is the single argument, at index 0 of the array.
            object[] _args = new object[] {
                    panierASauvegarder};
            // A reference-type cast lets a null result through as null, so callers need to allow
            // for a null basket. An object of another type makes the cast throw.
            return ((global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.PanierSvgGE)(this.InvokeFunction("AfficherFenetreSauvegardePanier", _args)));
        }
    }
}
