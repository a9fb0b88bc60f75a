using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Proxy de référence pour le module <see cref="Lanlavik.Compta.Common.ApplicationParametree.Administrer.ConsulterApplication" />.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class ConsulterApplicationFormProxy : UIFormProxy<ConsulterApplicationFormProxy>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public ConsulterApplicationFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.Common.ApplicationParametree.Administrer.ConsulterApplicationForm")
        {
            return;
        }
        #endregion Constructeurs
    }
}
