namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows;

    [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
    public class AssistantChangementPosteFormProxy : UIFormProxy<AssistantChangementPosteFormProxy>
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public AssistantChangementPosteFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPosteForm")
        {
        }

        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public void LancerAssistant(ContexteChangementPosteUI contexte)
        {
            var param = new object[] {
                contexte};

            InvokeFunction("LancerAssistant", param);

        }
    }
}
