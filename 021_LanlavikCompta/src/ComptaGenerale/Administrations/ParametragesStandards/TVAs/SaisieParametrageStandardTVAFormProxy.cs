/*
 * Typed handle on SaisieParametrageStandardTVAForm with no methods beyond those of UIFormProxy.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    using Lanlavik.Windows;

    public class SaisieParametrageStandardTVAFormProxy : Lanlavik.Windows.UIFormProxy<SaisieParametrageStandardTVAFormProxy>
	{
		/// <summary>
		/// The second argument is the screen's full type name; every proxy here passes the same
		/// first argument.
		/// </summary>
		public SaisieParametrageStandardTVAFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVAForm")
		{
		}
	}
}
