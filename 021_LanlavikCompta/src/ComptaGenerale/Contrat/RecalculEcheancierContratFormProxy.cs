/*
 * Proxy for RecalculEcheancierContratForm. ShowModal forwards one RecalculEcheancierContratParams
 * by name and casts the returned object to a DialogResult.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Contrat.Common.EntitiesVisuel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	public class RecalculEcheancierContratFormProxy : UIFormProxy<RecalculEcheancierContratFormProxy>
    {
	    public RecalculEcheancierContratFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Contrat.RecalculEcheancierContratForm")
        {
        }
	    public DialogResult ShowModal(RecalculEcheancierContratParams parametresEntree)
	    {
		    // Only the parameter object travels, and any change the form makes to it is visible to
		    // the caller through that same reference.
		    Object[] p = new object[] {parametresEntree};
		    return (DialogResult) InvokeFunction("ShowModal", p);
	    }

	}
}
