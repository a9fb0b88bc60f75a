using Lanlavik.Data;
using Lanlavik.Windows;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SuiviAvancementClotureFormProxy : UIFormProxy<SuiviAvancementClotureFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SuiviAvancementClotureFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.SuiviAvancementClotureForm")
        {
        }

        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public void OnClosing(CancelEventArgs e)
        {
            object[] parametersValue = new object[] {e};
            base.InvokeFunction("OnClosing", parametersValue);
        }

        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public BusinessResult UIFormProxyOpenerTest()
        {
            var result = (BusinessResult) base.InvokeFunction("UIFormProxyOpenerTest");
            return result;
        }

    }
}
