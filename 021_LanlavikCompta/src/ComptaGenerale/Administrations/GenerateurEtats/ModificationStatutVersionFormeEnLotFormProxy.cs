/*
 * Opens the ModificationStatutVersionFormeEnLotForm window through the base UIFormProxy, whose
 * constructor receives the "CO.ComptaGenerale.UI" string and the form's type name. OuvrirModale
 * forwards a list of ParamForme together with a StatutVersion value, naming the function as a
 * string. It returns the DialogResult that the invoked function gives back.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    
    /// <summary>
    /// Proxy permettant d'acceder au ModificationStatutVersionFormeEnLotForm
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class ModificationStatutVersionFormeEnLotFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionFormeEnLotFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public ModificationStatutVersionFormeEnLotFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionFormeEnLotForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction OuvrirModale
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public global::Lanlavik.Windows.DialogResult OuvrirModale(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme> listeForme, Enumerations.StatutVersion statutVersionForme) {
            // The list sits at index 0 and the status at index 1. The enum value is boxed into the
            // array, and reordering them would pass the form the wrong types without any compile
            // error.
            object[] _args = new object[] {
                    listeForme,
                    statutVersionForme};
            // The returned object must be a DialogResult, or the cast throws.
            return ((global::Lanlavik.Windows.DialogResult)(this.InvokeFunction("OuvrirModale", _args)));
        }
    }
}
