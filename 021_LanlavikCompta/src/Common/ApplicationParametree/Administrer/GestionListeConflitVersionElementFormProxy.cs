namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik;
    using Lanlavik.Windows;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Proxy du formulaire GestionListeConflitVersionElementForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class GestionListeConflitVersionElementFormProxy : UIFormProxy<GestionListeConflitVersionElementFormProxy>
    {
        /// <summary>
        /// Initialisation d'une instance de GestionListeConflitVersionElementFormProxy.
        /// </summary>
        /// <remarks>
        /// Code généré automatiquement. Ne pas modifier.
        /// </remarks>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public GestionListeConflitVersionElementFormProxy()
            : base(
                    "CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.ApplicationParametree.Administrer.GestionListeConflitVersionElementForm")
        {
        }
    }
}
