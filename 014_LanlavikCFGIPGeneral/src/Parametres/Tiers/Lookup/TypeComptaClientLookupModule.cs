/*
 * Exposes the TypeComptaClient enum values as a lookup, relying entirely on the generic enum
 * lookup base.
 */
using Lanlavik.CFGIP.Common.Lookup;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
	public class TypeComptaClientLookupModule : UIEnumLookupModuleBase<TypeComptaClient>
	{

	}
}
