/*
 * Proxy for DetailContratCourantV2Form. ShowModal forwards a contract line and a date range by
 * name and returns the form's DialogResult.
 */
using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class DetailContratCourantV2FormProxy : UIFormProxy<DetailContratCourantV2FormProxy>
    {
        public DetailContratCourantV2FormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Contrat.DetailContratCourantV2Form")
        {
        }
        
        public Lanlavik.Windows.DialogResult ShowModal(Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel ligneContrat, System.DateTime dateDebut, System.DateTime dateFin)
        {
            // The array order is contract, start date, end date. Both DateTime values are boxed,
            // so the form receives copies.
            Object[] p = new object[] {ligneContrat, dateDebut, dateFin};
            return (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModal", p);
        }
    }
}
