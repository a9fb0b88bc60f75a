using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Proxy de référence pour la fenêtre d'affichage d'une information et d'une image.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class EcranInformationFormProxy : UIFormProxy<EcranInformationFormProxy>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public EcranInformationFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.Common.ApplicationParametree.Commun.EcranInformationForm")
        {
            return;
        }
        #endregion Constructeurs
    }
}
