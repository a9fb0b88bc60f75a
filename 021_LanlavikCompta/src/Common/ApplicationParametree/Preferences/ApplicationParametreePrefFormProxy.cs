using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Preferences
{
    /// <summary>
    /// Proxy de référence pour le module <see cref="Lanlavik.Compta.Common.ApplicationParametree.Preferences.ApplicationParametreePref" />.
    /// </summary>
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class ApplicationParametreePrefFormProxy : UIFormProxy<ApplicationParametreePrefFormProxy>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public ApplicationParametreePrefFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.Common.ApplicationParametree.Preferences.ApplicationParametreePrefForm")
        {
            return;
        }
        #endregion Constructeurs
    }
}
