namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.1.0")]
    public class DemanderCodeTempoPIFormProxy : UIFormProxy<DemanderCodeTempoPIFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.1.0")]
        public DemanderCodeTempoPIFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI.DemanderCodeTempoPIForm")
        {
        }

        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.1.0")]
        public Lanlavik.Windows.DialogResult AfficheModale()
        {
            var param = new object[] { };

            return (Lanlavik.Windows.DialogResult)InvokeFunction("AfficheModale", param);

        }
    }
}
