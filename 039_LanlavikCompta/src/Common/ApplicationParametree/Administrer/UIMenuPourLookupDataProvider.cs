/*
 * Serves menus as lightweight lookup entries (id, menu type, title) built from the menu
 * administration service's parameters and kept in a context-scoped cache. The list method fills
 * the cache once and then answers from it. The single-menu method reads the cache and falls back
 * to the list method on a miss. The static clear empties the cache so that the next list call
 * queries the service again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Fournit les structures, entités et méthodes de chargement des paramétrages de menus.
	/// </summary>
	public class UIMenuPourLookupDataProvider : BusinessDataProviderBase
	{
		#region Description

		public static readonly new BusinessDataProviderDescription<UIMenuPourLookupDataProvider> DataProviderDescription = new BusinessDataProviderDescription<UIMenuPourLookupDataProvider>(ObjectScope.Context);

		private static CacheDescription<Guid, UIMenuPourLookup> UIMenuPourLookupCacheDescription = new CacheDescription<Guid, UIMenuPourLookup>(ObjectScope.Context);

		#endregion

		#region Propriétés

		public Cache<Guid, UIMenuPourLookup> UIMenuPourLookupCache { get { return InstanceFor(UIMenuPourLookupCacheDescription); } }

		#endregion

		#region Méthodes

		public static void ClearCache()
		{
			CacheHelper.ClearAllCache(UIMenuPourLookupCacheDescription);
		}

		/// <summary>
		/// Récupère la liste des paramétrages des menus.
		/// </summary>
		public BusinessResult<List<UIMenuPourLookup>> ObtenirListeMenu()
		{
			BusinessResult<List<UIMenuPourLookup>> br = new BusinessResult<List<UIMenuPourLookup>>();

			// Only an empty cache triggers the service call; once marked Loaded, later calls skip
			// it. On failure the state stays Empty, so the next call retries.
			if (UIMenuPourLookupCache.State == CacheState.Empty)
			{
				BusinessResult<List<ParamMenu>> resultat = ServiceProviderHelper<IMenuAdministrationService>.Instance.ObtenirListeParamMenu();
				br.Merge(resultat);

				if (br.IsSuccess)
				{
					UIMenuPourLookupCache.Add(resultat.Value.Select<ParamMenu, UIMenuPourLookup>(ObtenirUIMenuPourParamMenu));
					UIMenuPourLookupCache.State = CacheState.Loaded;
				}
			}
			// On a failed load, Value stays unset and br carries the service's violations.
			if (br.IsSuccess)
			{
				br.Value = UIMenuPourLookupCache.Values.ToList();
			}
			return br;
		}

		private UIMenuPourLookup ObtenirUIMenuPourParamMenu(ParamMenu menu)
		{
			return new UIMenuPourLookup() { Id = menu.MenuId, TypeMenu = menu.TypeMenu, Titre = menu.Titre };
		}

		/// <summary>
		/// Récupère le paramétrage du menu dont l'identifiant est passé en paramètre.
		/// </summary>
		public BusinessResult<UIMenuPourLookup> ObtenirMenu(Guid menuId)
		{
			BusinessResult<UIMenuPourLookup> br = new BusinessResult<UIMenuPourLookup>();
			UIMenuPourLookup menuTrouvee;
			if (!UIMenuPourLookupCache.TryGetByTechnicalKey(menuId, out menuTrouvee))
			{
				br.Merge(ObtenirListeMenu());
				// This second lookup can still miss: if the cache was already Loaded without this
				// id, nothing is refetched, and Value ends up null while br succeeds.
				UIMenuPourLookupCache.TryGetByTechnicalKey(menuId, out menuTrouvee);
			}
			if (br.IsSuccess)
			{
				br.Value = menuTrouvee;
			}
			return br;
		}

		#endregion
	}
}
