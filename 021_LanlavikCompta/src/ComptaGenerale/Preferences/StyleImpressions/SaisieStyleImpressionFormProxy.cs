using System.CodeDom.Compiler;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions
{
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieStyleImpressionFormProxy : UIFormProxy<SaisieStyleImpressionFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieStyleImpressionFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.SaisieStyleImpressionForm")
        {
        }
    }
}
