using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
	/// Classe supportant le chargement, la modification et la suppression des ScenarioActualisation.
	/// </summary>
    public class ScenarioActualisationDataProvider : BusinessDataProviderBase
    {
		/// <summary>
		/// Description du provider.
		/// </summary>
		public static BusinessDataProviderDescription<ScenarioActualisationDataProvider> Description
		{
			get { return _description; }
		}

		#region "Déclaration des caches"
		// Déclaration des descriptions de cache
		private static BusinessDataProviderDescription<ScenarioActualisationDataProvider> _description = new BusinessDataProviderDescription<ScenarioActualisationDataProvider>(Lanlavik.ComponentModel.ObjectScope.Application);
        /// Cache des instances chargées
        private static CacheDescription<EntityKey, ScenarioActualisation> _scenarioActualisationCacheDescription = new CacheDescription<EntityKey, ScenarioActualisation>(Lanlavik.ComponentModel.ObjectScope.Application);
        /// <summary>
		/// 	Cache des instances chargées
		/// </summary>
		private Cache<EntityKey, ScenarioActualisation> ScenarioActualisationCache { get { return InstanceFor<Cache<EntityKey, ScenarioActualisation>>(_scenarioActualisationCacheDescription); } }

        /// Cache de la liste chargée des ScenarioActualisation Jouables
        private static CacheDescription<EntityKey, ScenarioActualisation> _scenarioActualisationJouableCacheDescription = new CacheDescription<EntityKey, ScenarioActualisation>(Lanlavik.ComponentModel.ObjectScope.Application);
        /// <summary>
		/// 	Cache de la liste chargée des ScenarioActualisation Jouables
		/// </summary>
		private Cache<EntityKey, ScenarioActualisation> ScenarioActualisationJouableCache { get { return InstanceFor<Cache<EntityKey, ScenarioActualisation>>(_scenarioActualisationJouableCacheDescription); } }

		/// <summary>
		/// Invalidation des caches
		/// </summary>
		public void InvaliderCaches()
		{
			ScenarioActualisationCache.State = CacheState.Empty;
			ScenarioActualisationJouableCache.State = CacheState.Empty;
		}

		#endregion

		#region "Liste des ScenarioActualisation Jouables"
		/// <summary>
		/// 	Chargement de la liste des ScenarioActualisation.
		/// </summary>
		/// <returns>
		/// 	La liste des ScenarioActualisation.
		/// </returns>
		public BusinessResult<List<ScenarioActualisation>> ChargerListeScenarioActualisationJouable(Guid dossierId, Guid perimetreId)
		{
			BusinessResult<List<ScenarioActualisation>> result = new BusinessResult<List<ScenarioActualisation>>();
			// Once loaded, the cache is served whatever dossierId and perimetreId are passed; only
			// InvaliderCaches forces a new service call for other values.
			if (ScenarioActualisationJouableCache.State == CacheState.Loaded) result.Value = ScenarioActualisationJouableCache.Values.OrderBy((s) => s.Code).ToList();
			else
			{
				// The service result replaces the empty result, so its errors and its list order
				// are what the caller gets on a cache miss.
				result = ServiceProviderHelper<IScenarioActualisationService>.Instance.ChargerListeScenarioActualisationJouable(dossierId, perimetreId);
				if (result.IsSuccess)
				{
					// The cache is filled and marked Loaded only on success; a failed call leaves
					// it NotLoaded so the next call asks the service again.
					ScenarioActualisationJouableCache.Add(result.Value);
					ScenarioActualisationJouableCache.State = CacheState.Loaded;
				}
			}
			return result;
		}
		#endregion

		#region "Scenario d'actualisation"
		/// <summary>
		/// 	Chargement d'une instance du type ScenarioActualisation.
		/// </summary>
		/// <param name="key">
		/// 	Clé de l'instance à charger.
		/// </param>
		/// <returns>
		/// 	Le ScenarioActualisation correspondant à la clé demandée.
		/// </returns>
		public BusinessResult<ScenarioActualisation> ChargerScenarioActualisationJouable(EntityKey key, Guid dossierId, Guid perimetreId)
		{
			BusinessResult<ScenarioActualisation> result = new BusinessResult<ScenarioActualisation>();
			// Only NotLoaded triggers a load, so a failed load still lets the lookup below run
			// against an empty cache and leaves Value unset.
			if (ScenarioActualisationJouableCache.State == CacheState.Empty) result.Merge(ChargerListeScenarioActualisationJouable(dossierId, perimetreId));
			// A key absent from the playable list is not an error: the result stays successful
			// with a null Value.
			if (ScenarioActualisationJouableCache.TryGetByTechnicalKey(key, out ScenarioActualisation scenarioActualisation)) result.Value = scenarioActualisation;
			return result;
		}

		#endregion

		#region "Liste d'ScenarioActualisation"
		/// <summary>
		/// 	Chargement de la liste des ScenarioActualisation.
		/// </summary>
		/// <returns>
		/// 	La liste des ScenarioActualisation.
		/// </returns>
		public BusinessResult<List<ScenarioActualisation>> ChargerListeScenarioActualisation(int domaineEtalonId, Guid dossierEtalonId, Guid perimetreId)
		{
			BusinessResult<List<ScenarioActualisation>> result = new BusinessResult<List<ScenarioActualisation>>();
			// Like the playable list, a Loaded cache ignores the étalon domain, dossier and
			// périmètre arguments.
			if (ScenarioActualisationCache.State == CacheState.Loaded)
				result.Value = ScenarioActualisationCache.Values.OrderBy((s) => s.Code).ToList();
			else
			{
				result = ServiceProviderHelper<IScenarioActualisationService>.Instance.ChargerListeScenarioActualisation(domaineEtalonId, dossierEtalonId, perimetreId);
				if (result.IsSuccess)
				{
					ScenarioActualisationCache.Add(result.Value);
					ScenarioActualisationCache.State = CacheState.Loaded;
				}
			}
			return result;
		}
		#endregion

		#region "ScenarioActualisation"

		/// <summary>
		/// 	Chargement d'une instance du type ScenarioActualisation.
		/// </summary>
		/// <param name="key">
		/// 	Clé de l'instance à charger.
		/// </param>
		/// <returns>
		/// 	Le ScenarioActualisation correspondant à la clé demandée.
		/// </returns>
		public BusinessResult<ScenarioActualisation> ChargerScenarioActualisation(EntityKey key)
		{
			BusinessResult<ScenarioActualisation> result = new BusinessResult<ScenarioActualisation>();
			// The key must carry DomaineEtalonId as int and DossierEtalonId and PerimetreId as
			// Guid, or the unboxing casts throw InvalidCastException.
			if (ScenarioActualisationCache.State == CacheState.Empty) result.Merge(ChargerListeScenarioActualisation((int)key["DomaineEtalonId"], (Guid)key["DossierEtalonId"], (Guid)key["PerimetreId"]));
			if (ScenarioActualisationCache.TryGetByTechnicalKey(key, out ScenarioActualisation scenarioActualisation)) result.Value = scenarioActualisation;
			return result;
		}

		/// <summary>
		/// 	Charger la clé du premier ScenarioActualisation de la liste.
		/// </summary>
		/// <param name="domaineEtalonId">Domaine de l'étalon.</param>
		/// <param name="dossierEtalonId">Dossier étalon.</param>
		/// <param name="perimetreId">Périmètre étalon</param>
		/// <returns>
		/// 	La clé du premier ScenarioActualisation.
		/// </returns>
		public BusinessResult<EntityKey> ChargerClePremierScenarioActualisation(int domaineEtalonId, Guid dossierEtalonId, Guid perimetreId)
		{
			BusinessResult<EntityKey> result = new BusinessResult<EntityKey>();
			// Navigation works on the cache contents; any load error is merged so the caller sees
			// it alongside a possibly null key.
			if (ScenarioActualisationCache.State == CacheState.Empty)
			{
				BusinessResult<List<ScenarioActualisation>> br = ChargerListeScenarioActualisation(domaineEtalonId, dossierEtalonId, perimetreId);
				result.Merge(br);
			}

			// Ordering by Code makes first, last, previous and next consistent with the order of
			// the displayed list.
			ScenarioActualisation scenarioActualisation = ScenarioActualisationCache.Values.OrderBy((s) => s.Code).FirstOrDefault();
			if (scenarioActualisation != null)
				result.Value = EntityKey.Create(scenarioActualisation);

			return result;
		}

		/// <summary>
		/// 	Charger la clé du dernier ScenarioActualisation de la liste.
		/// </summary>
		/// <param name="domaineEtalonId">Domaine de l'étalon.</param>
		/// <param name="dossierEtalonId">Dossier étalon.</param>
		/// <param name="perimetreId">Périmètre étalon</param>
		/// <returns>
		/// 	La clé du dernier ScenarioActualisation.
		/// </returns>
		public BusinessResult<EntityKey> ChargerCleDernierScenarioActualisation(int domaineEtalonId, Guid dossierEtalonId, Guid perimetreId)
		{
			BusinessResult<EntityKey> result = new BusinessResult<EntityKey>();
			if (ScenarioActualisationCache.State == CacheState.Empty)
			{
				BusinessResult<List<ScenarioActualisation>> br = ChargerListeScenarioActualisation(domaineEtalonId, dossierEtalonId, perimetreId);
				result.Merge(br);
			}

			// An empty cache gives a null Value with no error added.
			ScenarioActualisation scenarioActualisation = ScenarioActualisationCache.Values.OrderBy((s) => s.Code).LastOrDefault();
			if (scenarioActualisation != null)
				result.Value = EntityKey.Create(scenarioActualisation);

			return result;
		}

		/// <summary>
		/// 	Charger la clé de l'ScenarioActualisation précédent
		/// </summary>
		/// <param name="key">
		/// 	Clé de l'ScenarioActualisation en cours.
		/// </param>
		/// <returns>
		/// 	La clé de l'ScenarioActualisation précédent.
		/// </returns>
		public BusinessResult<EntityKey> ChargerCleScenarioActualisationPrecedent(EntityKey key)
		{
			BusinessResult<EntityKey> result = new BusinessResult<EntityKey>();
			if (ScenarioActualisationCache.State == CacheState.Empty)
			{
				// Same key shape as ChargerScenarioActualisation: the casts throw if those three
				// entries are missing or of another type.
				BusinessResult<List<ScenarioActualisation>> br = ChargerListeScenarioActualisation((int)key["DomaineEtalonId"], (Guid)key["DossierEtalonId"], (Guid)key["PerimetreId"]);
				result.Merge(br);
			}

			// Holds the last item seen before the match; it stays null when the current item is
			// first, so no previous key is returned.
			ScenarioActualisation scenarioActualisationPreced = null;
			bool estPasse = false;
			// Parcours des instances triées par code
			foreach (var c in ScenarioActualisationCache.Values.OrderBy((s) => s.Code))
			{
				// Si on trouve une egalité on sort
				if (ScenarioActualisationRules.IsKeyEqual(c,key))
				{
					estPasse = true;
					break;
				}
				// Sinon on mémorise le précédent candidat
				scenarioActualisationPreced = c;
			}

			// On renvoi le précédent si il y en a un et qu'on a un égalité
			if (estPasse && scenarioActualisationPreced != null)
				result.Value = EntityKey.Create(scenarioActualisationPreced);

			return result;
		}

		/// <summary>
		/// 	Charger la clé du ScenarioActualisation suivant
		/// </summary>
		/// <param name="key">
		/// 	Clé du ScenarioActualisation en cours.
		/// </param>
		/// <returns>
		/// 	La clé de l'ScenarioActualisation suivant.
		/// </returns>
		public BusinessResult<EntityKey> ChargerCleScenarioActualisationSuivant(EntityKey key)
		{
			BusinessResult<EntityKey> result = new BusinessResult<EntityKey>();
			if (ScenarioActualisationCache.State == CacheState.Empty)
			{
				BusinessResult<List<ScenarioActualisation>> br = ChargerListeScenarioActualisation((int)key["DomaineEtalonId"], (Guid)key["DossierEtalonId"], (Guid)key["PerimetreId"]);
				result.Merge(br);
			}

			// Stays null when the current item is last or the key is not found, so Value stays
			// unset in both cases.
			ScenarioActualisation scenarioActualisationSuiv = null;
			bool estPasse = false;
			// Parcours des instances triées par code
			foreach (var c in ScenarioActualisationCache.Values.OrderBy((s) => s.Code))
			{
				// Si on avait une égalité on à la suivante
				if (estPasse)
				{
					scenarioActualisationSuiv = c;
					break;
				}
				// Sinon on tente la comparaison
				estPasse = ScenarioActualisationRules.IsKeyEqual(c, key);
			}

			// On renvoi le suivant si il y en a un
			if (scenarioActualisationSuiv != null)
				result.Value = EntityKey.Create(scenarioActualisationSuiv);

			return result;
		}

        /// <summary>
        /// Sauvegarder un ScenarioActualisation dans le cache.
        /// </summary>
        /// <param name="key">La clé du ScenarioActualisation.</param>
        /// <param name="entity">Le ScenarioActualisation.</param>
        public void SauvegarderScenarioActualisation(EntityKey key, ScenarioActualisation entity)
        {
            // Removing first makes the save an upsert, so a save with an existing key does not
            // leave two entries for that key.
            ScenarioActualisationCache.RemoveByTechnicalKey(key);
            ScenarioActualisationCache.Add(key, entity);
        }

        /// <summary>
        /// 	Supprimer un ScenarioActualisation du cache.
        /// </summary>
        /// <param name="key">
        /// 	Clé du ScenarioActualisation à supprimer.
        /// </param>
        public void SupprimerScenarioActualisation(EntityKey key)
        {
            // Only the full list cache is touched; the playable cache keeps the entry until
            // InvaliderCaches.
            ScenarioActualisationCache.RemoveByTechnicalKey(key);
        }
        #endregion
    }
}
