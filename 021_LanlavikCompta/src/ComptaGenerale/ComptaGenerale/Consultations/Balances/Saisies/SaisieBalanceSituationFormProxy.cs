/*
 * Forwards situation-entry calls to the SaisieBalanceSituationForm type by name through
 * InvokeFunction. One variant takes no arguments and the other passes a period Guid.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies {
    using System;
    
    
    public class SaisieBalanceSituationFormProxy : Lanlavik.Windows.UIFormProxy<SaisieBalanceSituationFormProxy> {
        
        public SaisieBalanceSituationFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies.SaisieBala" +
                        "nceSituationForm") {
        }
        
        public void ShowModaleSaisieStuation() {
            object[] e = new object[0];
            this.InvokeFunction("ShowModaleSaisieStuation", e);
        }
        
        /// <summary>
        /// The Guid is boxed into slot 0. It is not checked here, so Guid.Empty is passed on like
        /// any other value.
        /// </summary>
        public void ShowModaleSaisieStuationParId(System.Guid periodeId) {
            object[] e = new object[1];
            e[0] = periodeId;
            this.InvokeFunction("ShowModaleSaisieStuationParId", e);
        }
    }
}
#pragma warning restore 1591
