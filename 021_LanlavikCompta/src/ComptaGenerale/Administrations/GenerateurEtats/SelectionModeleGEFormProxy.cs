/*
 * Wraps the SelectionModeleGEForm window behind the base UIFormProxy, named by the
 * "CO.ComptaGenerale.UI" string and the form's full type name. It exposes
 * AfficherFenetreSelectionModele, which takes no input and returns the ModeleSvgGE that the
 * invoked function produces.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    
    /// <summary>
    /// Proxy permettant d'acceder au SelectionModeleGEForm
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SelectionModeleGEFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SelectionModeleGEFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SelectionModeleGEFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SelectionModeleGEForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction AfficherFenetreSelectionModele
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ModeleSvgGE AfficherFenetreSelectionModele() {
            // There are no arguments: an empty array, not null, is passed.
            object[] _args = new object[] {
                    };
            // Null passes the reference cast unchanged, so the returned model may be null, and an
            // object of another type throws.
            return ((global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ModeleSvgGE)(this.InvokeFunction("AfficherFenetreSelectionModele", _args)));
        }
    }
}
