using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
	/// <summary>
	/// SaisieDatePointageForm UI Proxy.
	/// </summary>
	public class SaisieDatePointageFormProxy : UIFormProxy<SaisieDatePointageFormProxy>
	{
		/// <summary>
		/// Creates a instance of SaisieDatePointageForm UI Proxy.
		/// </summary>
		public SaisieDatePointageFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.SaisieDatePointageForm")
		{
		}

		/// <summary>
		/// Invoke the OuvrirSaisieDatePointage of SaisieDatePointageForm.
		/// </summary>
		public DialogResult OuvrirSaisieDatePointage(out Nullable<DateTime> datePointage, bool estPointageTVA)
		{
			// The out parameter must be assigned before use, and its default (null) seeds slot 0
			// so the args array has the shape the form method expects.
			datePointage = default(Nullable<DateTime>);
			object[] args = new object[2]{datePointage, estPointageTVA };
			DialogResult result = (DialogResult)this.InvokeFunction("OuvrirSaisieDatePointage", args);
			// Reads the date back from slot 0 because the invoked form writes its out value into
			// the args array; null when none was entered.
			datePointage = (Nullable<DateTime>)args[0];
			return (DialogResult)result;
		}
	}
}
