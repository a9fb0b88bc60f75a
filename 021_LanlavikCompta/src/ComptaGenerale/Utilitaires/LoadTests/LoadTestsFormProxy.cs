namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
    public class LoadTestsFormProxy : UIFormProxy<LoadTestsFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public LoadTestsFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests.LoadTestsLauncherForm")
        {
        }
    }
}
