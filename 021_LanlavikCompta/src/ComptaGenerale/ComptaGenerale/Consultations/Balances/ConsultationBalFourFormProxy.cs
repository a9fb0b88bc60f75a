/*
 * Gives a supplier-named entry point to the same ConsultationBalanceForm type, forwarding each
 * call by name through the inherited InvokeFunction.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances {
    public class ConsultationBalFourFormProxy : Lanlavik.Windows.UIFormProxy<ConsultationBalFourFormProxy> {
        
        /// <summary>
        /// The two joined literals form the same type name that the client and revision proxies
        /// use, so all three reach one form type.
        /// </summary>
        public ConsultationBalFourFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalan" +
                        "ceForm") {
        }
        
        public void ShowBalFour() {
            object[] e = new object[0];
            this.InvokeFunction("ShowBalFour", e);
        }
        
        public void ShowBalFourAvecParam(object param) {
            object[] e = new object[1];
            e[0] = param;
            this.InvokeFunction("ShowBalFourAvecParam", e);
        }
    }
}
#pragma warning restore 1591
