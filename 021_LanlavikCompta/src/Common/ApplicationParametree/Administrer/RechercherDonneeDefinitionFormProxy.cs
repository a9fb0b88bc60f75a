namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik;
    using Lanlavik.Windows;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Proxy du formulaire RechercherDonneeDefinitionForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class RechercherDonneeDefinitionFormProxy : UIFormProxy<RechercherDonneeDefinitionFormProxy>
    {
        /// <summary>
        /// Initialisation d'une instance de RechercherDonneeDefinitionFormProxy.
        /// </summary>
        /// <remarks>
        /// Code généré automatiquement. Ne pas modifier.
        /// </remarks>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public RechercherDonneeDefinitionFormProxy()
            : base(
                    "CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.ApplicationParametree.Administrer.RechercherDonneeDefinitionForm")
        {
        }
    }
}
