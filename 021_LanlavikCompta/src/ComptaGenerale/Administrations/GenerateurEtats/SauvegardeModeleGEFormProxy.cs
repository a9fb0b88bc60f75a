/*
 * Gives typed access to the SauvegardeModeleGEForm window. The constructor names it to the base
 * UIFormProxy. AfficherFenetreEnregistrementModele sends a ModeleSvgGE to be recorded and returns
 * the ModeleSvgGE that the invoked function gives back, which may or may not be the same instance.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    
    /// <summary>
    /// Proxy permettant d'acceder au SauvegardeModeleGEForm
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SauvegardeModeleGEFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SauvegardeModeleGEFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SauvegardeModeleGEFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SauvegardeModeleGEForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction AfficherFenetreEnregistrementModele
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ModeleSvgGE AfficherFenetreEnregistrementModele(global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ModeleSvgGE modeleAEnregistrer) {
            // The model to record is the only argument, at index 0.
            object[] _args = new object[] {
                    modeleAEnregistrer};
            // This is a reference cast: null comes back as null, so a caller should check before
            // using the returned model, and an object of another type throws.
            return ((global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ModeleSvgGE)(this.InvokeFunction("AfficherFenetreEnregistrementModele", _args)));
        }
    }
}
