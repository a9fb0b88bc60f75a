namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.1.0")]
    public class InitialiserCommunicationPlateformeProxy : UIFormProxy<InitialiserCommunicationPlateformeProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.1.0")]
        public InitialiserCommunicationPlateformeProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Utilitaires.InitialiserCommunicationPlateforme")
        {
        }
    }
}
