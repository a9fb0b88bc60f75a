/*
 * Proxy for DetailEcheancesV2Form. ShowModal sends one LigneClotureConsultationContratVisuel to
 * the form's ShowModal by name and casts the returned object to a DialogResult.
 */
using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class DetailEcheancesV2FormProxy : UIFormProxy<DetailEcheancesV2FormProxy>
    {
        public DetailEcheancesV2FormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Contrat.DetailEcheancesV2Form")
        {
        }
        
        public Lanlavik.Windows.DialogResult ShowModal(Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.LigneClotureConsultationContratVisuel ligneCloture)
        {
            // The single-element array is the whole argument list the form method receives.
            Object[] p = new object[] {ligneCloture};
            return (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModal", p);
        }
        
    }
}
