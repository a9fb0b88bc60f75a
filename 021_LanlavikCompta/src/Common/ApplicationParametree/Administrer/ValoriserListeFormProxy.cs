#region Using Directives

using Lanlavik;
using Lanlavik.Windows;
using System.CodeDom.Compiler;

#endregion
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Proxy du formulaire ValoriserListeForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom","12.0.1.0")]
    public class ValoriserListeFormProxy : UIFormProxy<ValoriserListeFormProxy>
    {
        /// <summary>
        /// Initialisation d'une instance de ValoriserListeFormProxy.
        /// </summary>
        /// <remarks>
        /// Code généré automatiquement. Ne pas modifier.
        /// </remarks>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom","12.0.1.0")]
        public ValoriserListeFormProxy()
            : 
                base(
                    "CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.ApplicationParametree.Administrer.ValoriserListeForm")
        {
        }
    }
}
