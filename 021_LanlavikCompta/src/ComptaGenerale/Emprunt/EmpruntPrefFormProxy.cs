/*
 * Names a loan preferences form for the base class, adding no forwarded calls of its own.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    public class EmpruntPrefFormProxy : UIFormProxy<EmpruntPrefFormProxy> {

        public EmpruntPrefFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Emprunt.EmpruntPrefForm") {
        }
    }
}
