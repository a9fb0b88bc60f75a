/*
 * A lookup over the PeriodiciteTVA enum values with empty params, where LoadValues only passes
 * through to the base.
 */
using System.Collections.Generic;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.CFGIP.General.Parametres.Tiers;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
	/// <summary>
	/// Lookup Périodicité TVA
	/// </summary>
	public class PeriodiciteTVALookupModule : EnumLookupModule<PeriodiciteTVALookupModule, PeriodiciteTVA, LookupParamsEmpty>
	{
		protected override IEnumerable<PeriodiciteTVA> LoadValues()
		{
			return base.LoadValues();
		}
	}
}
