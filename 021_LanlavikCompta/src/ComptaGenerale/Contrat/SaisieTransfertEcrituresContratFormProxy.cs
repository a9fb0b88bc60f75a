/*
 * Proxy for SaisieTransfertEcrituresContratForm. ShowModal forwards one
 * ParametresTransfertEcrituresContrat by name and casts the returned object to a DialogResult.
 */
using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class SaisieTransfertEcrituresContratFormProxy : UIFormProxy<SaisieTransfertEcrituresContratFormProxy>
    {
        public SaisieTransfertEcrituresContratFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Contrat.SaisieTransfertEcrituresContratForm")
        {
        }
        
        public Lanlavik.Windows.DialogResult ShowModal(Lanlavik.Compta.ComptaGenerale.Contrat.PassageEcritures.EntitiesVisuel.ParametresTransfertEcrituresContrat parametres)
        {
            // The target is named only by a string, so the compiler cannot check that name or the
            // argument against the form.
            Object[] p = new object[] {parametres};
            return (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModal", p);
        }
    }
}
