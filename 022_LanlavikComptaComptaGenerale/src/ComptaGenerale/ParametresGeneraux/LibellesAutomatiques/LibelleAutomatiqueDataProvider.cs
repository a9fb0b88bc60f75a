using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Data;
using Lanlavik.Notify;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// DataProvider concernant les libellés automatiques
    /// </summary>
    public class LibelleAutomatiqueDataProvider : BusinessDataProviderBase
    {
        private static BusinessDataProviderDescription<LibelleAutomatiqueDataProvider> _description = new BusinessDataProviderDescription<LibelleAutomatiqueDataProvider>(
            ObjectScope.Application);

        /// <summary>
        /// Application-scoped cache of query results, loaded in the background by the static
        /// callback below; entries are keyed by the query compared with the equality handler.
        /// </summary>
        private static ParalleleQueryCacheDescription<Guid, LibelleAutomatique, LibelleAutomatiqueQuery> _paralleleQueryCacheDescriptionLibelleAuto =
            new ParalleleQueryCacheDescription<Guid, LibelleAutomatique, LibelleAutomatiqueQuery>(ObjectScope.Application, ChargerListeLibelleAutoParalleleQueryCache);

        /// <summary>
        /// Constructeur de la classe LibelleAutomatiqueDataProvider.
        /// </summary>
        public LibelleAutomatiqueDataProvider()
        {

        }

        static LibelleAutomatiqueDataProvider()
        {
            // Registers the query equality handler once per type, before any instance can use the
            // cache.
            _paralleleQueryCacheDescriptionLibelleAuto.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
        }

        #region Propriétés IoC

        /// <summary>
        /// Enregistrement IoC
        /// </summary>
        public static BusinessDataProviderDescription<LibelleAutomatiqueDataProvider> Description
        {
            get { return _description; }
        }

        #endregion



        #region Caches

        private ParalleleQueryCache<Guid, LibelleAutomatique, LibelleAutomatiqueQuery> ParalleleQueryCacheLibelleAuto
        {
            get { return InstanceFor(_paralleleQueryCacheDescriptionLibelleAuto); }
        }

        private static BusinessResult<List<LibelleAutomatique>> ChargerListeLibelleAutoParalleleQueryCache(ParalleleCallBackEventArgs<LibelleAutomatiqueQuery> e)
        {
            var result = new BusinessResult<List<LibelleAutomatique>>();

            //Ce DP ne passant pas par un Service mais délégue l'appel au Provider principal par des Singleton (ServiceProviderHelper...), il faut 
            //explicitement réinjecter la configuration du provider principal dans le Singleton afin que ce DP "utilise" la même configuration
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();

            BusinessResult<List<LibelleAutomatique>> valueAccepted;

            // With ChargeEtalon the reference file's entry labels are loaded together with the
            // file's own, so the two cases are cached under separate queries.
            if (e.Parameter.ChargeEtalon)
            {
                // Always loads both entry and recognition labels; the context filter is applied
                // later in memory on the cached list.
                valueAccepted = LibelleAutomatiqueHelper.ChargerListeLibelleAutomatiqueDossierEtEtalon(e.Parameter.DomaineId, e.Parameter.DossierId, ContexteLibelleAuto.LibelleSaisieOuCritereReconnaissance);
            }
            else
            {
                valueAccepted = LibelleAutomatiqueHelper.ChargerListeLibelleAutomatiqueDossier(e.Parameter.DomaineId, e.Parameter.DossierId, ContexteLibelleAuto.LibelleSaisieOuCritereReconnaissance);
            }

            result.Merge(valueAccepted);
            if (valueAccepted.IsSuccess)
            {
                result.Value = valueAccepted.Value;
            }

            return result;
        }

        /// <summary>
        /// Two queries hit the same cache entry only when domain, file and reference flag all
        /// match.
        /// </summary>
        private static bool QueryCacheDescription_AreEqualsEvent(LibelleAutomatiqueQuery publicQuery, LibelleAutomatiqueQuery cachedQuery)
        {
            return publicQuery.DomaineId == cachedQuery.DomaineId
                    && Equals(publicQuery.DossierId, cachedQuery.DossierId)
                    && publicQuery.ChargeEtalon == cachedQuery.ChargeEtalon;
        }

        #endregion


        #region Public API

        /// <summary>
        /// Crée une nouvelle query du cache des libellés auto.
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Guid du dossier</param>        
        /// <param name="libelleAutoEtalon">si on charge les libelles d'etalon</param>
        private static LibelleAutomatiqueQuery CreerLibelleAutoQuery(int domaineId, Guid dossierId, bool libelleAutoEtalon)
        {
            return new LibelleAutomatiqueQuery
            {
                DomaineId = domaineId,
                DossierId = dossierId,
                ChargeEtalon = libelleAutoEtalon
            };
        }

        /// <summary>
        /// Valide que les paramètres passés sont corrects pour effectuer une query de cache
        /// </summary>
        /// <param name="query">Query à valider</param>
        private static void VerifierLibelleAutoQueryCache(LibelleAutomatiqueQuery query)
        {
            if (null == query)
            {
                throw new ArgumentNullException("query", "LibelleAutomatiqueDataProvider : LibelleAutomatiqueQuery");
            }
            // DossierId and a zero DomaineId are both rejected, so every cached query targets one
            // real file.
            if (GuidHelper.IsNullOrEmpty(query.DossierId))
            {
                throw new ArgumentNullException("query", "LibelleAutomatiqueDataProvider : LibelleAutomatiqueQuery.DossierId");
            }
            if (0 == query.DomaineId)
            {
                throw new ArgumentNullException("query", "LibelleAutomatiqueDataProvider : LibelleAutomatiqueQuery.DomaineId");
            }
        }


        /// <summary>
        /// Permet de charger en parallèle la liste des libellés auto du dossier ou du dossier ET du dossier étalon
        /// </summary>                
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Guid du dossier</param>        
        /// <param name="chargeEtalon">si on charge les libelles d'etalon</param>
        public void ChargerListeLibelleAutoAsync(int domaineId, Guid dossierId, bool chargeEtalon)
        {
            //Charge toujours la totalité des libellés automatiques
            ChargerListeLibelleAutoAsync(CreerLibelleAutoQuery(domaineId, dossierId, chargeEtalon));
        }

        /// <summary>
        /// Permet de charger en parallèle la liste des libellés auto du dossier ou du dossier ET du dossier étalon
        /// </summary>
        /// <param name="queryCache">Query du cache</param>        
        private void ChargerListeLibelleAutoAsync(LibelleAutomatiqueQuery queryCache)
        {
            //Charge toujours la totalité des libellés automatiques
            ParalleleQueryCacheLibelleAuto.PreloadAsync(queryCache);
        }

        /// <summary>
        /// Force le rechargement des libellés auto. Il faut appeler la fonction pour charger las libelles automatiques.
        /// </summary>
        public void RechargerListeLibelleAutoAsync(int domaineId, Guid dossierId, bool chargeEtalon)
        {
            // Invalidation must come before preloading, otherwise the preload would find the stale
            // entry and not reload.
            InvaliderCache(domaineId, dossierId, chargeEtalon);
            ChargerListeLibelleAutoAsync(domaineId, dossierId, chargeEtalon);
        }

        /// <summary>
        /// Invalide le cache des libellés auto
        /// </summary>
        public void InvaliderCache()
        {
            ParalleleQueryCacheLibelleAuto.Clear();
        }

        /// <summary>
        /// Invalide spécifiquement le cache du dossier courant et s'il chargeEtalon à TRUE invalide aussi le cache de l'étalon
        /// </summary>
        public void InvaliderCache(int domaineId, Guid dossierId, bool chargeEtalon)
        {
            var query = CreerLibelleAutoQuery(domaineId, dossierId, chargeEtalon);
            InvaliderCache(query);
        }

        /// <summary>
        /// Invalide le cache pour la query en paramètre
        /// </summary>
        /// <param name="libelleAutoQuery">Query représentant le cache</param>
        public void InvaliderCache(LibelleAutomatiqueQuery libelleAutoQuery)
        {
            ParalleleQueryCacheLibelleAuto.RemoveQuery(libelleAutoQuery);
        }

        /// <summary>
        /// Charge les libellés automatiques en parallèle pour un dossier et le dossier de l'étalon ou seulement un dossier
        /// </summary>
        /// <param name="query">Query concernant le cache</param>
        /// <returns></returns>
        private BusinessResult<IEnumerable<LibelleAutomatique>> ChargerListeLibelleAutomatique(LibelleAutomatiqueQuery query)
        {
            VerifierLibelleAutoQueryCache(query);

            BusinessResult<IEnumerable<LibelleAutomatique>> result = new BusinessResult<IEnumerable<LibelleAutomatique>>();            
            // Waits for or reuses the result of a preload started with the same query.
            BusinessResult<IEnumerable<LibelleAutomatique>> resultCache = ParalleleQueryCacheLibelleAuto.GetEntitiesByQuery(query);
            result.Merge(resultCache);
            if (result.IsSuccess && resultCache.Value != null)
            {
                result.Value = resultCache.Value;
            }
            return result;
        }

        /// <summary>
        /// Charge la liste des libellés automatiques du dossier seulement ou du dossier et l'étalon
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">guid du dossier</param>        
        /// <param name="libelleAutoEtalon">si on charge les libelles d'etalon</param>
        /// <param name="contexteLibelleAuto">ContexteLibelleAuto saisie ou reconnaissance</param>
        /// <returns></returns>
        public BusinessResult<IEnumerable<LibelleAutomatique>> ChargerListeLibellesAutomatiques(int domaineId, Guid dossierId, bool libelleAutoEtalon, ContexteLibelleAuto contexteLibelleAuto)
        {
            BusinessResult<IEnumerable<LibelleAutomatique>> result = new BusinessResult<IEnumerable<LibelleAutomatique>>();

            //Charge toujours la totalité du dossier et de l'étalon
            BusinessResult<IEnumerable<LibelleAutomatique>> resultatTmp;
            LibelleAutomatiqueQuery queryCache = CreerLibelleAutoQuery(domaineId, dossierId, libelleAutoEtalon);
            resultatTmp =  ChargerListeLibelleAutomatique(queryCache);
            result.Merge(resultatTmp);

            //Filtre uniquement en mémoire avec la liste chargée pour le dossier
            if (resultatTmp.IsSuccessAndNotNull)
            {
                // Both flags set returns the whole list unfiltered.
                if ((contexteLibelleAuto & ContexteLibelleAuto.Saisie) == ContexteLibelleAuto.Saisie
                    && (contexteLibelleAuto & ContexteLibelleAuto.Reconnaissance) == ContexteLibelleAuto.Reconnaissance)
                {
                    result.Value = resultatTmp.Value;
                }
                else if ((contexteLibelleAuto & ContexteLibelleAuto.Saisie) == ContexteLibelleAuto.Saisie)
                {
                    // The Saisie flag alone keeps the entry labels, and any other value keeps the
                    // entries flagged as recognition criteria.
                    result.Value = resultatTmp.Value.Where(l => l.EstLibelleSaisie);
                }
                else
                {
                    result.Value = resultatTmp.Value.Where(l => l.EstCritereReconnaissance);
                }
            }

            return result;
        }

        /// <summary>
        /// Charge la liste des libellés pièces
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Guid du dossier</param>
        /// <param name="contexteChargement">ContexteLibelleAuto saisie ou reconnaissance</param>
        /// <param name="categorieRecherchee">Guid categorie si l'on souhaite filtrer sur une catégorie</param>
        /// <returns></returns>
        public BusinessResult<List<string>> ChargerLibellesPieces(int domaineId, Guid dossierId, ContexteLibelleAuto contexteChargement, Guid? categorieRecherchee)
        {
            BusinessResult<List<string>> result = new BusinessResult<List<string>>();
            result.Value = new List<string>();

            //Charger la liste des libellés automatiques du dossier et de l'etalon            
            BusinessResult<IEnumerable<LibelleAutomatique>> resultatLibelle = ChargerListeLibellesAutomatiques(domaineId, dossierId, true, contexteChargement);
            result.Merge(resultatLibelle);

            // On failure or an empty list the result holds an empty list, never null.
            if (resultatLibelle.IsSuccess && !resultatLibelle.Value.IsNullOrEmpty())
            {
                var listeFiltrer = resultatLibelle.Value;
                if (!GuidHelper.IsNullOrEmpty(categorieRecherchee))
                {
                    listeFiltrer = FiltreListeSurCategorie(domaineId, dossierId, listeFiltrer, categorieRecherchee.Value);
                }
                //Alimente la liste avec les Libellés complémentaires
                result.Value.AddRange(listeFiltrer.Select(item => item.LibellePiece).Distinct().OrderBy(lib => lib));
            }
            return result;
        }


        private IEnumerable<LibelleAutomatique> FiltreListeSurCategorie(int domaineId, Guid dossierId, IEnumerable<LibelleAutomatique> ListeAFiltrer, Guid IdCategorieRecherche)
        {
            List<LibelleAutomatique> list = new List<LibelleAutomatique>();
            if (null != ListeAFiltrer)
            {
                // Memoises category correspondence per detected category so each is resolved once
                // per call.
                Dictionary<Guid?, Guid?> cache = new Dictionary<Guid?, Guid?>();
                foreach (var item in ListeAFiltrer)
                {
                    // Labels without a detected category never match a searched category.
                    if (!GuidHelper.IsNullOrEmpty(item.CategorieDetecteeId))
                    {
                        var idCategorie = item.CategorieDetecteeId;
                        if (cache.ContainsKey(idCategorie))
                        {
                            idCategorie = cache[idCategorie];
                        }
                        else
                        {
                            //Rechercher la correspondance dans le dossier courant
                            var result = InstanceFor<CategorieDataProviderDossierCourant>(CategorieDataProviderDossierCourant.Description).TrouveCorrespondanceCategorie(domaineId, dossierId, item, true, false);
                            // A failed correspondence is not cached and the original reference
                            // category is then compared as is, so it is resolved again for the
                            // next label with that category.
                            if (result.IsSuccess)
                            {
                                cache.Add(idCategorie, result.Value);
                                idCategorie = result.Value;
                            }
                        }

                        //Comparer l'id de la catégorie trouvée avec la catégorie recherchée
                        if (GuidHelper.IsEqual(idCategorie, IdCategorieRecherche))
                        {
                            list.Add(item);
                        }
                    }
                }
            }

            return list;
        }


        /// <summary>
        /// Vérifie si le libellé fait parti des libellés automatiques.
        /// </summary>
        /// <remarks>Le libellé dois être strictement égal.</remarks>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Guid du dossier</param>
        /// <param name="libelle">Libellé à trouver</param>
        /// <param name="contexteLibelleAuto">ContexteLibelleAuto saisie ou reconnaissance</param>
        /// <returns></returns>
        public BusinessResult<bool> EstLibelleDansLibelleAuto(int domaineId, Guid dossierId, string libelle, ContexteLibelleAuto contexteLibelleAuto)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = false;

            //Charger la liste des libellés automatiques du dossier seulement ou du dossier et l'étalon
            var resultListeAuto = ChargerListeLibellesAutomatiques(domaineId, dossierId, true, contexteLibelleAuto);
            result.Merge(resultListeAuto);
            if (result.IsSuccess)
            {
                // Exact, case-sensitive comparison under the current culture.
                result.Value = resultListeAuto.Value.Any(lib => string.Equals(lib.LibellePiece, libelle, StringComparison.CurrentCulture));
            }
            return result;
        }

        /// <summary>
        /// Retourne le libellé auto le plus proche de la recherche
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Guid du dossier</param>
        /// <param name="libelleRecherche">Libellé à rechercher</param>
        /// <param name="contexteLibelleAuto">ContexteLibelleAuto</param>
        /// <param name="egaliteStricte">Charger les libellés en égalitée stricte</param>
        /// <returns></returns>
        public BusinessResult<LibelleAutomatique> RechercherSuivantLibelle(int domaineId, Guid dossierId, string libelleRecherche, ContexteLibelleAuto contexteLibelleAuto, bool egaliteStricte)
        {
            BusinessResult<LibelleAutomatique> result = new BusinessResult<LibelleAutomatique>();

            //Charger la liste des libellés automatiques du dossier seulement ou du dossier et l'étalon
            var resultListeAuto = ChargerListeLibellesAutomatiques(domaineId, dossierId, true, contexteLibelleAuto);
            result.Merge(resultListeAuto);

            // A blank search string returns a null value with success.
            if (result.IsSuccess && !string.IsNullOrWhiteSpace(libelleRecherche))
            {
                LibelleAutomatique resultat = null;

                // Ordered by NoOrdre then label so that, among several matches, the lowest order
                // number wins.
                foreach (var item in resultListeAuto.Value.OrderBy(lib => lib.NoOrdre).ThenBy(lib => lib.LibellePiece))
                {
                    if (string.Compare(item.LibellePiece, libelleRecherche, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        //On cherche en priorité dans les libelles du dossier
                        if (GuidHelper.IsEqual(item.DossierId, dossierId))
                        {
                            result.Value = item;
                            break;
                        }
                        if (null == resultat)
                        {
                            resultat = item;
                        }
                    }
                }

                //Le libellé dans le dossier n'a pas pu être trouvé, il a été trouvé dans l'étalon
                if (null == result.Value)
                {
                    result.Value = resultat;
                }

                //Hors égalité stricte, on cherche un libellé contenu dans le libellé recherché
                if (null == result.Value && !egaliteStricte)
                {
                    // Fallback: the first label, alphabetically, contained in the searched text,
                    // case-insensitively; for example "LOYER" matches "Loyer mars".
                    var candidates = resultListeAuto.Value.Where(l=> !string.IsNullOrWhiteSpace(l.LibellePiece));
                    if (candidates != null && candidates.HasElement())
                    {
                        result.Value = candidates.OrderBy(lib => lib.LibellePiece).ToList()
                            .FirstOrDefault(lib => System.Globalization.CultureInfo.CurrentCulture.CompareInfo.IndexOf(libelleRecherche, lib.LibellePiece, System.Globalization.CompareOptions.IgnoreCase) >= 0);
                    }
                }
            }
            return result;
        }

        #endregion
    }
}
