/*
 * Proxy for SaisieVisaPeriodeForm whose call returns a DialogResult and hands back a VisaPeriodeUI
 * through an out parameter.
 */
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// FormProxy de l'écran de création/saisie de visa de période.
    /// </summary>
    public class SaisieVisaPeriodeFormProxy : UIFormProxy<SaisieVisaPeriodeFormProxy>
    {
        public SaisieVisaPeriodeFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.SaisieVisaPeriodeForm")
        {
        }

        public DialogResult AfficherModale(VisaPeriodeUI visaPeriode, out VisaPeriodeUI visaModifie)
        {
            // An out parameter must be assigned before it can be placed in the array, so it starts
            // as null.
            visaModifie = null;
            object[] p = new object[] { visaPeriode, visaModifie };
            DialogResult retour = (DialogResult)InvokeFunction("AfficherModale", p);
            // The value is read back from slot 1, so the caller gets whatever the invoked function
            // left there, or null.
            visaModifie = (VisaPeriodeUI)p[1];
            return retour;
        }
    }
}
