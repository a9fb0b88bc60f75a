/*
 * Lookup over CategorieRevenu entities keyed by an EntityKey built from their Id.
 * ChargerListeCategorieRevenu reads the list once from the Parametres Tiers provider through
 * LireListeCategoriesRevenu, which reports its status through an out BusinessResult, and keeps it
 * in _listeCategorieRevenu. LoadEntities and KeyToEntity both call the loader first and then work
 * from that field. Rows display the Libelle of CategorieRevenuView.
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
	/// Module camebox dynamique sur la catégorie de revenu
	/// </summary>
	public partial class CategorieRevenuAdvancedFilterLookupModule : UICustomLookupModule<CategorieRevenuAdvancedFilterLookupModule, global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu, CategorieRevenuView, EntityKey, Lanlavik.Windows.Lookups.LookupParamsEmpty>
	{
		// refCodePartialMethodHookAttribut#0 - Customize class
		#region Constantes
		#endregion

		#region Variables
		private IEnumerable<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu>? _listeCategorieRevenu = null;
		#endregion

		#region Champs
		#endregion

		#region Constructeur
		#endregion

		#region Propriétés

		private IEnumerable<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu>? ListeCategorieRevenu
		{
			get { return _listeCategorieRevenu; }
		}

		#endregion

		#region Méthodes Publiques ( Public Methods )
		#endregion

		#region Méthodes Privées ( Private Methods )

		private void ChargerListeCategorieRevenu()
		{
			if (_listeCategorieRevenu == null)
			{
                BusinessResult result;
                // The list comes back as the return value, while its status arrives separately
                // through the out parameter, which is then passed to CheckBusinessResult.
                _listeCategorieRevenu = InstanceFor(global::Lanlavik.CFGIP.General.Parametres.Tiers.ParametresTiersBusinessDataProvider.DefaultDescription).LireListeCategoriesRevenu(out result);
				if (CheckBusinessResult(result))
				{
					// OrderBy is deferred, so the field now holds a query over the loaded list.
					// Each enumeration, by LoadEntities' caller or by KeyToEntity, sorts it by Id
					// again.
					_listeCategorieRevenu = _listeCategorieRevenu.OrderBy(item=>item.Id);
				}
			}
		}
		#endregion

		#region Méthodes Protégées ( Protected Methods )
		#region UICustomLookupModule

		protected override global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu? KeyToEntity(EntityKey key)
		{
			
			// A null key returns null without touching the provider or the cache.
			if (key != null)
			{
				ChargerListeCategorieRevenu();
				
				if (ListeCategorieRevenu != null)
				{
					// Returns the first item the key matches, in Id order.
					foreach (var item in ListeCategorieRevenu)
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

		protected override IEnumerable<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu>? LoadEntities()
		{
			ChargerListeCategorieRevenu();

			return ListeCategorieRevenu;
		}

		protected override EntityKey EntityToKey(global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu entity)
		{
			// The key is built from Id alone, so entities sharing an Id produce equal keys.
			return CategorieRevenuRules.CreerEntityKeyCategorieRevenu(entity.Id);
		}

		protected override string? ViewToText(CategorieRevenuView view)
		{
			return view.Entity.Libelle;
		}

		#endregion
		#endregion
	}
}
