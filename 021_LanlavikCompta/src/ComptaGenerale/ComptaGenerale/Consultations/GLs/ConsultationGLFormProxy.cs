#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
    public class ConsultationGLFormProxy : Lanlavik.Windows.UIFormProxy<ConsultationGLFormProxy> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public ConsultationGLFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm") {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public void MettreFocusCelluleIndicateurLettrage() {
            object[] e = new object[0];
            this.InvokeFunction("MettreFocusCelluleIndicateurLettrage", e);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public void ShowGLInterop(string compte, int exoCode, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> classeEcriId, System.Nullable<System.Guid> mouvementId) {
            object[] e = new object[4];
            e[0] = compte;
            e[1] = exoCode;
            e[2] = classeEcriId;
            e[3] = mouvementId;
            this.InvokeFunction("ShowGLInterop", e);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public void MettreFocusSurGrilleMouvements() {
            object[] e = new object[0];
            this.InvokeFunction("MettreFocusSurGrilleMouvements", e);
        }
    }
}
#pragma warning restore 1591
