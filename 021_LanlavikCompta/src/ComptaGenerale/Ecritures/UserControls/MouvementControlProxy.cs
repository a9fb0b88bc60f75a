/*
 * Refers to a movement control only through the module and type-name strings handed to the base
 * constructor.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Ecritures.UserControls {
    public class MouvementControlProxy : UIFormProxy<MouvementControlProxy> {
        public MouvementControlProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIControls.MouvementControl") {
        }
    }
}
