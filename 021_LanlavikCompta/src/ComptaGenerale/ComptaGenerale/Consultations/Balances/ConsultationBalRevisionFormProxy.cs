/*
 * Forwards revision-balance calls to the ConsultationBalanceForm type, which the client and
 * supplier proxies also use. Each method builds an object array sized to its parameter count and
 * hands it to the inherited InvokeFunction with a string name. Only the string and the array order
 * carry meaning across the call.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances {
    public class ConsultationBalRevisionFormProxy : Lanlavik.Windows.UIFormProxy<ConsultationBalRevisionFormProxy> {
        
        public ConsultationBalRevisionFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalan" +
                        "ceForm") {
        }
        
        public void ShowBalRevision() {
            object[] e = new object[0];
            this.InvokeFunction("ShowBalRevision", e);
        }
        
        public void ShowBalRevisionAvecParam(object param) {
            object[] e = new object[1];
            e[0] = param;
            this.InvokeFunction("ShowBalRevisionAvecParam", e);
        }
        
        public void ShowBalRevisionDT() {
            object[] e = new object[0];
            this.InvokeFunction("ShowBalRevisionDT", e);
        }
        
        /// <summary>
        /// The arguments fill slots 0 to 2 in parameter order, and the bool is boxed. The receiver
        /// sees only untyped slots, so swapping two parameters here would still compile but would
        /// deliver them in the wrong places.
        /// </summary>
        public void ShowBalRevisionDTAvecProgTrvPerio(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerio progTrvPerioCourant, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail versionProgTravail, bool estProgActifSurDomaine) {
            object[] e = new object[3];
            e[0] = progTrvPerioCourant;
            e[1] = versionProgTravail;
            e[2] = estProgActifSurDomaine;
            this.InvokeFunction("ShowBalRevisionDTAvecProgTrvPerio", e);
        }
    }
}
#pragma warning restore 1591
