/*
 * Proxy for ContratConsultationResiliationForm. ShowModal sends one
 * ContratConsultationResiliationVisuel to the form's ShowModal by name and casts the returned
 * object to a DialogResult.
 */
using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class ContratConsultationResiliationFormProxy : UIFormProxy<ContratConsultationResiliationFormProxy>
    {
        public ContratConsultationResiliationFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Contrat.ContratConsultationResiliationForm")
        {
        }
        
        public Lanlavik.Windows.DialogResult ShowModal(Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationResiliationVisuel contratResiliation)
        {
            // The target is named only by a string, so the compiler cannot check that name or the
            // argument against the form.
            Object[] p = new object[] {contratResiliation};
            return (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModal", p);
        }
    }
}
