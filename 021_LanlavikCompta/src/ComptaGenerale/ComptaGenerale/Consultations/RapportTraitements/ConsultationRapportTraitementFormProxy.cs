#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class ConsultationRapportTraitementFormProxy : Lanlavik.Windows.UIFormProxy<ConsultationRapportTraitementFormProxy> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public ConsultationRapportTraitementFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.Consul" +
                        "tationRapportTraitementForm") {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public void AfficherForm(FiltreConsultationRapportTraitementUI filtre, bool appliquerFiltres) {
            object[] e = new object[2];
            e[0] = filtre;
            e[1] = appliquerFiltres;
            this.InvokeFunction("AfficherForm", e);
        }
    }
}
#pragma warning restore 1591
