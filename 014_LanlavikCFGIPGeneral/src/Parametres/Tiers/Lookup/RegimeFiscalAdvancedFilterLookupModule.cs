/*
 * Looks up tax regimes keyed by EntityKey and shows each by its label. The full list is read once
 * from the tiers parameter provider and cached in a field, and both loading and key resolution use
 * that cache.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System.Windows;
using System.Windows.Markup;
using Lanlavik.Exceptions;
using Lanlavik.Security;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.CFGIP.General.Rules.Parametres.Tiers;
using Lanlavik.Data.Query;


namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    public class RegimeFiscalAdvancedFilterLookupModule : UICustomLookupModule<RegimeFiscalAdvancedFilterLookupModule, RegimeFiscal, RegimeFiscalView, EntityKey, LookupParamsEmpty>
    {
	
    #region Méthodes de conversion
		protected override EntityKey EntityToKey(RegimeFiscal entity)
		{
			return RegimeFiscalRules.CreerEntityKeyRegimeFiscal(entity.Id);
		}

		/// <summary>
		/// Resolves a key by a linear scan of the cached list and returns the first regime the key
		/// matches, or null for a null key or no match.
		/// </summary>
		protected override RegimeFiscal KeyToEntity(EntityKey key)
		{
			if (key != null)
			{
				ChargerListeRegimeFiscal();
				if (ListeRegimeFiscal != null)
				{
					foreach (RegimeFiscal rf in ListeRegimeFiscal)
					{
						if (key.Match(rf))
						{
							return rf;
						}
					}
				}
			}
			return null;
		}

		private IEnumerable<RegimeFiscal> _listeRegimeFiscal;
		private IEnumerable<RegimeFiscal> ListeRegimeFiscal
		{
			get { return _listeRegimeFiscal; }
		}

		private void ChargerListeRegimeFiscal()
		{
			// The list loads only on the first call, so later calls reuse it for the life of the
			// module.
			if (_listeRegimeFiscal == null)
			{
				BusinessResult result;
				_listeRegimeFiscal = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireListeRegimeFiscal(out result);
				// The list is sorted by label only when the result passes CheckBusinessResult;
				// otherwise it stays in the order the provider returned.
				if (CheckBusinessResult(result))
				{
					_listeRegimeFiscal = _listeRegimeFiscal.OrderBy(item => item.Libelle);
				}
			}
		}
		#endregion

		#region Méthodes de chargement

		protected override IEnumerable<RegimeFiscal> LoadEntities()
		{
			ChargerListeRegimeFiscal();

			return ListeRegimeFiscal;
		}

		#endregion

		#region Méthodes de présentation

		protected override string ViewToText(RegimeFiscalView view)
		{
			return view.Entity.Libelle;
		}
		#endregion
	}
}
