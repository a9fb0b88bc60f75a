namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ParametrageMesBanques
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.1.0")]
    public class ParametrageMesBanquesUIFormProxy : UIFormProxy<ParametrageMesBanquesUIFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.1.0")]
        public ParametrageMesBanquesUIFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Utilitaires.ParametrageMesBanques.ParametrageMesBanquesUIForm")
        {
        }
    }
}
