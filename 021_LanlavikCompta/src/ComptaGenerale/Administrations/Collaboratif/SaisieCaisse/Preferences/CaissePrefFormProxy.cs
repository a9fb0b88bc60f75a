namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.SaisieCaisse.Preferences
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche CaissePrefForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier CaissePrefForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de CaissePref.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class CaissePrefFormProxy : global::Lanlavik.Windows.UIFormProxy<CaissePrefFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public CaissePrefFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.SaisieCaisse.Preferences.CaissePrefForm")
        {
        }


        #endregion
    }
}
