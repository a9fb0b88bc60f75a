using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Proxy de référence pour la sélection d'une date sur laquelle valoriser une donnée calculée.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class DateApplicationDonneeCalculeeFormProxy : UIFormProxy<DateApplicationDonneeCalculeeFormProxy>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public DateApplicationDonneeCalculeeFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.Common.ApplicationParametree.Administrer.DateApplicationDonneeCalculeeForm")
        {
            return;
        }
        #endregion Constructeurs
    }
}
