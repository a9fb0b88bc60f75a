/*
 * Opens a table-entry form by name and returns its dialog result plus an output string.
 */
using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Common.Fenetres
{
	public class SaisieTableauFormProxy : UIFormProxy<SaisieTableauFormProxy>
	{
		public SaisieTableauFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Common.Fenetres.SaisieTableauForm")
		{
		}

		public Lanlavik.Windows.DialogResult ShowModal(string chaineEntree, string nomRessourceColonne, char separation, out string chaineSortie)
		{
			chaineSortie = null;
			// The fourth slot starts as null and is read back after the call, so chaineSortie
			// stays null unless InvokeFunction writes into that slot.
			Object[] p = new object[4]{chaineEntree, nomRessourceColonne, separation, chaineSortie};
			Lanlavik.Windows.DialogResult result = (Lanlavik.Windows.DialogResult)InvokeFunction("ShowModal", p);
			chaineSortie = (string)p[3];
			return result;
		}

	}
}
