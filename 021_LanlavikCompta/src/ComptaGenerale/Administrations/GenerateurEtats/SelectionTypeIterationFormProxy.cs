/*
 * Wraps the SelectionTypeIterationForm window behind the base UIFormProxy, named by the
 * "CO.ComptaGenerale.UI" string and the form's full type name. Its one call, AfficherModale, takes
 * no input and returns the invoked function's answer as a bool.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    
    /// <summary>
    /// Proxy permettant d'acceder au SelectionTypeIterationForm
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class SelectionTypeIterationFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SelectionTypeIterationFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public SelectionTypeIterationFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SelectionTypeIterationForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction AfficherModale
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public bool AfficherModale() {
            // An empty array, not null, is passed, so the function is invoked with zero arguments.
            object[] _args = new object[] {
                    };
            // Unboxing to bool requires a boxed bool back, and a null or any other type throws at
            // this cast.
            return ((bool)(this.InvokeFunction("AfficherModale", _args)));
        }
    }
}
