using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
	/// <summary>
	/// SaisieIntervallesComptesForm UI Proxy.
	/// </summary>
	public class SaisieIntervallesComptesFormProxy : UIFormProxy<SaisieIntervallesComptesFormProxy>
	{
		/// <summary>
		/// Creates a instance of SaisieIntervallesComptesForm UI Proxy.
		/// </summary>
		public SaisieIntervallesComptesFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieIntervallesComptesForm")
		{
		}

		/// <summary>
		/// Invoke the ShowModal of SaisieIntervallesComptesForm.
		/// </summary>
		public String ShowModal(String paramFournitParApellant, Boolean lectureSeule)
		{
			// Argument order must match the form's ShowModal signature, since the call is resolved
			// by name with positional values.
			object[] args = new object[2]{paramFournitParApellant, lectureSeule};
			return (String)this.InvokeFunction("ShowModal", args);
		}
	}
}
