namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.MotDePasse
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche ChangementMotDePasseForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier ChangementMotDePasseForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de ChangementMotDePasse.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
    public class ChangementMotDePasseFormProxy : global::Lanlavik.Windows.UIFormProxy<ChangementMotDePasseFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public ChangementMotDePasseFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.MotDePasse.ChangementMotDePasseForm")
        {
        }


        #endregion
    }
}
