/*
 * Lookup over CategorieService entities keyed by an EntityKey built from their Id, with rows shown
 * through CategorieServiceView from the SaisieCategoriesServices namespace.
 * ChargerListeCategorieService reads the list once from the Parametres Tiers provider and caches
 * it, ordered by Id, in _listeCategorieService. LoadEntities and KeyToEntity call the loader
 * before using that field. The element type is declared nullable throughout the sequence, the
 * search and the key building.
 */
#pragma warning disable

#region Usings
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.CodeDom.Compiler;

using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.ComponentModel.Internal;

using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Rules.Parametres.Tiers;
#endregion

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
	/// <summary>
	/// Module camebox dynamique sur la catégorie de service
	/// </summary>
	public partial class CategorieServiceAdvancedFilterLookupModule : UICustomLookupModule<CategorieServiceAdvancedFilterLookupModule, global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService, global::Lanlavik.CFGIP.General.Parametres.Tiers.SaisieCategoriesServices.CategorieServiceView, EntityKey, Lanlavik.Windows.Lookups.LookupParamsEmpty>
	{
		// refCodePartialMethodHookAttribut#0 - Customize class
		#region Constantes
		#endregion

		#region Variables
		private IEnumerable<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService?>? _listeCategorieService = null;
		#endregion

		#region Champs
		#endregion

		#region Constructeur
		#endregion

		#region Propriétés

		/// <summary>
		/// Null until a load succeeds; afterwards it holds a deferred, Id-ordered sequence over the
		/// provider's list.
		/// </summary>
		private IEnumerable<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService?>? ListeCategorieService
		{
			get { return _listeCategorieService; }
		}

		#endregion

		#region Méthodes Publiques ( Public Methods )
		#endregion

		#region Méthodes Privées ( Private Methods )

		private void ChargerListeCategorieService()
		{
			// A rejected read leaves the field null, so the provider is asked again on the next
			// call.
			if (_listeCategorieService == null)
			{
                BusinessResult<IEnumerable<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService>>? result = null;
                result = InstanceFor(global::Lanlavik.CFGIP.General.Parametres.Tiers.ParametresTiersBusinessDataProvider.DefaultDescription).LireListeCategorieService();

				if (CheckBusinessResult(result))
				{
                    _listeCategorieService = result.Value;
					// OrderBy is deferred, so every enumeration re-sorts. The null-conditional key
					// sorts any null entry first, because the default comparer for Guid? places
					// null before every value.
					_listeCategorieService = _listeCategorieService.OrderBy(item => item?.Id);
				}
			}
		}
		#endregion

		#region Méthodes Protégées ( Protected Methods )
		#region UICustomLookupModule

		protected override global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService? KeyToEntity(EntityKey key)
		{
			
			if (key != null)
			{
				ChargerListeCategorieService();
				
				// Null here means the load was rejected, and the lookup reports no entity.
				if (ListeCategorieService != null)
				{
					// Returns the first entry the key matches, in Id order. A key that matches
					// nothing falls through to null.
					foreach (global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService? item in ListeCategorieService)
					{
						// Retrouve l'élément sélectionné
						if (key.Match(item))
						{
							return item;	// Trouvé on sort avec l'entity
						}
					}
				}
			}

			return null;
		}

		protected override IEnumerable<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService?>? LoadEntities()
		{
			ChargerListeCategorieService();

			return ListeCategorieService;
		}

		protected override EntityKey EntityToKey(global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService? entity)
		{
			return CategorieServiceRules.CreerEntityKeyCategorieService(entity.Id);
		}

		protected override string? ViewToText(global::Lanlavik.CFGIP.General.Parametres.Tiers.SaisieCategoriesServices.CategorieServiceView view)
		{
			// Shows Libelle, which the validation in CategorieServiceView reports as an error when
			// it is empty.
			return view.Entity.Libelle;
		}

		#endregion
		#endregion
	}
}
