/*
 * Forwards two argument-free display calls by method name to a loan consultation form named by
 * module and type strings.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    public class ConsultationEmpruntFormProxy : UIFormProxy<ConsultationEmpruntFormProxy> {

        public ConsultationEmpruntFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmpruntForm") {
        }

        public void ShowConsultationEmprunt() {
            var tmp_arg_list = new object[] { };
            // The call is forwarded by name with an empty argument array, and any value it returns
            // is dropped.
            this.InvokeFunction("ShowConsultationEmprunt", tmp_arg_list);
        }

        public void ShowConsultationEmpruntCloture() {
            var tmp_arg_list = new object[] { };
            this.InvokeFunction("ShowConsultationEmpruntCloture", tmp_arg_list);
        }
    }
}
