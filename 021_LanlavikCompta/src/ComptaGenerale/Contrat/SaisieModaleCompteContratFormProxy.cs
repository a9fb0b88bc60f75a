/*
 * Proxy for SaisieModaleCompteContratForm. ShowModal sends an input
 * SaisieModaleCompteContratVisuel and returns the dialog result along with an output one.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieModaleCompteContrat.EntitiesVisuel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class SaisieModaleCompteContratFormProxy : UIFormProxy<SaisieModaleCompteContratFormProxy>
    {
        public SaisieModaleCompteContratFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Contrat.SaisieModaleCompteContratForm")
        {
        }
        
        public Lanlavik.Windows.DialogResult ShowModal(SaisieModaleCompteContratVisuel entree, out SaisieModaleCompteContratVisuel sortie)
        {
            sortie = null;
            // Slot 1 holds null going in, and sortie is read back from it after the call. Without
            // a write into that slot by InvokeFunction, sortie stays null even when the dialog
            // succeeds.
            Object[] p = new object[2] {entree, sortie};
            Lanlavik.Windows.DialogResult result = (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModal", p);
            sortie = (SaisieModaleCompteContratVisuel)p[1];
            return result;
        }
    }
}
