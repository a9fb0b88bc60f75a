using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class RemboursementEmpruntFormProxy : UIFormProxy<RemboursementEmpruntFormProxy> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public RemboursementEmpruntFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmpruntForm") {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public DialogResult ShowModal(InfoAlimentationEcriture entree, out InfoAlimentationEcriture sortie) {
            sortie = null;
            object[] tmp_arg_list = new object[] {
                    entree,
                    sortie};
            DialogResult ret = ((DialogResult)(this.InvokeFunction("ShowModal", tmp_arg_list)));
            sortie = ((InfoAlimentationEcriture)(tmp_arg_list[1]));
            return ret;
        }
    }
}
