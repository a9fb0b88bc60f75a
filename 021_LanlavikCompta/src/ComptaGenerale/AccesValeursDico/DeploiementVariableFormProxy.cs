using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    using global::System;

    /// <summary>
    /// Represente un proxy DIRECT sur la fiche DeploiementVariableForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier DeploiementVariableForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de DeploiementVariable.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class DeploiementVariableFormProxy : global::Lanlavik.Windows.UIFormProxy<DeploiementVariableFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]

        public DeploiementVariableFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariableForm")
        {
        }


        #endregion

        #region Action

        /// <summary>
        /// <para>Methode OuvrirModale de DeploiementVariableForm</para>
        /// </summary>
        /// <param name="donneesDeploiement">Le type DeploiementVariableUI</param>
        /// <returns>Retourne un DialogResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public global::Lanlavik.Windows.DialogResult OuvrirModale(DeploiementVariableUI donneesDeploiement)
        {
            // The deployment data is forwarded as the single argument, as OuvrirModale expects.
            object[] parameters = new object[] {donneesDeploiement};

            // Unboxing requires the screen to return exactly DialogResult; a null result would
            // throw here.
            global::Lanlavik.Windows.DialogResult resultat = (global::Lanlavik.Windows.DialogResult) base.InvokeFunction("OuvrirModale", parameters);

            return resultat;
        }

        #endregion
    }
}
