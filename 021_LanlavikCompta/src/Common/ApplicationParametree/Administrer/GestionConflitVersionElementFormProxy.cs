namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik;
    using Lanlavik.Windows;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Proxy du formulaire GestionConflitVersionElementForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class GestionConflitVersionElementFormProxy : UIFormProxy<GestionConflitVersionElementFormProxy>
    {
        /// <summary>
        /// Initialisation d'une instance de GestionConflitVersionElementFormProxy.
        /// </summary>
        /// <remarks>
        /// Code généré automatiquement. Ne pas modifier.
        /// </remarks>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public GestionConflitVersionElementFormProxy()
            : base(
                    "CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.ApplicationParametree.Administrer.GestionConflitVersionElementForm")
        {
        }
    }
}
