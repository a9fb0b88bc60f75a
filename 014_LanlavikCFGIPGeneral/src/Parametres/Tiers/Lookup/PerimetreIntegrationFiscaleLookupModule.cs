/*
 * Offers tax-integration perimeter values to a lookup, restricted to the list carried by its
 * parameter entity when that list is set.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
	public class PerimetreIntegrationFiscaleLookupModule : EnumLookupModule<PerimetreIntegrationFiscaleLookupModule, PerimetreIntegrationFiscale, PerimetreIntegrationFiscaleLookupParams>
	{
		protected override IEnumerable<PerimetreIntegrationFiscale> LoadValues()
		{
			// A non-null list is returned as it is, even when empty; only a null list falls back
			// to the base values.
			if (Params.Entity.Perimetres != null)
				return Params.Entity.Perimetres;

			return base.LoadValues();
		}
	}
}
