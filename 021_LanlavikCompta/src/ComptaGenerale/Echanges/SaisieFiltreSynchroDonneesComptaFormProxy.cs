using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
        "ReferenceCodeGeneratorCodeDom", "16.0.2.0")]
    public class SaisieFiltreSynchroDonneesComptaFormProxy : UIFormProxy<SaisieFiltreSynchroDonneesComptaFormProxy> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public SaisieFiltreSynchroDonneesComptaFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm") {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.Proxy" +
            "ReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public ParamFiltreSynchroDonneesCompta ShowModal(TypeSynchro typeSynchro, TypeMessageConseilSynchro typeMessageConseilSynchro) {
            object[] tmp_arg_list = new object[] {
                    typeSynchro,
                    typeMessageConseilSynchro};
            return ((ParamFiltreSynchroDonneesCompta)(this.InvokeFunction("ShowModal", tmp_arg_list)));
        }
    }
}
