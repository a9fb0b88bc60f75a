using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPC
{
	/// <summary>
	/// ImportPCForm UI Proxy.
	/// </summary>
	public class ImportPCFormProxy : UIFormProxy<ImportPCFormProxy>
	{
		/// <summary>
		/// Creates a instance of ImportPCForm UI Proxy.
		/// </summary>
		public ImportPCFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPC.ImportPCForm")
		{
		}
	}
}
