/*
 * Only binds UIFormProxy to the ConsultationTVAEcartsForm type in the CO.ComptaGenerale.UI module,
 * adding no methods.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	public class ConsultationTVAEcartsFormProxy : UIFormProxy<ConsultationTVAEcartsFormProxy>
	{
		public ConsultationTVAEcartsFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEcartsForm")
		{
		}
	}
}
