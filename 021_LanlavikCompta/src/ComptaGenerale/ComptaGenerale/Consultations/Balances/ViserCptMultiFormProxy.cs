/*
 * Opens the ViserCptMultiForm type and returns the dialog result, passing an output value back to
 * the caller through the argument array.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances {
    public class ViserCptMultiFormProxy : Lanlavik.Windows.UIFormProxy<ViserCptMultiFormProxy> {
        
        public ViserCptMultiFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ViserCptMultiForm") {
        }
        
        public Lanlavik.Windows.DialogResult OuvrirModale(out Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations.TypeActionVisaCptMulti typeAction) {
            // The out parameter must be assigned before it is read into the array, so it starts as
            // the enum value 0.
            typeAction = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations.TypeActionVisaCptMulti)(0));
            object[] e = new object[1];
            e[0] = typeAction;
            Lanlavik.Windows.DialogResult p = ((Lanlavik.Windows.DialogResult)(this.InvokeFunction("OuvrirModale", e)));
            // The value is read back from the same array slot, so the caller gets whatever the
            // invoked code left there, or 0 if the slot was not replaced.
            typeAction = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations.TypeActionVisaCptMulti)(e[0]));
            return p;
        }
    }
}
#pragma warning restore 1591
