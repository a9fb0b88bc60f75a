namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.RegenererSecret
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class RegenererSecretFormProxy : UIFormProxy<RegenererSecretFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public RegenererSecretFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Utilitaires.RegenererSecret.RegenererSecretForm")
        {
        }

        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public Lanlavik.Windows.DialogResult AfficheModale()
        {
            var param = new object[] { };

            return (Lanlavik.Windows.DialogResult)InvokeFunction("AfficheModale", param);

        }
    }
}
