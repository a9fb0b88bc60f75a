/*
 * Forwards a parameter object to the SelectionLigneMaitreFusionForm type and returns the selected
 * movement line that InvokeFunction yields.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique {
    public class SelectionLigneMaitreFusionFormProxy : Lanlavik.Windows.UIFormProxy<SelectionLigneMaitreFusionFormProxy> {
        
        public SelectionLigneMaitreFusionFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalyti" +
                        "que.SelectionLigneMaitreFusionForm") {
        }
        
        /// <summary>
        /// This cast lets null through, so callers must handle the case where no line comes back.
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.LigneConsultationMvtUI ShowModale(ParametreSelectionLigneMaitreFusionUI parametres) {
            object[] e = new object[1];
            e[0] = parametres;
            return ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.LigneConsultationMvtUI)(this.InvokeFunction("ShowModale", e)));
        }
    }
}
#pragma warning restore 1591
