/*
 * Opens a rapprochement form by method name through the proxy base, passing the rapprochement to
 * edit and the other dates, and returns the dialog result plus a rapprochement read back from the
 * argument array.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
	/// <summary>
	/// SaisieRapprochementForm UI Proxy.
	/// </summary>
	public class SaisieRapprochementFormProxy : UIFormProxy<SaisieRapprochementFormProxy>
	{
		/// <summary>
		/// Creates a instance of SaisieRapprochementForm UI Proxy.
		/// </summary>
		public SaisieRapprochementFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.SaisieRapprochementForm")
		{
		}

		/// <summary>
		/// Invoke the OuvrirSaisieRapprochement of SaisieRapprochementForm.
		/// </summary>
		public DialogResult OuvrirSaisieRapprochement(Rapprochement rapprochementAModifier, List<DateTime> listeDateAutresRapprochements, out Rapprochement rapprochement)
		{
			rapprochement = null;
			object[] args = new object[3]{rapprochementAModifier, listeDateAutresRapprochements, rapprochement };
			DialogResult result = (DialogResult)this.InvokeFunction("OuvrirSaisieRapprochement", args);
			// The out value is read from slot 2 after the call, so it stays null unless the
			// invoked method fills that slot.
			rapprochement = (Rapprochement)args[2];
			return (DialogResult)result;
		}
	}
}
