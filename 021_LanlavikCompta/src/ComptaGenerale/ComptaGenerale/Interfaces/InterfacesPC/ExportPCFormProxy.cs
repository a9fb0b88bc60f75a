using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
	/// <summary>
	/// ExportPCForm UI Proxy.
	/// </summary>
	public class ExportPCFormProxy : UIFormProxy<ExportPCFormProxy>
	{
		/// <summary>
		/// Creates a instance of ExportPCForm UI Proxy.
		/// </summary>
		public ExportPCFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ExportPCForm")
		{
		}
	}
}
