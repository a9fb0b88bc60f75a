/*
 * Proxy for ContratConsultationLeveeOptionForm. ShowModal sends one
 * ContratConsultationLeveeOptionVisuel to the form's ShowModal by name and casts the returned
 * object to a DialogResult.
 */
using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class ContratConsultationLeveeOptionFormProxy : UIFormProxy<ContratConsultationLeveeOptionFormProxy>
    {
        public ContratConsultationLeveeOptionFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Contrat.ContratConsultationLeveeOptionForm")
        {
        }
        
        public Lanlavik.Windows.DialogResult ShowModal(Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationLeveeOptionVisuel contratLeveeOption)
        {
            // The target is named only by a string, so the compiler cannot check that name or the
            // argument against the form.
            Object[] p = new object[] {contratLeveeOption};
            return (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModal", p);
        }
    }
}
