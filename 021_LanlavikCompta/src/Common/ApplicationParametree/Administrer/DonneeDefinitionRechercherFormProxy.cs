#region Using Directives

using Lanlavik;
using Lanlavik.Windows;
using System.CodeDom.Compiler;

#endregion
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Proxy du formulaire DonneeDefinitionRechercherForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom","12.0.1.0")]
    public class DonneeDefinitionRechercherFormProxy : UIFormProxy<DonneeDefinitionRechercherFormProxy>
    {
        /// <summary>
        /// Initialisation d'une instance de DonneeDefinitionRechercherFormProxy.
        /// </summary>
        /// <remarks>
        /// Code généré automatiquement. Ne pas modifier.
        /// </remarks>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom","12.0.1.0")]
        public DonneeDefinitionRechercherFormProxy()
            : 
                base(
                    "CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinitionRechercherForm")
        {
        }
    }
}
