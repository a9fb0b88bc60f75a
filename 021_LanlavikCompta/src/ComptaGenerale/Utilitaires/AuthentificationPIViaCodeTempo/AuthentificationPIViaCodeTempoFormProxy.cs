namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.AuthentificationPIViaCodeTempo
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class AuthentificationPIViaCodeTempoFormProxy : UIFormProxy<AuthentificationPIViaCodeTempoFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public AuthentificationPIViaCodeTempoFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Utilitaires.AuthentificationPIViaCodeTempo.AuthentificationPIViaCodeTempoForm")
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
