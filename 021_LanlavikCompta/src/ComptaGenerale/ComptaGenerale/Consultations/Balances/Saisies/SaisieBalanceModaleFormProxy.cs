/*
 * Binds a proxy to the SaisieBalanceModaleForm type. It declares no members of its own, so callers
 * get only what the inherited base class provides.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies {
    public class SaisieBalanceModaleFormProxy : Lanlavik.Windows.UIFormProxy<SaisieBalanceModaleFormProxy> {
        
        public SaisieBalanceModaleFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies.SaisieBala" +
                        "nceModaleForm") {
        }
    }
}
#pragma warning restore 1591
