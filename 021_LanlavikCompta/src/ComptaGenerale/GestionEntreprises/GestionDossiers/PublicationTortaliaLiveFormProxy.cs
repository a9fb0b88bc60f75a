namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche PublicationTortaliaLiveForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier PublicationTortaliaLiveForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de PublicationTortaliaLive.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
    public class PublicationTortaliaLiveFormProxy : global::Lanlavik.Windows.UIFormProxy<PublicationTortaliaLiveFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public PublicationTortaliaLiveFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.PublicationTortaliaLiveForm")
        {
        }


        #endregion
    }
}
