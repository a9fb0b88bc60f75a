using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// Proxy de référence pour le module <see cref="Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ParametrerAffichage" />.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class ParametrerAffichageFormProxy : UIFormProxy<ParametrerAffichageFormProxy>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public ParametrerAffichageFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ParametrerAffichageForm")
        {
            return;
        }
        #endregion Constructeurs
    }
}
