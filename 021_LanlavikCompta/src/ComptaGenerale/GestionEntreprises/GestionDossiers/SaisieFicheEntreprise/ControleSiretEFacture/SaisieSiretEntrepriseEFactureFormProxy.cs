namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche SaisieSiretEntrepriseEFactureForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier SaisieSiretEntrepriseEFactureForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de ControleSiretEFacture.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
    public class SaisieSiretEntrepriseEFactureFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisieSiretEntrepriseEFactureFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public SaisieSiretEntrepriseEFactureFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture.SaisieSiretEntrepriseEFactureForm")
        {
        }


        #endregion
    }
}
