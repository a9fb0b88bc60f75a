namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RecodificationDossier
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche RecodificationDossierForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier RecodificationDossierForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de RecodificationDossier.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.0.0")]
    public class RecodificationDossierFormProxy : global::Lanlavik.Windows.UIFormProxy<RecodificationDossierFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.0.0")]
        public RecodificationDossierFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RecodificationDossier.RecodificationDossierForm")
        {
        }


        #endregion
    }
}
