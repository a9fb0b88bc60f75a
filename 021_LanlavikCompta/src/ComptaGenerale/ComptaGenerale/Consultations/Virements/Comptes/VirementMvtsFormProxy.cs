#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class VirementMvtsFormProxy : Lanlavik.Windows.UIFormProxy<VirementMvtsFormProxy> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public VirementMvtsFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Virement" +
                        "MvtsForm") {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public Lanlavik.Windows.DialogResult OuvrirModale(object contexte) {
            object[] e = new object[1];
            e[0] = contexte;
            return ((Lanlavik.Windows.DialogResult)(this.InvokeFunction("OuvrirModale", e)));
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public Lanlavik.Data.BusinessResult UIFormProxyOpenerTest() {
            object[] e = new object[0];
            return ((Lanlavik.Data.BusinessResult)(this.InvokeFunction("UIFormProxyOpenerTest", e)));
        }
    }
}
#pragma warning restore 1591
