/*
 * Refers to a repayment entries-posting form only by the module and type-name strings handed to
 * the base constructor.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    public class PassageEcrituresRemboursementEmpruntProxy : UIFormProxy<PassageEcrituresRemboursementEmpruntProxy> {
        public PassageEcrituresRemboursementEmpruntProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Emprunt.PassageEcrituresRemboursementEmprunt") {
        }
    }
}
