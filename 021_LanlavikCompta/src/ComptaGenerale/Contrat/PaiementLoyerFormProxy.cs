/*
 * Proxy for PaiementLoyerForm. ShowModal passes an InfoAlimentationEcriture to the form by name
 * and returns both the dialog result and an output entry.
 */
using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class PaiementLoyerFormProxy : UIFormProxy<PaiementLoyerFormProxy>
    {
        public PaiementLoyerFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Contrat.PaiementLoyerForm")
        {
        }
        
        public Lanlavik.Windows.DialogResult ShowModal(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.InfoAlimentationEcriture ecriture, out Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.InfoAlimentationEcriture ecritureSortie)
        {
            ecritureSortie = null;
            // Slot 1 starts as null, and ecritureSortie is reread from it after the call. The
            // caller sees null unless InvokeFunction wrote the form's output into that slot.
            Object[] p = new object[2] {ecriture, ecritureSortie};
            Lanlavik.Windows.DialogResult result = (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModal", p);
            ecritureSortie = (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.InfoAlimentationEcriture)p[1];
            return result;
        }
    }
}
