/*
 * Only binds UIFormProxy to the ConsultationTVANonRegleeForm type in the CO.ComptaGenerale.UI
 * module, adding no methods.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	public class ConsultationTVANonRegleeFormProxy : UIFormProxy<ConsultationTVANonRegleeFormProxy>
	{
		public ConsultationTVANonRegleeFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonRegleeForm")
		{
		}
	}
}
