namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    
    /// <summary>
    /// Proxy permettant d'acceder au RemonteeSauvegardeGEForm
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class RemonteeSauvegardeGEFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.RemonteeSauvegardeGEFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public RemonteeSauvegardeGEFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.RemonteeSauvegardeGEForm") {
        }
    }
}
