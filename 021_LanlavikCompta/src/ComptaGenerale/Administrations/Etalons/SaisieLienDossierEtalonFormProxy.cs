/*
 * Gives code outside the SaisieLienDossierEtalonForm window a typed way to call it. The
 * constructor hands the base UIFormProxy the string "CO.ComptaGenerale.UI" and the form's full
 * type name. Each public method forwards its call to InvokeFunction, passing the function name as
 * a string and the arguments packed in an object array. ShowDialogAvecPassageDeParametre sends a
 * list in and, after the call, reads a second list back out of the same array.
 * ShowSansPassageDeParametre sends an empty array and ignores any result.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons {
    
    /// <summary>
    /// Proxy permettant d'acceder au SaisieLienDossierEtalonForm
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieLienDossierEtalonFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalonFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieLienDossierEtalonFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalonForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction ShowDialogAvecPassageDeParametre
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public global::Lanlavik.Windows.DialogResult ShowDialogAvecPassageDeParametre(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.LienDossierEtalonUI> listeLienDossierACharger, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.LienDossierEtalonUI> listeLienDossier) {
            // C# requires an out parameter to be assigned before it is read, and the array
            // initializer below reads it, so null goes into slot 1 first.
            listeLienDossier = null;
            // The list to load sits at index 0 and the out list at index 1, and the read-back
            // below depends on that index.
            object[] _args = new object[] {
                    listeLienDossierACharger,
                    listeLienDossier};
            // The function is named only by this string, so the compiler does not check it against
            // the form. The cast assumes a DialogResult comes back, and any other type makes it
            // throw.
            global::Lanlavik.Windows.DialogResult _result = ((global::Lanlavik.Windows.DialogResult)(this.InvokeFunction("ShowDialogAvecPassageDeParametre", _args)));
            // The out list is whatever the invoked function left in slot 1. If the slot was not
            // replaced, it is still the null put there above. A value of another type makes this
            // cast throw.
            listeLienDossier = ((System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.LienDossierEtalonUI>)(_args[1]));
            return _result;
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction ShowSansPassageDeParametre
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public void ShowSansPassageDeParametre() {
            object[] _args = new object[] {
                    };
            this.InvokeFunction("ShowSansPassageDeParametre", _args);
        }
    }
}
