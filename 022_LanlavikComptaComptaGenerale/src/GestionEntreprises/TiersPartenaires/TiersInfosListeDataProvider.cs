/*
 * Serves lists of tiers filtered by code, name, postal code, commune, role and visibility. Raw
 * lists come from a streaming service and are stored in an application-scoped query cache, keyed
 * by the query's filter fields. Filtering is then redone in memory on each read. A filter with an
 * account (Compte) always goes to the service and is never cached. Lookups by id or by code read
 * the cache and load a list only on a miss.
 */
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.ComponentModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
	public class TiersInfosListeDataProvider : BusinessDataProviderBase
	{
		#region Cache
	
		/// <summary>
		/// Resolved through the static description, so every instance in the application shares one
		/// cache.
		/// </summary>
		public Lanlavik.Data.QueryCache<Guid, TiersInfosListe, TiersInfosListeQueryCache> TiersInfosListeCache => InstanceFor<Lanlavik.Data.QueryCache<Guid, TiersInfosListe, TiersInfosListeQueryCache>>(_tiersInfosListeCacheDescription);
		public void InvaliderCache()
		{
			TiersInfosListeCache.Clear();
		}
		#endregion
		#region Methodes
		public static new BusinessDataProviderDescription<TiersInfosListeDataProvider> Description { get { return _description; } }
		
		public TiersInfosListeDataProvider()
		{
			// The handler is attached to the static cache description, so the cache uses it to
			// decide whether a new query matches a stored one.
			_tiersInfosListeCacheDescription.AreEqualsEvent += TiersInfosListeCacheDescription_AreEqualsEvent;
		}
		/// <summary>
		/// Two queries match only when all six fields are equal. string.Equals is ordinal and
		/// treats two nulls as equal. AfficherTiersMasques takes no part in the match.
		/// </summary>
		private bool TiersInfosListeCacheDescription_AreEqualsEvent(TiersInfosListeQueryCache publicQuery, TiersInfosListeQueryCache cachedQuery)
		{
			return (string.Equals(publicQuery.Code, cachedQuery.Code)
				&& string.Equals(publicQuery.CodePostal, cachedQuery.CodePostal)
				&& string.Equals(publicQuery.Commune, cachedQuery.Commune)
				&& string.Equals(publicQuery.Nom, cachedQuery.Nom)
				&& publicQuery.RoleTiers == cachedQuery.RoleTiers
				&& string.Equals(publicQuery.Telephone, cachedQuery.Telephone));
		}

		/// <summary>
		/// Recupere toutes les informations de la liste de tiers
		/// </summary>
		public BusinessResult<IEnumerable<TiersInfosListe>> ObtenirListeTiersInfosListe(FiltreTiersListe filtres)
		{
			// Loads the raw set (from the cache or the service), then narrows it with the same
			// filter. A failed or empty load is returned without conversion.
			BusinessResult<IEnumerable<TiersInfosListe>> result = ChargerListeTiersInfosListe(filtres);
			if (result.IsSuccess && !result.Value.IsNullOrEmpty())
			{
				result.Value = ConvertToPublicResult(filtres, result.Value);
			}
			return result;
		}

		public BusinessResult<TiersInfosListe> ObtenirPremierTiers(FiltreTiersListe filtre)
		{
			BusinessResult<TiersInfosListe> result = new BusinessResult<TiersInfosListe>();
			BusinessResult<IEnumerable<TiersInfosListe>> resultObtenirListTiersInfos = ObtenirListeTiersInfosListe(filtre);
			result.Merge(resultObtenirListTiersInfos);
			if (result.IsSuccess && !resultObtenirListTiersInfos.Value.IsEmpty())
			{
				// Sorts by code, then role, so the first tiers is deterministic. For codes "B1"
				// and "A2", "A2" is returned. An empty list leaves Value unset.
				List<TiersInfosListe> liste = resultObtenirListTiersInfos.Value.OrderBy(t => t.CodeTiers).ThenBy(t => t.RoleTiers).ToList();
				result.Value = liste.First();
			}
			return result;
		}

		public BusinessResult<TiersInfosListe> ObtenirTiersInfosListe(Guid tiersId, FiltreTiersListe filtres)
        {
            BusinessResult<TiersInfosListe> result = new BusinessResult<TiersInfosListe>();
            // On a cache miss, a list is loaded with the given filter only to fill the cache. A
            // filter with Compte does not fill it, so the lookup then only finds tiers that were
            // cached earlier.
            if (!TiersInfosListeCache.ContainsEntity(tiersId))
            {
                result.Merge(ObtenirListeTiersInfosListe(filtres));
            }
			if (result.IsSuccess)
            {
                result.Value = TiersInfosListeCache.GetEntity(tiersId);
            }
            return result;
        }

		public BusinessResult<TiersInfosListe> ObtenirTiersInfosListeParCode(string code, FiltreTiersListe filtres)
		{
			BusinessResult<TiersInfosListe> result = new BusinessResult<TiersInfosListe>();
			// Loads only when the cache holds nothing at all. Otherwise it searches whatever is
			// already cached. The code match is exact and case-sensitive, unlike the substring
			// filter.
			if (TiersInfosListeCache.GetEntities().IsNullOrEmpty())
			{
				result.Merge(ObtenirListeTiersInfosListe(filtres));
			}
			if (result.IsSuccess)
			{
				result.Value = TiersInfosListeCache.GetEntities().FirstOrDefault(t => string.Equals(t.CodeTiers, code));
			}
			return result;
		}
		#endregion

		#region Methodes privees

		/// <summary>
		/// Each filter is a deferred Where, so nothing runs until the caller enumerates. Code,
		/// Commune and Nom match case-insensitive substrings: Code "ab" matches "FAB01". A tiers
		/// whose field is null or empty is dropped once that filter is set. Telephone is not
		/// filtered here.
		/// </summary>
		private static IEnumerable<TiersInfosListe> ConvertToPublicResult(FiltreTiersListe filtres, IEnumerable<TiersInfosListe> cachedResult)
		{
			if (!cachedResult.IsNullOrEmpty())
			{
				// Tiers masqués
				if (!filtres.RecupererTiersMasques)
				{
					cachedResult = cachedResult.Where(t => t.EstVisibleDansListes);
				}
				// RoleTiers
				if (filtres.RoleTiers != EnumRoleTiers.Tous)
				{
					cachedResult = cachedResult.Where(t => t.RoleTiers == filtres.RoleTiers);
				}
				// Code
				if (!filtres.Code.IsNullOrEmpty())
				{
					cachedResult = cachedResult.Where(t => !StringHelper.IsNullOrEmpty(t.CodeTiers) && t.CodeTiers.IndexOf(filtres.Code, StringComparison.OrdinalIgnoreCase) >= 0);
				}
				// CodePostal
				if (!filtres.CodePostal.IsNullOrEmpty())
				{
					// Unlike the other text filters, postal code uses a case-sensitive ordinal
					// Contains.
					cachedResult = cachedResult.Where(t => !StringHelper.IsNullOrEmpty(t.CodePostal) && t.CodePostal.Contains(filtres.CodePostal));
				}

				// Commune
				if (!filtres.Commune.IsNullOrEmpty())
				{
					cachedResult = cachedResult.Where(t => !StringHelper.IsNullOrEmpty(t.Commune) && t.Commune.IndexOf(filtres.Commune, StringComparison.OrdinalIgnoreCase) >= 0);
				}
				// Nom/Prenom
				if (!filtres.Nom.IsNullOrEmpty())
				{
					cachedResult = cachedResult.Where(t => !StringHelper.IsNullOrEmpty(t.NomDenomination) && t.NomDenomination.IndexOf(filtres.Nom, StringComparison.OrdinalIgnoreCase) >= 0);
				}
			}
			return cachedResult;
		}
		private BusinessResult<IEnumerable<TiersInfosListe>> ChargerListeTiersInfosListe(FiltreTiersListe filtres)
		{
			BusinessResult<IEnumerable<TiersInfosListe>> result = new BusinessResult<IEnumerable<TiersInfosListe>>();

			// RecupererTiersMasques on ne le met pas dans le TiersInfosListeQueryCache car on en a besoin plus bas
			// Mais il faut le prendre en compte sinon la recherche renverrait des mauvaises infos entre affiche tiers masqué ou pas
			TiersInfosListeQueryCache queryCache = new TiersInfosListeQueryCache
			{
				Code = filtres.Code,
				CodePostal = filtres.CodePostal,
				Commune = filtres.Commune,
				Nom = filtres.Nom,
				RoleTiers = filtres.RoleTiers,
				Telephone = filtres.Telephone,
			};
			// Compte is not part of the query key, so these results are fetched fresh every time
			// and never stored.
			if (!filtres.Compte.IsNullOrEmpty())
			{
				BusinessResult<List<TiersInfosListe>> listTiersInfosBusRes = InternalChargerListeTiersInfosListe(filtres);
				result.Merge(listTiersInfosBusRes);
				if (result.IsSuccess && listTiersInfosBusRes != null)
				{
					result.Value = listTiersInfosBusRes.Value;
				}
				return result;
			}

			result.Value = TiersInfosListeCache.GetEntitiesByQuery(queryCache);
			
			// An empty cached set counts as a miss, so a query with zero matches calls the service
			// again on every call.
			if (result.Value == null || !result.Value.HasElement())
			{
				BusinessResult<List<TiersInfosListe>> listTiersInfosBusRes = InternalChargerListeTiersInfosListe(filtres);
				result.Merge(listTiersInfosBusRes);
				if (result.IsSuccess && listTiersInfosBusRes != null)
				{
					// Stores the loaded list under this query so that a later equal query is
					// served from memory.
					TiersInfosListeCache.AddRangeEntitiesByQuery(queryCache, listTiersInfosBusRes.Value);
					result.Value = listTiersInfosBusRes.Value;
				}
			}
			return result;
		}
		private static BusinessResult<List<TiersInfosListe>> InternalChargerListeTiersInfosListe(FiltreTiersListe filtres)
		{
			BusinessResult<List<TiersInfosListe>> result = new BusinessResult<List<TiersInfosListe>>();

			TiersInfosListeStreamParameters Param = new TiersInfosListeStreamParameters
			{
				Filtres = filtres,
				InStream = new MemoryStream()
			};
			// The request carries the filter and an empty input stream. The using block disposes
			// the response once the list has been read.
			using (StreamResponse response = ServiceProviderHelper<ITiersStreamingService>.Instance.ChargerListeTiersInfosListe(Param))
			{
				result.Merge(response.Br);

				if (result.IsSuccess)
				{
					// The body is read only when the service result succeeded. The whole response
					// stream is deserialized as a TiersInfosListeResponse.
					TiersInfosListeResponse tiersInfosList = (TiersInfosListeResponse)new DataContractSerializer(typeof(TiersInfosListeResponse)).ReadObject(response.Stream);

					result.Value = tiersInfosList.ListeTiersInfosListe;
				}
			}
			return result;
		}

		/// <summary>
		/// Static with application scope, so there is one provider description for the whole
		/// application.
		/// </summary>
		private static BusinessDataProviderDescription<TiersInfosListeDataProvider> _description = new BusinessDataProviderDescription<TiersInfosListeDataProvider>(ObjectScope.Application);
		private static QueryCacheDescription<Guid, TiersInfosListe, TiersInfosListeQueryCache> _tiersInfosListeCacheDescription = new QueryCacheDescription<Guid, TiersInfosListe, TiersInfosListeQueryCache>(ObjectScope.Application);
        #endregion
    }
}
