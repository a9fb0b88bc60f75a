using System.Windows.Controls;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche SelectionVariableRevisionForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier SelectionVariableRevisionForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de SelectionVariableRevision.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SelectionVariableRevisionFormProxy : global::Lanlavik.Windows.UIFormProxy<SelectionVariableRevisionFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SelectionVariableRevisionFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariableRevisionForm")
        {
        }


        #endregion

        #region Action

        /// <summary>
        /// <para>Methode ShowDialogSelectionVariableRevision de SelectionVariableRevisionForm</para>
        /// </summary>
        /// <param name="contexte">Le type DictionnaireUI</param>
        /// <returns>Retourne un DialogResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public global::Lanlavik.Windows.DialogResult ShowDialogSelectionVariableRevision(DictionnaireUI contexte)
        {
            // The dictionary context is forwarded as the only argument and must match the screen
            // method's parameter type.
            object[] parameters = new object[] {contexte};

            // The method name is resolved at run time, and the result is unboxed straight to
            // DialogResult, so its type must match exactly.
            global::Lanlavik.Windows.DialogResult resultat = (global::Lanlavik.Windows.DialogResult) base.InvokeFunction("ShowDialogSelectionVariableRevision", parameters);

            return resultat;
        }

        #endregion
    }
}
