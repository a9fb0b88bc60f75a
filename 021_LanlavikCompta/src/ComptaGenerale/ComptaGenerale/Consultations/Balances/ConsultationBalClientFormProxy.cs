/*
 * Wraps the ConsultationBalanceForm type behind a proxy whose methods put their arguments into an
 * object array and pass it to the inherited InvokeFunction, along with the method name as a
 * string.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances {
    public class ConsultationBalClientFormProxy : Lanlavik.Windows.UIFormProxy<ConsultationBalClientFormProxy> {
        
        public ConsultationBalClientFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalan" +
                        "ceForm") {
        }
        
        /// <summary>
        /// The string literal, not this C# method's name, is what reaches InvokeFunction, so
        /// renaming the method leaves the invoked name unchanged.
        /// </summary>
        public void ShowBalClient() {
            object[] e = new object[0];
            this.InvokeFunction("ShowBalClient", e);
        }
        
        public void ShowBalClientAvecParam(object param) {
            object[] e = new object[1];
            e[0] = param;
            this.InvokeFunction("ShowBalClientAvecParam", e);
        }
    }
}
#pragma warning restore 1591
