/*
 * Only binds UIFormProxy to the ConsultationTVARecapForm type in the CO.ComptaGenerale.UI module,
 * adding no methods.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	public class ConsultationTVARecapFormProxy : UIFormProxy<ConsultationTVARecapFormProxy>
	{
		public ConsultationTVARecapFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVARecapForm")
		{
		}
	}
}
