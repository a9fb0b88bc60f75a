/*
 * Proxy for ContratConsultationAffecterForm. ShowModal sends one AffectationContratMultiple to the
 * form's ShowModal by name and casts the returned object to a DialogResult.
 */
using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class ContratConsultationAffecterFormProxy : UIFormProxy<ContratConsultationAffecterFormProxy>
    {
        public ContratConsultationAffecterFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Contrat.ContratConsultationAffecterForm")
        {
        }
        
        public Lanlavik.Windows.DialogResult ShowModal(Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.AffectationContratMultiple affectationMultiple)
        {
            // The target is named only by a string, so the compiler cannot check that name or the
            // argument against the form.
            Object[] p = new object[] {affectationMultiple};
            return (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModal", p);
        }
    }
}
