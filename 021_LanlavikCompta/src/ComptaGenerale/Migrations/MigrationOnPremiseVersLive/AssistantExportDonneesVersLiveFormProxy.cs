using System.CodeDom.Compiler;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
    public class AssistantExportDonneesVersLiveFormProxy : UIFormProxy<AssistantExportDonneesVersLiveFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public AssistantExportDonneesVersLiveFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.AssistantExportDonneesVersLiveForm")
        {
        }

        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public void LancerAssistant()
        {
            base.InvokeFunction("LancerAssistant");
        }

    }
}
