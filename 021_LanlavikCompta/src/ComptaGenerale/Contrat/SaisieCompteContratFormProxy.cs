/*
 * Proxy for SaisieCompteContratForm with two argument-less calls forwarded by name.
 */
using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class SaisieCompteContratFormProxy : UIFormProxy<SaisieCompteContratFormProxy>
    {
        public SaisieCompteContratFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Contrat.SaisieCompteContratForm")
        {
        }

		public void ShowModeClassique()
		{
			Object[] p = new object[0];
			// An empty array is sent, and the value InvokeFunction returns is ignored.
			// ShowModeStandard below works the same way.
			InvokeFunction("ShowModeClassique", p);
		}

	    public void ShowModeStandard()
	    {
		    Object[] p = new object[0];
		    InvokeFunction("ShowModeStandard", p);
	    }
    }
}
