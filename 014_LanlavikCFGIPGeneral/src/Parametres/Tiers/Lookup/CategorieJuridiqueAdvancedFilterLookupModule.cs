/*
 * Lookup over CategorieJuridique entities keyed by an EntityKey built from the Insee code.
 * ChargerListeCategorieJuridique reads the full list once from the Parametres Tiers provider,
 * sorts it by short label and caches it in _listeCategorieJuridique. LoadEntities returns that
 * cached list and KeyToEntity searches it, so both call the loader first. After one successful
 * load the provider is not asked again for the life of the module. Rows display the long label
 * through CategorieJuridiqueView.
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
	/// Module camebox dynamique sur l'entité CategorieJuridique
	/// </summary>
	public partial class CategorieJuridiqueAdvancedFilterLookupModule : UICustomLookupModule<CategorieJuridiqueAdvancedFilterLookupModule, global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique, CategorieJuridiqueView, EntityKey, Lanlavik.Windows.Lookups.LookupParamsEmpty>
	{
		// refCodePartialMethodHookAttribut#0 - Customize class
		#region Constantes
		#endregion

		#region Variables

		// Liste des catégories juridiques
		private List<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique>? _listeCategorieJuridique = null;
		#endregion

		#region Champs
		#endregion

		#region Constructeur
		#endregion

		#region Propriétés

		/// <summary>
		/// Renvoie la liste des catégories juridiques
		/// </summary>
		private List<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique>? ListeCategorieJuridique
		{
			// Stays null until a load succeeds, so ChargerListeCategorieJuridique must run before
			// this is read.
			get { return _listeCategorieJuridique; }
		}

		#endregion

		#region Méthodes Publiques ( Public Methods )
		#endregion

		#region Méthodes Privées ( Private Methods )

		/// <summary>
		/// Charge la liste des catégories juridiques
		/// </summary>
		private void ChargerListeCategorieJuridique()
		{
			// The null test serves as the cache flag. A rejected read leaves the field null, so
			// the next call retries the provider.
			if (_listeCategorieJuridique == null)
			{
                var result = InstanceFor(global::Lanlavik.CFGIP.General.Parametres.Tiers.ParametresTiersBusinessDataProvider.DefaultDescription).LireListeCategorieJuridique();
				if (CheckBusinessResult(result))
				{
                    _listeCategorieJuridique = result.Value;
					//On trie la liste par libellé court
					_listeCategorieJuridique = _listeCategorieJuridique.OrderBy(item => item.LibelleCourt).ToList();
				}
			}
		}
		#endregion

		#region Méthodes Protégées ( Protected Methods )
		#region UICustomLookupModule

		protected override global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique? KeyToEntity(EntityKey key)
		{
			if (key != null)
			{
				ChargerListeCategorieJuridique();
				
				// Still null when the load was rejected, in which case the lookup reports no
				// entity rather than failing.
				if (ListeCategorieJuridique != null)
				{
					// Linear scan in short-label order. The first item the key matches wins, so
					// any later duplicates are never returned.
					foreach (var item in ListeCategorieJuridique)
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

		protected override IEnumerable<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique>? LoadEntities()
		{
			ChargerListeCategorieJuridique();
			
			//Retour de la liste
			return ListeCategorieJuridique;
		}

		protected override EntityKey EntityToKey(global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique entity)
		{
			// The key is made from CodeInsee alone, and KeyToEntity finds the entity by matching
			// such a key against the cached list.
			return CategorieJuridiqueRules.CreerEntityKeyCategorieJuridique(entity.CodeInsee);
		}

		protected override string? ViewToText(CategorieJuridiqueView view)
		{
			return view.Entity.Libelle;
		}

		#endregion
		#endregion
	}
}
