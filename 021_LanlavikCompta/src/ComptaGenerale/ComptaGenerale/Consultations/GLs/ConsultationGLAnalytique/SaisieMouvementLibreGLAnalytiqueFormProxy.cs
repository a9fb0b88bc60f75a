/*
 * Forwards a single parameter object to the SaisieMouvementLibreGLAnalytiqueForm type and returns
 * the movement line that the invoked code produces.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique {
    public class SaisieMouvementLibreGLAnalytiqueFormProxy : Lanlavik.Windows.UIFormProxy<SaisieMouvementLibreGLAnalytiqueFormProxy> {
        
        public SaisieMouvementLibreGLAnalytiqueFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalyti" +
                        "que.SaisieMouvementLibreGLAnalytiqueForm") {
        }
        
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.LigneConsultationMvtUI ShowModale(ParametreSaisieMouvementLibreUI parametre) {
            object[] e = new object[1];
            e[0] = parametre;
            // A null result passes through this reference cast as null. Any result that is not a
            // LigneConsultationMvtUI throws InvalidCastException.
            return ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.LigneConsultationMvtUI)(this.InvokeFunction("ShowModale", e)));
        }
    }
}
#pragma warning restore 1591
