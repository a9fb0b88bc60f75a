using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "17.0.1.0")]
    public class VotreAvisNousInteresseFormProxy : UIFormProxy<VotreAvisNousInteresseFormProxy> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public VotreAvisNousInteresseFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Immobilisations.VotreAvisNousInteresseForm") {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public DialogResult ShowVotreAvisNousInteresseForm() {
            object[] tmp_arg_list = new object[0];
            return ((DialogResult)(this.InvokeFunction("ShowVotreAvisNousInteresseForm", tmp_arg_list)));
        }
    }
}
