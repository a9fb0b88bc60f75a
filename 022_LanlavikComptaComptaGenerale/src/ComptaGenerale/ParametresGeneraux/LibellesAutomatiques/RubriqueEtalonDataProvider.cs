/*
 * Caches the headings of a reference file in a context-scoped cache and serves them by key or as a
 * full list. Lookups call IRubriqueService to fill the cache on first use, while State is Empty; a
 * successful load sets State to Loaded, and ViderCache clears the entries and sets State back to
 * Empty so the next lookup reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    public class RubriqueEtalonDataProvider : BusinessDataProviderBase
    {
        #region Propriétés IoC

        private static BusinessDataProviderDescription<RubriqueEtalonDataProvider> _description = new BusinessDataProviderDescription<RubriqueEtalonDataProvider>(
            ObjectScope.Context);

        /// <summary>
        /// Enregistrement IoC
        /// </summary>
        public static BusinessDataProviderDescription<RubriqueEtalonDataProvider> Description
        {
            get { return _description; }
        }

        #endregion

        #region Cache

        private static CacheDescription<Guid, Rubrique> _rubriqueEtalonCacheDescription =
            new CacheDescription<Guid, Rubrique>(ObjectScope.Context);


        private Cache<Guid, Rubrique> CacheEtalonRubrique
        {
            get { return InstanceFor(_rubriqueEtalonCacheDescription); }
        }

        #endregion

        public RubriqueEtalonDataProvider()
        {
            // Marks the cache Empty when the provider is built, so the first lookup runs a load.
            CacheEtalonRubrique.State = CacheState.Empty;
        }

        #region API publique

        /// <summary>
        /// Retourne la rubrique à partir de son identifiant fonctionnel
        /// </summary>
        /// <param name="dossierId">Guid du dossier étalon</param>
        /// <param name="rubriqueId">Id fonctionnel de la rubique</param>
        /// <returns></returns>
        public BusinessResult<Rubrique> ObtenirRubriqueEtalon(Guid dossierId, Guid rubriqueId)
        {
            BusinessResult<Rubrique> resultat = new BusinessResult<Rubrique>();
            Rubrique rubrique = null;

            // The service is called only when the key is missing and no load has succeeded yet.
            // Once State is Loaded, an unknown key returns success with a null value and no
            // reload.
            if (!CacheEtalonRubrique.TryGetByTechnicalKey(rubriqueId, out rubrique) && CacheEtalonRubrique.State == CacheState.Empty)
            {
                resultat.Merge(RaffraichirCacheRubriqueEtalon(dossierId));
                // The second lookup runs only after a successful refresh. If the load fails, the
                // errors are merged into the result and the value stays null.
                if (resultat.IsSuccess && (null == rubrique))
                {
                    CacheEtalonRubrique.TryGetByTechnicalKey(rubriqueId, out rubrique);
                }
            }

            resultat.Value = rubrique;
            return resultat;
        }

        /// <summary>
        /// Liste des Rubriques du dossier étalon  
        /// </summary>
        /// <returns></returns>
        public BusinessResult<List<Rubrique>> ObtenirListeRubriqueEtalon(Guid dossierId)
        {
            BusinessResult<List<Rubrique>> result = new BusinessResult<List<Rubrique>>();
            result.Value = null;

            //Rafraichir le cache
            if (CacheEtalonRubrique.State == CacheState.Empty)
            {
                // Loads only while the cache is Empty. Once loaded, the cache keeps the first
                // file's headings until ViderCache, whatever dossierId later calls pass.
                result.Merge(RaffraichirCacheRubriqueEtalon(dossierId));
            }

            //Assurer la mise à jour OK
            if (result.IsSuccess)
            {
                // Returns a new list of every cached heading without filtering on dossierId. On
                // refresh failure the value stays null rather than empty.
                result.Value = CacheEtalonRubrique.Values.ToList();
            }

            return result;
        }

        #endregion

        #region Méthode d'interface Cache

        /// <summary>
        /// Rafraichir le cache
        /// </summary>
        /// <param name="dossierId">Guid du dossier étalon</param>
        /// <returns></returns>
        public BusinessResult RaffraichirCacheRubriqueEtalon(Guid dossierId)
        {
            BusinessResult resultat = new BusinessResult();
            BusinessResult<List<Rubrique>> result = ServiceProviderHelper<IRubriqueService>.Instance.ChargerListeRubriqueEtalon(dossierId);
            resultat.Merge(result);
            // A failed call or a null list leaves State unchanged, so a later lookup tries the
            // load again.
            if (result.IsSuccess && result.Value != null)
            {
                CacheEtalonRubrique.Add(result.Value);
                CacheEtalonRubrique.State = CacheState.Loaded;
            }
            return resultat;
        }

        /// <summary>
        /// Vider le cache
        /// </summary>
        public void ViderCache()
        {
            CacheEtalonRubrique.Clear();
            CacheEtalonRubrique.State = CacheState.Empty;
        }

        #endregion
    }
}
