/*
 * Binds a proxy to the ConsultationGLPiedDePage type. It adds no members of its own.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls {
    public class ConsultationGLPiedDePageProxy : Lanlavik.Windows.UIFormProxy<ConsultationGLPiedDePageProxy> {
        
        public ConsultationGLPiedDePageProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls.ConsultationG" +
                        "LPiedDePage") {
        }
    }
}
#pragma warning restore 1591
