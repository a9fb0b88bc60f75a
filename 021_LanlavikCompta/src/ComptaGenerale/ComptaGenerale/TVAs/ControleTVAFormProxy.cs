/*
 * Binds UIFormProxy to the ControleTVAForm type in the CO.ComptaGenerale.UI module, with no
 * methods added.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	public class ControleTVAFormProxy : UIFormProxy<ControleTVAFormProxy>
	{
		public ControleTVAFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ControleTVAForm")
		{
		}
	}
}
