#region Using Directives

using Lanlavik;
using Lanlavik.Windows;
using System.CodeDom.Compiler;

#endregion
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Proxy du formulaire SaisieTexteEnrichiForm
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom","12.0.1.0")]
    public class SaisieTexteEnrichiFormProxy : UIFormProxy<SaisieTexteEnrichiFormProxy>
    {
        /// <summary>
        /// Initialisation d'une instance de SaisieTexteEnrichiFormProxy.
        /// </summary>
        /// <remarks>
        /// Code généré automatiquement. Ne pas modifier.
        /// </remarks>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom","12.0.1.0")]
        public SaisieTexteEnrichiFormProxy()
            : 
                base(
                    "CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.ApplicationParametree.Administrer.Modales.SaisieTexteEnrichiForm")
        {
        }
    }
}
