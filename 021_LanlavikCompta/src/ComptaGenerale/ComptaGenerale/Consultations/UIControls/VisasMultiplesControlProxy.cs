/*
 * Binds a proxy to the VisasMultiplesControl type, with only the constructor declared here.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls {
    public class VisasMultiplesControlProxy : Lanlavik.Windows.UIFormProxy<VisasMultiplesControlProxy> {
        
        public VisasMultiplesControlProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls.VisasMultiples" +
                        "Control") {
        }
    }
}
#pragma warning restore 1591
