using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class RecalculEcheancierEmpruntFormProxy : UIFormProxy<RecalculEcheancierEmpruntFormProxy> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public RecalculEcheancierEmpruntFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Emprunt.RecalculEcheancierEmpruntForm") {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public DialogResult ShowModal(RecalculEcheancierSaisieVisuel recalculEcheancier) {
            object[] tmp_arg_list = new object[] {
                    recalculEcheancier};
            return ((DialogResult)(this.InvokeFunction("ShowModal", tmp_arg_list)));
        }
    }
}
