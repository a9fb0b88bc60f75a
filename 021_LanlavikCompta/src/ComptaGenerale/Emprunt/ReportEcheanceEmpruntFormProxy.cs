using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class ReportEcheanceEmpruntFormProxy : UIFormProxy<ReportEcheanceEmpruntFormProxy> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public ReportEcheanceEmpruntFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Emprunt.ReportEcheanceEmpruntForm") {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public DialogResult ShowModal(ReportEcheanceSaisieVisuel reportEcheance) {
            object[] tmp_arg_list = new object[] {
                    reportEcheance};
            return ((DialogResult)(this.InvokeFunction("ShowModal", tmp_arg_list)));
        }
    }
}
