/*
 * Refers to a loan deletion form only through the module and type-name strings given to the base.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    public class SuppressionEmpruntFormProxy : UIFormProxy<SuppressionEmpruntFormProxy> {

        public SuppressionEmpruntFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Emprunt.SuppressionEmpruntForm") {
        }
    }
}
