/*
 * Exposes a UI control, named by module and full type-name strings passed to the base, with no
 * added calls.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Ecritures.UserControls {
    public class EcritureControlProxy : UIFormProxy<EcritureControlProxy> {

        public EcritureControlProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIControls.EcritureControl") {
        }
    }
}
