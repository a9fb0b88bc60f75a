#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieVirmtMvtSurJournalFormProxy : Lanlavik.Windows.UIFormProxy<SaisieVirmtMvtSurJournalFormProxy> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieVirmtMvtSurJournalFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.SaisieVir" +
                        "mtMvtSurJournalForm") {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public Lanlavik.Windows.DialogResult ShowSaisieVirMvtSurJnl(VirmtMvtSurJournalUIContexte contexte) {
            object[] e = new object[1];
            e[0] = contexte;
            return ((Lanlavik.Windows.DialogResult)(this.InvokeFunction("ShowSaisieVirMvtSurJnl", e)));
        }
    }
}
#pragma warning restore 1591
