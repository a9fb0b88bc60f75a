using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
	/// <summary>
	/// testForm UI Proxy.
	/// </summary>
	public class testFormProxy : UIFormProxy<testFormProxy>
	{
		/// <summary>
		/// Creates a instance of testForm UI Proxy.
		/// </summary>
		public testFormProxy()
			:base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.testForm")
		{
		}
	}
}
