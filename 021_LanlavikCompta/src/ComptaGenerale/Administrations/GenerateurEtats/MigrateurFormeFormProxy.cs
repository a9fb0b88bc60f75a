/*
 * Exposes two calls on the MigrateurFormeForm window through the base UIFormProxy, which the
 * constructor ties to the form's full type name. MigrerVarDicoParListeForme forwards a
 * RetourMigrationForme and returns a BusinessResult wrapping a list of RetourMigrationVarDico.
 * GenererRapportTraitementForme takes a start time, a RetourMigrationForme, a list of
 * RetourMigrationVarDico and a BusinessResult, and returns a TreatmentReport. The types line up,
 * so a caller can feed the first call's list into the second, although the proxy itself enforces
 * no order between them.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    
    /// <summary>
    /// Proxy permettant d'acceder au MigrateurFormeForm
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class MigrateurFormeFormProxy : global::Lanlavik.Windows.UIFormProxy<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.MigrateurFormeFormProxy> {
        
        /// <summary>
        /// Constructeur permettant d'acceder au Variables
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public MigrateurFormeFormProxy() : 
                base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.MigrateurFormeForm") {
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction MigrerVarDicoParListeForme
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Interop.RetourMigrationVarDico>> MigrerVarDicoParListeForme(global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.RetourMigrationForme retourMigrationForme) {
            // The migration return is the single argument, at index 0.
            object[] _args = new object[] {
                    retourMigrationForme};
            // The result is cast to the generic BusinessResult over a list. A BusinessResult of a
            // different generic type throws here, and null passes through unchanged.
            return ((global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Interop.RetourMigrationVarDico>>)(this.InvokeFunction("MigrerVarDicoParListeForme", _args)));
        }
        
        /// <summary>
        /// Méthode permettant d'acceder à la fonction GenererRapportTraitementForme
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public global::Lanlavik.Progiciel.Data.Treatment.TreatmentReport GenererRapportTraitementForme(global::System.DateTime debut, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.RetourMigrationForme retourMigrationForme, System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Interop.RetourMigrationVarDico> listeRetourMigrationVarDico, global::Lanlavik.Data.BusinessResult br) {
            // The array order is the order the invoked function receives them: debut,
            // retourMigrationForme, listeRetourMigrationVarDico, br. The DateTime is boxed, so the
            // array holds its own copy of that value.
            object[] _args = new object[] {
                    debut,
                    retourMigrationForme,
                    listeRetourMigrationVarDico,
                    br};
            // The cast is to TreatmentReport: a null result is returned as null, and an object of
            // another type throws.
            return ((global::Lanlavik.Progiciel.Data.Treatment.TreatmentReport)(this.InvokeFunction("GenererRapportTraitementForme", _args)));
        }
    }
}
