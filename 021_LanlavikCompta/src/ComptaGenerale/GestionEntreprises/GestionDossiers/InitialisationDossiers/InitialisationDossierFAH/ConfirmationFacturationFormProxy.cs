namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche ConfirmationFacturationForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier ConfirmationFacturationForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de InitialisationDossierFAH.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
    public class ConfirmationFacturationFormProxy : global::Lanlavik.Windows.UIFormProxy<ConfirmationFacturationFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public ConfirmationFacturationFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.ConfirmationFacturationForm")
        {
        }


        #endregion
    }
}
