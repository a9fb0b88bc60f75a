namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche ComptaCollaboratifPrefForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier ComptaCollaboratifPrefForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de ComptaCollaboratif.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class ComptaCollaboratifPrefFormProxy : global::Lanlavik.Windows.UIFormProxy<ComptaCollaboratifPrefFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public ComptaCollaboratifPrefFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.CptColla.Preferences.ComptaCollaboratifPrefForm")
        {
        }


        #endregion
    }
}
