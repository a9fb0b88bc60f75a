using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Contracts;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Fournisseur de données métier pour les dossiers permanents.
    /// Utilise un DataProvider asynchrone chargeant les données du DP en cache.
    /// Lors de l'appel de loadAsync sur le Dp le chargement des données s'effectue en asynchrone.
    /// Lors de l'appel de la methode de chargement normal, la capture est effectue. 
    /// </summary>
    public class DPEntrepriseDataProvider : BusinessDataProviderBase
    {
        #region Public

        private static BusinessDataProviderDescription<DPEntrepriseDataProvider> _description = new BusinessDataProviderDescription<DPEntrepriseDataProvider>(ObjectScope.Application);

        /// <summary>
        /// Description du dataProvider permettant de le descendre dans l'arbre d'héritation des dataProvider.
        /// </summary>
        public static BusinessDataProviderDescription<DPEntrepriseDataProvider> Description
        {
            get { return _description; }
        }

        #endregion

        #region Private - Parallele Full Cache

        private static ParalleleFullCacheDescription<Guid, DPEntreprise, Guid> _paralleleFullCacheDescriptionDPEntreprise = new ParalleleFullCacheDescription<Guid, DPEntreprise, Guid>(ObjectScope.Private, ChargerDPEntrepriseParalleleFullCache);

        private ParalleleFullCache<Guid, DPEntreprise, Guid> _paralleleFullCacheDPEntreprise
        {
            get { return InstanceFor<ParalleleFullCache<Guid, DPEntreprise, Guid>>(_paralleleFullCacheDescriptionDPEntreprise); }
        }

        /// <summary>
        /// Runs on the cache's background load for one dossier id and returns a one-element list.
        /// The service call's violations are merged so the cache sees a failed load, but its Value
        /// is added even when null.
        /// </summary>
        private static BusinessResult<List<DPEntreprise>> ChargerDPEntrepriseParalleleFullCache(ParalleleCallBackEventArgs<Guid> e)
        {
            // The background load runs outside the main singleton's context, so the service
            // configuration is copied from it before any service call.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();

            BusinessResult<List<DPEntreprise>> result = new BusinessResult<List<DPEntreprise>>
            {
                Value = new List<DPEntreprise>()
            };
            BusinessResult<DPEntreprise> dPEntrepriseChargee = ServiceProviderHelper<IDonneeParametreeDPEtContexteService>.Instance.ChargerDPEntreprise(e.Parameter);
            result.Merge(dPEntrepriseChargee);
            result.Value.Add(dPEntrepriseChargee.Value);
            return result;
        }

        #endregion

        #region Public - Parallele Full Cache

        /// <summary>
        /// Lance le chargement asynchrone en cache du dossier permanent d'un dossier.
        /// </summary>
        /// <param name="dossierId">Clé d'identification du Dossier en cache. </param>
        public void ChargerDPEntrepriseAsync(Guid dossierId)
        {
            _paralleleFullCacheDPEntreprise.PreloadAsync(dossierId);
        }

        /// <summary>
        /// Vide le cache des dossiers permanents.
        /// </summary>
        public void ViderCache()
        {
            _paralleleFullCacheDPEntreprise.Clear();
        }

        /// <summary>
        /// Remplis le cache
        /// </summary>
        /// <param name="dossierId">Clé d'identification du Dossier en cache. </param>
        /// <returns>Renvoit le resultat de la capture s'il y a une erreur</returns>
        public BusinessResult RemplirCache(Guid dossierId)
        {
            // Only the merged violations are exposed; the loaded value is dropped. Calling this
            // while loading fills the cache on the fly.
            return this.ChargerDPEntreprise(dossierId);
        }

        /// <summary>
        /// Recupere une DPEntreprise du cache s'il a pu être charge avec succès.
        /// Sinon s'il n'existe pas déjà dans le cache le charge depuis la base à la volée.
        /// </summary>
        /// <param name="dossierId">Id du dossier permanent souhaité.</param>
        /// <returns>DPEntreprise chargée.</returns>
        public BusinessResult<DPEntreprise> ChargerDPEntreprise(Guid dossierId)
        {
            BusinessResult<DPEntreprise> result = new BusinessResult<DPEntreprise>();

            //Si le cache n'a pas eu le temps d'être chargé correctement on va chercher à la volée
            if (_paralleleFullCacheDPEntreprise.State == AsyncCacheState.InProgress)
            {
                BusinessResult<DPEntreprise> serviceResult = ServiceProviderHelper<IDonneeParametreeDPEtContexteService>.Instance.ChargerDPEntreprise(dossierId);

                result.Merge(serviceResult);

                // Only a successful, non-null result is cached. On failure the cache state stays
                // Loading, so the next call goes back to the service.
                if (result.IsSuccess && serviceResult.Value != null)
                {
                    result.Value = serviceResult.Value;

                    BusinessResult<bool> containResult = _paralleleFullCacheDPEntreprise.ContainsByTechnicalKey(dossierId);
                    result.Merge(containResult);

                    //on alimente le cache avec cette DPEntreprise pour ne pas avoir à la recharger ensuite

                    if (containResult.IsSuccess)
                    {
                        // The background load may have stored this id in the meantime, so Add runs
                        // only when it is absent, to avoid a duplicate entry.
                        if (!containResult.Value)
                        {
                            _paralleleFullCacheDPEntreprise.Add(dossierId, serviceResult.Value);
                        }
                    }

                    // The state is forced to Loaded even if the background load has not finished.
                    // Later calls then read only from the cache.
                    _paralleleFullCacheDPEntreprise.State = AsyncCacheState.Ready;
                }
            }
            else
            {
                // Outside Loading, the cache is read without checking the Values result. An id
                // that is not cached gives null through FirstOrDefault.
                result.Value = _paralleleFullCacheDPEntreprise.Values(dossierId).Value.FirstOrDefault();
            }
            return result;
        }

        /// <summary>
        /// Indique si le cache est complètement charge ou pas.
        /// </summary>
        /// <returns>Vrai si le cache est chargé.</returns>
        public bool EstCacheComplet()
        {
            // Loaded can also be set by ChargerDPEntreprise after a single direct load, not only
            // when the background load completes.
            return _paralleleFullCacheDPEntreprise.State == AsyncCacheState.Ready;
        }

        #endregion
    }

}
