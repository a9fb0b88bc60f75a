/*
 * Forwards three operations on the ConsultationFormeForm window through the base UIFormProxy,
 * which the constructor ties to the "CO.ComptaGenerale.UI" string and the form's full type name.
 * ShowDescriptionForme and ShowModificationForme each pass one IdentifiantForme in a one-element
 * array and unbox the returned object to bool. ShowAjoutForme passes an empty array and discards
 * whatever comes back. The function names travel as plain strings, so a rename on the form side is
 * not caught at compile time.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    
    /// <summary>
    /// Proxy permettant d'acceder au ConsultationFormeForm
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class ConsultationFormeFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationFormeFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public ConsultationFormeFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationFormeForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction ShowDescriptionForme
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public bool ShowDescriptionForme(global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme identifiantFormeASelectionner) {
            // The identifier is the only element, at index 0, so the invoked function receives
            // exactly one argument.
            object[] _args = new object[] {
                    identifiantFormeASelectionner};
            // Unboxing to bool needs a boxed bool back, and a null or any other type throws at
            // this cast.
            return ((bool)(this.InvokeFunction("ShowDescriptionForme", _args)));
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction ShowModificationForme
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public bool ShowModificationForme(global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme identifiantFormeASelectionner) {
            // Same shape as ShowDescriptionForme: one identifier at index 0, with only the
            // function name differing.
            object[] _args = new object[] {
                    identifiantFormeASelectionner};
            // As above, the result must be a boxed bool or the unboxing throws.
            return ((bool)(this.InvokeFunction("ShowModificationForme", _args)));
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction ShowAjoutForme
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public void ShowAjoutForme() {
            // An empty array, not null, is passed, so the function is invoked with zero arguments.
            object[] _args = new object[] {
                    };
            // The method is void, so any value InvokeFunction returns is dropped.
            this.InvokeFunction("ShowAjoutForme", _args);
        }
    }
}
