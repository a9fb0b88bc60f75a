using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Data Provider a utilisé pour la gestion des Rubriques du dossier courant
    /// </summary>
    public class RubriqueDataProviderDossierCourant : BusinessDataProviderBase
    {
        #region Propriétés IoC

        /// <summary>
        /// One provider instance per session, and the heading cache below is session-scoped as well,
        /// so each session loads its own headings.
        /// </summary>
        private static BusinessDataProviderDescription<RubriqueDataProviderDossierCourant> _description = new BusinessDataProviderDescription<RubriqueDataProviderDossierCourant>(
            ObjectScope.Context);

        /// <summary>
        /// Enregistrement IoC
        /// </summary>
        public static BusinessDataProviderDescription<RubriqueDataProviderDossierCourant> Description
        {
            get { return _description; }
        }

        #endregion

        #region Cache

        /// <summary>
        /// Keyed by the heading's technical identifier; lookups by functional identifier scan the
        /// values instead.
        /// </summary>
        private static CacheDescription<Guid, Rubrique> _rubriqueCacheDescription =
            new CacheDescription<Guid, Rubrique>(ObjectScope.Context);

        private Cache<Guid, Rubrique> CacheRubrique
        {
            get { return InstanceFor(_rubriqueCacheDescription); }
        }

        #endregion

        /// <summary>
        /// Retourne la rubrique à partir de son identifiant fonctionnel dans le dossier courant
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">ID du dossier courant</param>
        /// <param name="rubriqueId">Identifant fonctionnel de la rubrique</param>
        /// <returns></returns>
        public BusinessResult<Rubrique> ObtenirRubrique(int domaineId, Guid dossierId, Guid rubriqueId)
        {
            BusinessResult<Rubrique> resultat = new BusinessResult<Rubrique>();
            Rubrique rubrique = null;

            // The service is called only when the key is missing and the cache has never been
            // loaded; once the cache is Loaded, an unknown identifier returns a null value with
            // success rather than reloading.
            if (!CacheRubrique.TryGetByTechnicalKey(rubriqueId, out rubrique) && CacheRubrique.State == CacheState.Empty)
            {
                resultat.Merge(RafraichirCacheRubrique(domaineId, dossierId));
                if (resultat.IsSuccess && (null == rubrique))
                {
                    // Second lookup after the refresh fills the cache; if the refresh failed, the
                    // value stays null and the merged errors are returned.
                    CacheRubrique.TryGetByTechnicalKey(rubriqueId, out rubrique);
                }
            }

            resultat.Value = rubrique;
            return resultat;
        }

        /// <summary>
        /// Retourne la rubrique à partir de son identifiant fonctionnel
        /// </summary>
        /// <param name="domaineId">ID du domaine</param>
        /// <param name="dossierId">Guid du dossier</param>
        /// <param name="rubriqueEtalon">Rubrique de l'étalon</param>
        /// <returns></returns>
        public BusinessResult<Rubrique> ObtenirRubriqueDossierEquivalentEtalon(int domaineId, Guid dossierId,
                                                                               Rubrique rubriqueEtalon)
        {
            BusinessResult<Rubrique> resultat = new BusinessResult<Rubrique>();
            resultat.Value = null;

            //Rafraichir le cache
            if (CacheRubrique.State == CacheState.Empty)
            {
                resultat.Merge(RafraichirCacheRubrique(domaineId, dossierId));
            }

            //Assurer la mise à jour OK
            if (resultat.IsSuccess)
            {
                // Matches on the functional identifier, which is shared between the reference file
                // and the current file, unlike the technical key.
                resultat.Value =
                    CacheRubrique.Values.FirstOrDefault(
                        rubrique => GuidHelper.IsEqual(rubriqueEtalon.IdFonctionnel, rubrique.IdFonctionnel));
            }

            return resultat;
        }

        /// <summary>
        /// Liste des Rubriques du dossier courant  
        /// </summary>
        /// <returns></returns>
        public BusinessResult<List<Rubrique>> ObtenirListeRubrique(int domaineId, Guid dossierId)
        {
            BusinessResult<List<Rubrique>> resultat = new BusinessResult<List<Rubrique>>();
            resultat.Value = null;

            //Rafraichir le cache
            if (CacheRubrique.State == CacheState.Empty)
            {
                resultat.Merge(RafraichirCacheRubrique(domaineId, dossierId));
            }

            //Assurer la mise à jour OK
            if (resultat.IsSuccess)
            {
                // The cache may hold headings from other domains or files, so the list is
                // filtered here on both domain and file.
                resultat.Value = CacheRubrique.Values.Where(rubrique => rubrique.DomaineId == domaineId
                                                                     && GuidHelper.IsEqual(rubrique.DossierId, dossierId)).ToList();
            }

            return resultat;
        }

        #region Méthode d'interface Cache

        /// <summary>
        /// Rafraichir le cache
        /// </summary>
        /// <param name="domaineId">ID du domaine</param>
        /// <param name="dossierId">Guid du dossier</param>
        /// <returns></returns>
        public BusinessResult RafraichirCacheRubrique(int domaineId, Guid dossierId)
        {
            BusinessResult resultat = new BusinessResult();
            // The service result is merged before it is checked, so a failure is always reported
            // to the caller even when nothing is cached.
            BusinessResult<List<Rubrique>> result = ServiceProviderHelper<IRubriqueService>.Instance.ChargerListeRubrique(domaineId, dossierId);
            resultat.Merge(result);
            if (result.IsSuccess && result.Value != null)
            {
                // The state becomes Loaded only when data was returned; a null list leaves the
                // cache Empty so the next call retries the load.
                CacheRubrique.Add(result.Value);
                CacheRubrique.State = CacheState.Loaded;
            }

            return resultat;
        }

        /// <summary>
        /// Vider le cache
        /// </summary>
        public void ViderCache()
        {
            // Clearing also resets the state, otherwise the getters would never reload after a
            // clear.
            CacheRubrique.Clear();
            CacheRubrique.State = CacheState.Empty;
        }

        #endregion

        public RubriqueDataProviderDossierCourant()
        {

        }
    }
}
