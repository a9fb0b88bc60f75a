using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	/// <summary>
	/// SaisieRecodificationCompteForm UI Proxy.
	/// </summary>
	public class SaisieRecodificationCompteFormProxy : UIFormProxy<SaisieRecodificationCompteFormProxy>
	{
		/// <summary>
		/// Creates a instance of SaisieRecodificationCompteForm UI Proxy.
		/// </summary>
		public SaisieRecodificationCompteFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieRecodificationCompteForm")
		{
		}

		/// <summary>
		/// Invoke the ShowModal of SaisieRecodificationCompteForm.
		/// </summary>
		public String ShowModal(String noCompteOrigine)
		{
			// The single element is passed positionally to the form's ShowModal; the returned
			// string comes straight from that call.
			object[] args = new object[1]{noCompteOrigine};
			return (String)this.InvokeFunction("ShowModal", args);
		}
	}
}
