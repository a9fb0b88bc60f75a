using System;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.Common.ApplicationParametree.Lanceur
{
    /// <summary>
    /// Proxy de référence pout le lanceur d'application de paramétreée
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.1.0")]
    public class LanceurApplicationParametreeFormProxy : UIFormProxy<LanceurApplicationParametreeFormProxy>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.1.0")]
        public LanceurApplicationParametreeFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.Common.ApplicationParametree.Lanceur.LanceurApplicationParametreeForm")
        {
            return;
        }
        #endregion Constructeurs

        #region Méthodes

        /// <summary>
        /// Méthode retournant la commande associé au menu spécifié
        /// </summary>
        /// <param name="menuId">Le menu recherché</param>
        /// <returns>La commande exacte.</returns>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.1.0")]
        public UIFormProxyCommand GetShowCommand(Guid menuId)
        {
            var __args__ = new object[] { menuId };
            return (UIFormProxyCommand)InvokeFunction("GetShowCommand", __args__);
        }

        /// <summary>
        /// Méthode testant l'ouverture des UIFormProxy
        /// </summary>
        /// <returns>BusinessResult contenant le résultat de l'opération</returns>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.1.0")]
        public BusinessResult UIFormProxyOpenerTest()
        {
            var __args__ = new object[] { };
            return (BusinessResult)InvokeFunction("UIFormProxyOpenerTest", __args__);
        }
        #endregion Méthodes
    }
}
