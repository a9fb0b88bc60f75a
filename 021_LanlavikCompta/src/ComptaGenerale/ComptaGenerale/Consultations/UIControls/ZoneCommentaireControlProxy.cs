/*
 * Binds a proxy to the ZoneCommentaireControl type, with only the constructor declared here.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls {
    public class ZoneCommentaireControlProxy : Lanlavik.Windows.UIFormProxy<ZoneCommentaireControlProxy> {
        
        public ZoneCommentaireControlProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls.ZoneCommentair" +
                        "eControl") {
        }
    }
}
#pragma warning restore 1591
