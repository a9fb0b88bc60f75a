namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik;
    using Lanlavik.Windows;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Proxy du formulaire ListeUtilisationEcranForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class ListeUtilisationEcranFormProxy : UIFormProxy<ListeUtilisationEcranFormProxy>
    {
        /// <summary>
        /// Initialisation d'une instance de ListeUtilisationEcranFormProxy.
        /// </summary>
        /// <remarks>
        /// Code généré automatiquement. Ne pas modifier.
        /// </remarks>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public ListeUtilisationEcranFormProxy()
            : base(
                    "CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.ApplicationParametree.Administrer.ListeUtilisationEcranForm")
        {
        }
    }
}
