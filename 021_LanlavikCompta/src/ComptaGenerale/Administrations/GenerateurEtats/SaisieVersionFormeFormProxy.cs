/*
 * Connects to the SaisieVersionFormeForm window through the base UIFormProxy and exposes
 * AfficherModale. That call sends a code and a label, a list of VersionForme and a model version
 * number by name through InvokeFunction, and returns a VersionFormeAjoutUI.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    
    /// <summary>
    /// Proxy permettant d'acceder au SaisieVersionFormeForm
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieVersionFormeFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieVersionFormeFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieVersionFormeFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieVersionFormeForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction AfficherModale
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.VersionFormeAjoutUI AfficherModale(string codeForme, string libelleForme, System.Collections.Generic.List<VersionForme> listeVersion, string numeroVersionModele) {
            // Order matters here: codeForme, libelleForme, listeVersion, numeroVersionModele.
            // Three of the four are strings, so a swap among them is not caught by the compiler.
            object[] _args = new object[] {
                    codeForme,
                    libelleForme,
                    listeVersion,
                    numeroVersionModele};
            // This is a reference cast: a null result is returned as null, and a value of another
            // type throws.
            return ((Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.VersionFormeAjoutUI)(this.InvokeFunction("AfficherModale", _args)));
        }
    }
}
