/*
 * Gives typed access to the SupprimerParamHistoriqueForm window through the base UIFormProxy,
 * whose constructor receives the "CO.ComptaGenerale.UI" string and the form's full type name.
 * AfficherFenetre forwards a list of Guid by name through InvokeFunction and returns a single Guid
 * from the invoked function.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    
    /// <summary>
    /// Proxy permettant d'acceder au SupprimerParamHistoriqueForm
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SupprimerParamHistoriqueFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SupprimerParamHistoriqueFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SupprimerParamHistoriqueFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SupprimerParamHistoriqueForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction AfficherFenetre
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public System.Guid AfficherFenetre(System.Collections.Generic.List<System.Guid> listePerimetreAAfficher) {
            // The whole list is the single argument, at index 0, rather than each Guid being
            // spread across the array.
            object[] _args = new object[] {
                    listePerimetreAAfficher};
            // Guid is a value type, so this is an unboxing cast: a null result or an object of
            // another type throws instead of returning a default value.
            return ((System.Guid)(this.InvokeFunction("AfficherFenetre", _args)));
        }
    }
}
