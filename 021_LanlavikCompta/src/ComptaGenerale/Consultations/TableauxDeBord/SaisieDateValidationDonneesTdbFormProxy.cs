#region Using Directives

using Lanlavik.Windows;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Consultations.TableauxDeBord
{
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class SaisieDateValidationDonneesTdbFormProxy : UIFormProxy<SaisieDateValidationDonneesTdbFormProxy>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public SaisieDateValidationDonneesTdbFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Consultations.TableauxDeBord.SaisieDateValidationDonneesTdbForm")
        {
        }
    }
}
