namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.AdminFAH
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
    public class AdministrationFahFormProxy : UIFormProxy<AdministrationFahFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public AdministrationFahFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Utilitaires.AdminFAH.AdministrationFahForm")
        {
        }

        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public Lanlavik.Windows.DialogResult AfficheModale()
        {
            var param = new object[] { };

            return (Lanlavik.Windows.DialogResult)InvokeFunction("AfficheModale", param);

        }
    }
}
