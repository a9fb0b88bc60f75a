namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche SelectionVariableForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier SelectionVariableForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de SelectionVariable.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SelectionVariableFormProxy : global::Lanlavik.Windows.UIFormProxy<SelectionVariableFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SelectionVariableFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariableForm")
        {
        }


        #endregion
    }
}
