/*
 * Serves Journal and JournalEtalon entities from two application-scoped caches. The query cache
 * holds the journals of one dossier and exercice per entry, keyed by a JournalQueryFilter.
 * ChargerListeJournalAsync fills it in the background, and InternalChargerJournal fills it
 * synchronously when ChargerJournal finds nothing cached. ObtenirListeJournauxFiltree reads the
 * broad cached entry and narrows it afterwards, and the handler subscribed in the constructor
 * decides whether two filters denote the same entry. The full cache holds the JournalEtalon list
 * of a single dossier, recorded in the static _dossierIdCacheEtalon, while
 * ChargerCreerJournalParCode chains a lookup, creation through IJournalService, invalidation of
 * the whole journal cache and a reload by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GI = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    public class JournalDataProvider : BusinessDataProviderBase
    {
        #region Fields

        private static readonly BusinessDataProviderDescription<JournalDataProvider> _description = new BusinessDataProviderDescription<JournalDataProvider>(ObjectScope.Application);
        /// <summary>
        /// Full cache of JournalEtalon whose preload parameter is the dossier id, loaded by
        /// ChargerListeJournalEtalonFullCache.
        /// </summary>
        private static readonly ParalleleFullCacheDescription<Guid, JournalEtalon, Guid> _journalEtalonParalleleFullCacheDescription = new ParalleleFullCacheDescription<Guid, JournalEtalon, Guid>(
             ObjectScope.Application
            , e => ChargerListeJournalEtalonFullCache(e));

        /// <summary>
        /// Query cache of Journal keyed by Guid, where each entry is the result of one
        /// JournalQueryFilter. Its loader passes the filter's domain, dossier and exercice to the
        /// service.
        /// </summary>
        private static readonly ParalleleQueryCacheDescription<Guid, Journal, JournalQueryFilter> _paralleleQueryCacheDescriptionJournal = new ParalleleQueryCacheDescription<Guid, Journal, JournalQueryFilter>(
            ObjectScope.Application,
            e => ChargerListeJournalParalleleQueryCache(e));

        /// <summary>
        /// File whose reference journals the full cache holds.
        /// </summary>
        private static Guid _dossierIdCacheEtalon;

        #endregion

        #region Properties

        public static BusinessDataProviderDescription<JournalDataProvider> Description
        {
            get
            {
                return _description;
            }
        }

        #endregion

        #region Constructors

        public JournalDataProvider()
        {
            // Registers ParalleleQueryCacheJournal_AreEqualsEvent as the equality test for this
            // cache's JournalQueryFilter keys.
            this._paralleleQueryCacheJournal.AreEqualsEvent += this.ParalleleQueryCacheJournal_AreEqualsEvent;
            return;
        }

        #endregion

        /// <summary>
        /// Liste des journaux étaon du vérouillage fiscal
        /// </summary>
        private ParalleleFullCache<Guid, JournalEtalon, Guid> ParalleleFullCacheJournalEtalon
        {
            get
            {
                return base.InstanceFor(_journalEtalonParalleleFullCacheDescription);
            }
        }

        /// <summary>
        /// Fonction asynchrone pour charger la liste de journaux étalon
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private static BusinessResult<List<JournalEtalon>> ChargerListeJournalEtalonFullCache(ParalleleCallBackEventArgs<Guid> e)
        {
            // Runs as the cache's load callback, so the service provider configuration is aligned
            // with the main singleton first. The JournalEtalon list is requested with
            // NiveauContenuJournal.Aucun.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            return ServiceProviderHelper<IJournalService>.Instance.ChargerListeJournalEtalon(
                e.Parameter, NiveauContenuJournal.Aucun);
        }

        /// <summary>
        /// Fonction asynchrone pour charger le cache de journaux étalon (Lance la fonction ChargerListeJournalEtalonFullCache)
        /// </summary>
        /// <param name="dossierId"></param>
        public void ChargerListeJournalEtalonAsync(Guid dossierId)
        {
            // The preload does not set _dossierIdCacheEtalon. A later ChargerListeJournalEtalon
            // for any dossier other than the one stored there therefore still calls the service
            // synchronously.
            this.ParalleleFullCacheJournalEtalon.PreloadAsync(dossierId);
        }

        /// <summary>
        /// Liste des journaux pour l'application.
        /// Pour un dossier-exercice donnés
        /// Concerne la grille des exercices
        /// </summary>
        private ParalleleQueryCache<Guid, Journal, JournalQueryFilter> _paralleleQueryCacheJournal
        {
            get
            {
                return base.InstanceFor(_paralleleQueryCacheDescriptionJournal);
            }
        }

        /// <summary>
        /// Fonction asynchrone pour charger la liste de journaux pour la gestion des exercices
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private static BusinessResult<List<Journal>> ChargerListeJournalParalleleQueryCache(ParalleleCallBackEventArgs<JournalQueryFilter> e)
        {
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            // Filters built by CreerJournalQueryFiltre leave DomaineId at its default, so such
            // preloads pass that default to the service.
            return ServiceProviderHelper<IJournalService>.Instance.ChargerListeJournal(e.Parameter.DomaineId, e.Parameter.DossierId, e.Parameter.ExerciceId);
        }

        /// <summary>
        /// Fonction asynchrone pour charger le cache de journaux pour la gestion des exercices
        /// (Lance la fonction ChargerListeJournalParalleleQueryCache)
        /// </summary>
        /// <param name="filtre"></param>
        public void ChargerListeJournalAsync(JournalQueryFilter filtre)
        {
            this._paralleleQueryCacheJournal.PreloadAsync(filtre);
        }

        /// <summary>
        /// Applel de ChargerListeJournalParalleleQueryCache à la fin de ChargerListeExercicesAsync
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        public void ChargerListeJournalAsync(Guid dossierId, Guid exerciceId)
        {
            // The filter carries only dossier and exercice, so it matches the entry that
            // ChargerJournal and InvaliderCache use for the same pair.
            JournalQueryFilter filter = CreerJournalQueryFiltre(dossierId, exerciceId);

            ChargerListeJournalAsync(filter);
        }

        #region RechargerListeJournalAsync

        /// <summary>
        /// Fonction de rechargement du cache des journaux
        /// Appel des fonctions InvaliderCache et ChargerListeJournalAsync
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        public void RechargerrListeJournalAsync(Guid dossierId, Guid exerciceId)
        {
            // Removal comes first, so the following preload rebuilds the entry for this dossier
            // and exercice.
            this.InvaliderCache(dossierId, exerciceId);
            this.ChargerListeJournalAsync(dossierId, exerciceId);
        }

        /// <summary>
        /// Fonction de construction d'un objet de création du query filter pour les journaux
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        private static JournalQueryFilter CreerJournalQueryFiltre(Guid dossierId, Guid exerciceId)
        {
            return new JournalQueryFilter
            {
                DossierId = dossierId,
                ExerciceId = exerciceId
            };
        }
        #endregion
        /// <summary>
        /// Compare si deux objets JournalQueryFilter sont égales
        /// </summary>
        /// <param name="publicQuery"></param>
        /// <param name="cachedQuery"></param>
        /// <returns></returns>
        private bool ParalleleQueryCacheJournal_AreEqualsEvent(JournalQueryFilter publicQuery, JournalQueryFilter cachedQuery)
        {
            // DomaineId and FiltrePersoLookup are not compared. A filter with domain 1 therefore
            // matches a cached one with domain 2 when dossier, exercice, EstMensuel and both lists
            // agree, and two null EstMensuel values count as equal.
            if ((GuidHelper.IsEqual(publicQuery.DossierId, cachedQuery.DossierId))
                && (GuidHelper.IsEqual(publicQuery.ExerciceId, cachedQuery.ExerciceId))
                )
            {

                if ((publicQuery.EstMensuel == cachedQuery.EstMensuel)
                    && (ListHelper.Compare(publicQuery.ListeClassesEcriture, cachedQuery.ListeClassesEcriture))
                    && (ListHelper.Compare(publicQuery.ListeTypesJournaux, cachedQuery.ListeTypesJournaux))
                    )
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Création d'un objet JournalQueryFilter (pour le cache)
        /// </summary>
        /// <param name="publicQuery"></param>
        /// <returns></returns>
        private static JournalQueryFilter ConvertToCachedQuery(JournalQueryFilter publicQuery)
        {
            Guid exerciceId = publicQuery.ExerciceId;
            Guid dossierId = publicQuery.DossierId;

            // Only domain, dossier and exercice are copied, while EstMensuel, both lists and
            // FiltrePersoLookup are dropped. One cached entry thus holds every journal of the
            // exercice, and ConvertToPublicResult applies the remaining criteria.
            JournalQueryFilter cachedQuery = new JournalQueryFilter
            {
                DomaineId = publicQuery.DomaineId,
                DossierId = publicQuery.DossierId,
                ExerciceId = publicQuery.ExerciceId,
            };

            return cachedQuery;
        }

        /// <summary>
        /// Conversion publicresult
        /// </summary>
        /// <param name="publicQuery"></param>
        /// <param name="cachedResult"></param>
        /// <returns></returns>
        private static IEnumerable<Journal> ConvertToPublicResult(
            JournalQueryFilter publicQuery
            , IEnumerable<Journal> cachedResult)
        {

            IEnumerable<Journal> publicResult = cachedResult;

            // Filters are stacked lazily on the cached sequence. A null EstMensuel keeps monthly
            // and non-monthly journals alike.
            if (publicQuery.EstMensuel.HasValue)
            {
                publicResult = publicResult.Where(journal => journal.EstMensuel == publicQuery.EstMensuel);
            }

            // When FiltrePersoLookup is set, it replaces the class and type lists entirely;
            // otherwise a null or empty list imposes no restriction. For example, EstMensuel true
            // with one type in ListeTypesJournaux keeps only the monthly journals of that type.
            if (publicQuery.FiltrePersoLookup == null)
            {
                if (!EnumerableHelper.IsNullOrEmpty(publicQuery.ListeClassesEcriture))
                {
                    publicResult = publicResult.Where(journal => publicQuery.ListeClassesEcriture.Contains(journal.ClasseEcriture));
                }

                if (!EnumerableHelper.IsNullOrEmpty(publicQuery.ListeTypesJournaux))
                {
                    publicResult = publicResult.Where(journal => publicQuery.ListeTypesJournaux.Contains(journal.TypeJournal));
                }
            }
            else
            {
                publicResult = publicResult.Where(publicQuery.FiltrePersoLookup);
            }

            // ToList evaluates the stacked Where clauses immediately and returns a snapshot.
            return publicResult.ToList();
        }
        #region Charger
        public BusinessResult<IEnumerable<Journal>> ChargerListeJournal(
                int domaineId
                , Guid dossierId
                , Guid exerciceId)
        {
            JournalQueryFilter query = new JournalQueryFilter
            {
                DomaineId = domaineId,
                DossierId = dossierId,
                ExerciceId = exerciceId
            };

            // The query cache answers this call. Since its equality ignores DomaineId, an entry
            // already held for the same dossier and exercice is returned whatever domaineId is.
            return this._paralleleQueryCacheJournal.GetEntitiesByQuery(query);

        }

        /// <summary>
        /// Chargement des journaux sur la BDD et injection dans le cache
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        private static BusinessResult<IEnumerable<Journal>> ChargeListeJournal(JournalQueryFilter query)
        {
            BusinessResult<IEnumerable<Journal>> result = new BusinessResult<IEnumerable<Journal>>();
            // Goes straight to the service without touching the cache. InternalChargerJournal
            // decides whether the result is stored.
            BusinessResult<List<Journal>> serviceResult = ServiceProviderHelper<IJournalService>.Instance.ChargerListeJournal(query.DomaineId, query.DossierId, query.ExerciceId);

            result.Merge(serviceResult);

            if (serviceResult.IsSuccess && serviceResult.Value != null)
            {
                // Value is set only on success with a non-null list; otherwise the result carries
                // the merged errors and no journals.
                result.Value = (IEnumerable<Journal>)serviceResult.Value;
            }

            return result;
        }

        /// <summary>
        /// Recherche du journal par journalId
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="journalId"></param>
        /// <returns></returns>
        public BusinessResult<Journal> ChargerJournal(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            BusinessResult<Journal> result = null;

            // An empty journalId yields a result with no value and no error, without any cache
            // access.
            if (GuidHelper.IsNullOrEmpty(journalId))
            {
                result = new BusinessResult<Journal>();
            }
            else
            {
                JournalQueryFilter query = new JournalQueryFilter
                {
                    DossierId = dossierId,
                    ExerciceId = exerciceId
                };

                // Makes sure the dossier and exercice entry is cached before it is read below. A
                // failure here leaves Value null and skips the lookup.
                result = this.InternalChargerJournal(query);

                if (result.IsSuccess)
                {
                    if (!GuidHelper.IsNullOrEmpty(exerciceId))
                    {
                        // With an exercice given, the journal must match id, dossier and exercice,
                        // and null is returned when none does.
                        result.Value = this._paralleleQueryCacheJournal.GetEntitiesByQuery(query).Value
                        .FirstOrDefault(journal =>
                            GuidHelper.IsEqual(journal.Id, journalId)
                            && GuidHelper.IsEqual(journal.DossierId, dossierId)
                            && GuidHelper.IsEqual(journal.ExerciceId, exerciceId)
                        );
                    }
                    else
                    {
                        // Without an exercice, the filter holds Guid.Empty, and the journal with
                        // the latest DateCloture is taken among those with this id and dossier. If
                        // the same id appears in two exercices, the more recently closed one is
                        // returned.
                        result.Value = this._paralleleQueryCacheJournal.GetEntitiesByQuery(query).Value
                        .OrderByDescending(journal => journal.DateCloture)
                        .FirstOrDefault(journal =>
                            GuidHelper.IsEqual(journal.Id, journalId)
                            && GuidHelper.IsEqual(journal.DossierId, dossierId)
                        );
                    }
                }
            }

            return result;

        }

        /// <summary>
        /// Recherche du journal par code
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="codeJournal"></param>
        /// <returns></returns>
        public BusinessResult<Journal> ChargerJournal(Guid dossierId, Guid exerciceId, String codeJournal)
        {
            BusinessResult<Journal> result = null;

            // Only null stops the lookup early. An empty code still loads the cache and can only
            // match a journal whose code is empty.
            if (codeJournal == null)
            {
                result = new BusinessResult<Journal>();
            }
            else
            {
                JournalQueryFilter query = new JournalQueryFilter
                {
                    DossierId = dossierId,
                    ExerciceId = exerciceId
                };

                result = this.InternalChargerJournal(query);

                if (result.IsSuccess)
                {
                    if (!GuidHelper.IsNullOrEmpty(exerciceId))
                    {
                        // Codes are compared case-insensitively under the current culture, unlike
                        // the exact match in ObtenirJournalEtalon.
                        result.Value = this._paralleleQueryCacheJournal.GetEntitiesByQuery(query).Value
                        .FirstOrDefault(journal =>
                            String.Equals(journal.Code, codeJournal, StringComparison.CurrentCultureIgnoreCase)
                            && GuidHelper.IsEqual(journal.DossierId, dossierId)
                            && GuidHelper.IsEqual(journal.ExerciceId, exerciceId)
                        );
                    }
                    else
                    {
                        result.Value = this._paralleleQueryCacheJournal.GetEntitiesByQuery(query).Value
                        .OrderByDescending(journal => journal.DateCloture)
                        .FirstOrDefault(journal =>
                            String.Equals(journal.Code, codeJournal, StringComparison.CurrentCultureIgnoreCase)
                            && GuidHelper.IsEqual(journal.DossierId, dossierId)
                        );
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Chargement du journal
        /// </summary>
        /// <param name="cacheQuery"></param>
        /// <returns></returns>
        private BusinessResult<Journal> InternalChargerJournal(JournalQueryFilter cacheQuery)
        {
            // This result never carries a journal; it only reports the success or errors of the
            // load.
            BusinessResult<Journal> result = new BusinessResult<Journal>();
            // A failure from the containment check stops the load and is returned in the result.
            BusinessResult<bool> containsQueryResult = this._paralleleQueryCacheJournal.ContainsQuery(cacheQuery);
            result.Merge(containsQueryResult);

            if (result.IsSuccess && !containsQueryResult.Value)
            {
                BusinessResult<IEnumerable<Journal>> serviceResult = ChargeListeJournal(cacheQuery);
                result.Merge(serviceResult);

                // An empty journal list is not stored, so each later call for that dossier and
                // exercice calls the service again.
                if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(serviceResult.Value))
                {
                    this._paralleleQueryCacheJournal.AddQuery(cacheQuery, serviceResult.Value);
                }
            }

            return result;
        }
        #endregion

        public BusinessResult<IEnumerable<Journal>> ObtenirListeJournauxFiltree(JournalQueryFilter filtre)
        {
            BusinessResult<IEnumerable<Journal>> result;

            // The caller's filter is reduced to domain, dossier and exercice, so every filtered
            // view of one exercice shares a single cache entry.
            var cachedQuery = ConvertToCachedQuery(filtre);
            result = this._paralleleQueryCacheJournal.GetEntitiesByQuery(cachedQuery);

            if (result.IsSuccess && result.Value != null)
            {
                // Narrowing happens only on a successful, non-null cache result; otherwise the
                // cache's result is returned unchanged.
                var publicResult = ConvertToPublicResult(filtre, result.Value);

                var expagedResult = new List<Journal>();
                expagedResult.AddRange(publicResult);
                result.Value = expagedResult;
            }
            return result;
        }

        /// <summary>
        /// Obtenir le type de journal du journal recherché
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="codeJournal"></param>
        /// <returns></returns>
        public BusinessResult<TypeJournal> ObtenirTypeJournal(Guid dossierId, Guid exerciceId, string codeJournal)
        {
            BusinessResult<TypeJournal> result = new BusinessResult<TypeJournal>();

            // Looks the journal up by code, so the case-insensitive matching and the DateCloture
            // rule of ChargerJournal apply. When no journal matches, Value stays unset while any
            // merged errors are kept.
            BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> journalResult = ChargerJournal(dossierId, exerciceId, codeJournal);
            result.Merge(journalResult);

            if (journalResult.IsSuccess && journalResult.Value != null)
            {
                result.Value = journalResult.Value.TypeJournal;
            }

            return result;
        }

        /// <summary>
        /// Pour vider le cache des journaux
        /// </summary>
        public void InvaliderCache()
        {
            // Drops the entries of every dossier and exercice, not just one.
            this._paralleleQueryCacheJournal.Clear();
        }

        /// <summary>
        /// Cacher uniquement les journaux du dossier/exercice sélectionné reçu en paramètre
        /// </summary>
        /// <param name="dossierId">Guid : Identifiant du dossier</param>
        /// <param name="exerciceId">Guid : Identifian de l'exercice</param>
        public void InvaliderCache(Guid dossierId, Guid exerciceId)
        {
            JournalQueryFilter filter = CreerJournalQueryFiltre(dossierId, exerciceId);

            // Removes only the entry that the equality handler matches to this dossier and
            // exercice, whatever its domain.
            this._paralleleQueryCacheJournal.RemoveQuery(filter);
        }

        #region Journaux étalon
        /// <summary>
        /// Chargement des journaux étalon en full cache
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        public BusinessResult<List<JournalEtalon>> ChargerListeJournalEtalon(Guid dossierId)
        {
            BusinessResult<List<JournalEtalon>> result = new BusinessResult<List<JournalEtalon>>();

            // The reference journals are loaded synchronously once per file, then the cache is
            // marked Loaded so later calls for the same file and async preloads reuse it.
            if (this.ParalleleFullCacheJournalEtalon.State == AsyncCacheState.InProgress || _dossierIdCacheEtalon != dossierId)
            {
                // Called directly rather than through PreloadAsync, so the list is available when
                // this method returns.
                BusinessResult<List<JournalEtalon>> serviceResult = ServiceProviderHelper<IJournalService>.Instance.ChargerListeJournalEtalon(dossierId, NiveauContenuJournal.Aucun);
                result.Merge(serviceResult);

                if (serviceResult.IsSuccess && serviceResult.Value != null)
                {
                    result.Value = serviceResult.Value;
                    // The journals of another file are dropped before those of this one are added.
                    this.ParalleleFullCacheJournalEtalon.Clear();
                    foreach (JournalEtalon journal in result.Value)
                    {
                        this.ParalleleFullCacheJournalEtalon.Add(journal);
                    }
                    // A later call for the same dossier skips the service unless the state has
                    // become InProgress.
                    this.ParalleleFullCacheJournalEtalon.State = AsyncCacheState.Ready;
                    _dossierIdCacheEtalon = dossierId;
                }
            }
            // This line runs on every path, so when the service fails, Value holds whatever the
            // cache has for dossierId, next to the merged errors.
            result.Value = this.ParalleleFullCacheJournalEtalon.Values(dossierId).Value.ToList();

            return result;
        }

        /// <summary>
        /// Invalidation du cache des journaux étalon
        /// </summary>
        public void InvaliderCacheEtalon()
        {
            // Only the cache is emptied. _dossierIdCacheEtalon keeps its value, and
            // ChargerListeJournalEtalon compares that value before deciding to reload.
            this.ParalleleFullCacheJournalEtalon.Clear();
        }

        /// <summary>
        /// Chargement d'un journal étalon par son code
        /// </summary>
        /// <param name="dossierEtalonId"></param>
        /// <param name="codeJournal"></param>
        /// <returns></returns>
        public BusinessResult<JournalEtalon> ObtenirJournalEtalon(Guid dossierEtalonId, String codeJournal)
        {
            BusinessResult<JournalEtalon> result = new BusinessResult<JournalEtalon>();

            BusinessResult<List<JournalEtalon>> serviceResult = this.ChargerListeJournalEtalon(dossierEtalonId);
            result.Merge(serviceResult);

            if (serviceResult.IsSuccess && serviceResult.Value != null)
            {
                // Exact, case-sensitive match on Code, giving null when no JournalEtalon has this
                // code.
                result.Value = serviceResult.Value.Find(x => x.Code.Equals(codeJournal));
            }
            return result;
        }
        #endregion

        #region Création de journaux
        /// <summary>
        /// Charge un journal par son code, le crée s'il n'existe pas.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="journal"></param>
        /// <param name="tailleNoCompte"></param>
        /// <returns></returns>
        public BusinessResult<Journal> ChargerCreerJournalParCode(Guid dossierId, Guid exerciceId, String journal, short tailleNoCompte)
        {
            BusinessResult<Journal> journalResult = ChargerJournal(dossierId, exerciceId, journal);
            // Creation is attempted only when the lookup succeeded and found nothing; a failed
            // lookup is returned as is.
            if (journalResult.IsSuccess && journalResult.Value == null)
            {
                // Creates the journal from the JournalEtalon with this code, using tailleNoCompte.
                BusinessResult<ResultatCreation> serviceResult = ServiceProviderHelper<IJournalService>.Instance.CreerJournalDepuisEtalonParCode(dossierId, exerciceId, journal, null, null, tailleNoCompte, false);
                journalResult.Merge(serviceResult);
                if (serviceResult.IsSuccess)
                {
                    // A successful creation without an id is reported as JournalInexistant, since
                    // there is no id to reload by.
                    if (serviceResult.Value == null || GuidHelper.IsNullOrEmpty(serviceResult.Value.IdResultat))
                    {
                        journalResult.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, JournauxErrorsCodes.JournalInexistant, journal);
                    }
                    else
                    {
                        // The whole journal cache is cleared, so the reload below fetches the
                        // dossier and exercice list again, now including the new journal.
                        InvaliderCache();
                        // Reassigning journalResult replaces the result that held the creation's
                        // merged messages. The lookup by id goes through InternalChargerJournal,
                        // which reloads the entry.
                        journalResult = ChargerJournal(dossierId, exerciceId, serviceResult.Value.IdResultat.Value);
                        if (journalResult.IsSuccess && journalResult.Value == null)
                        {
                            journalResult.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, JournauxErrorsCodes.JournalInexistant, journal);
                        }
                    }
                }
            }
            return journalResult;
        }
        #endregion
    }

}
