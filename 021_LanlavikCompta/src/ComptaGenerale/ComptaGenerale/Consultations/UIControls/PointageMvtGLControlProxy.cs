/*
 * Binds a proxy to the PointageMvtGLControl type and declares nothing beyond the constructor.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls {
    public class PointageMvtGLControlProxy : Lanlavik.Windows.UIFormProxy<PointageMvtGLControlProxy> {
        
        public PointageMvtGLControlProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls.PointageMvtG" +
                        "LControl") {
        }
    }
}
#pragma warning restore 1591
