#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
    public class ConsultationBalanceFormProxy : Lanlavik.Windows.UIFormProxy<ConsultationBalanceFormProxy> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public ConsultationBalanceFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalan" +
                        "ceForm") {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public void ShowBalFour() {
            object[] e = new object[0];
            this.InvokeFunction("ShowBalFour", e);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public void ShowBalFourAvecParam(object contexteInfo) {
            object[] e = new object[1];
            e[0] = contexteInfo;
            this.InvokeFunction("ShowBalFourAvecParam", e);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public void ShowBalClient() {
            object[] e = new object[0];
            this.InvokeFunction("ShowBalClient", e);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public void ShowBalClientAvecParam(object contexteInfo) {
            object[] e = new object[1];
            e[0] = contexteInfo;
            this.InvokeFunction("ShowBalClientAvecParam", e);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public void ShowBalRevision() {
            object[] e = new object[0];
            this.InvokeFunction("ShowBalRevision", e);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public void ShowBalRevisionAvecParam(object contexteInfo) {
            object[] e = new object[1];
            e[0] = contexteInfo;
            this.InvokeFunction("ShowBalRevisionAvecParam", e);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public void ShowBalRevisionDT() {
            object[] e = new object[0];
            this.InvokeFunction("ShowBalRevisionDT", e);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public void ShowBalRevisionDTAvecProgTrvPerio(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerio progTrvPerioCourant, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail versionProgTravail, bool estProgActifSurDomaine) {
            object[] e = new object[3];
            e[0] = progTrvPerioCourant;
            e[1] = versionProgTravail;
            e[2] = estProgActifSurDomaine;
            this.InvokeFunction("ShowBalRevisionDTAvecProgTrvPerio", e);
        }
    }
}
#pragma warning restore 1591
