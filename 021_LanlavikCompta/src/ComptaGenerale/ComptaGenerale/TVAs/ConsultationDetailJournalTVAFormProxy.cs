using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class ConsultationDetailJournalTVAFormProxy : UIFormProxy<ConsultationDetailJournalTVAFormProxy>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public ConsultationDetailJournalTVAFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVAForm")
        {
        }
    }
}
