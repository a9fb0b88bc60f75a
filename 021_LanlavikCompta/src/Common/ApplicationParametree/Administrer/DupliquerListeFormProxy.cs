#region Using Directives

using Lanlavik;
using Lanlavik.Windows;
using System.CodeDom.Compiler;

#endregion
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Proxy du formulaire DupliquerListeForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom","12.0.1.0")]
    public class DupliquerListeFormProxy : UIFormProxy<DupliquerListeFormProxy>
    {
        /// <summary>
        /// Initialisation d'une instance de DupliquerListeFormProxy.
        /// </summary>
        /// <remarks>
        /// Code généré automatiquement. Ne pas modifier.
        /// </remarks>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom","12.0.1.0")]
        public DupliquerListeFormProxy()
            : 
                base(
                    "CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.ApplicationParametree.Administrer.DupliquerListeForm")
        {
        }
    }
}
