/*
 * Only binds UIFormProxy to the ConsultationTVAEncaisForm type in the CO.ComptaGenerale.UI module,
 * adding no methods.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	public class ConsultationTVAEncaisFormProxy : UIFormProxy<ConsultationTVAEncaisFormProxy>
	{
		public ConsultationTVAEncaisFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEncaisForm")
		{
		}
	}
}
