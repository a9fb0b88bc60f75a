/*
 * Typed handle with no methods of its own, built on UIFormProxy.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    using Lanlavik.Windows;

    public class ParametrageStandardTVAUIFormProxy : Lanlavik.Windows.UIFormProxy<ParametrageStandardTVAUIFormProxy>
	{
		/// <summary>
		/// Despite the class name, this names SaisieParametrageStandardTVAForm, the same screen
		/// that SaisieParametrageStandardTVAFormProxy targets.
		/// </summary>
		public ParametrageStandardTVAUIFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVAForm")
		{
		}
	}
}
