#region Using Directives

using Lanlavik;
using Lanlavik.Windows;
using System.CodeDom.Compiler;

#endregion
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Proxy du formulaire de modification du menu, AdministrerMenuForm (celui qu'ouvrent les commandes AfficherModifierMenu)
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom","12.0.1.0")]
    public class ModifierMenuFormProxy : UIFormProxy<ModifierMenuFormProxy>
    {
        /// <summary>
        /// Initialisation d'une instance de ModifierMenuFormProxy.
        /// </summary>
        /// <remarks>
        /// Code généré automatiquement. Ne pas modifier.
        /// </remarks>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom","12.0.1.0")]
        public ModifierMenuFormProxy()
            : 
                base(
                    "CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.ApplicationParametree.Administrer.AdministrerMenuForm")
        {
        }
    }
}
