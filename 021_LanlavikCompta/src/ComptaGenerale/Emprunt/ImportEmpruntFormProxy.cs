/*
 * Refers to a loan import form purely through the module and type-name strings given to the base.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    public class ImportEmpruntFormProxy : UIFormProxy<ImportEmpruntFormProxy> {
        public ImportEmpruntFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Emprunt.ImportEmpruntForm") {
        }
    }
}
