/*
 * Exposes the SaisieBalanceForm type through one forwarding method that calls the inherited
 * InvokeFunction by name.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies {
    public class SaisieBalanceFormProxy : Lanlavik.Windows.UIFormProxy<SaisieBalanceFormProxy> {
        
        public SaisieBalanceFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies.SaisieBala" +
                        "nceForm") {
        }
        
        /// <summary>
        /// An empty array, not null, is passed when there are no arguments.
        /// </summary>
        public void ShowModaleSaisieClassique() {
            object[] e = new object[0];
            this.InvokeFunction("ShowModaleSaisieClassique", e);
        }
    }
}
#pragma warning restore 1591
