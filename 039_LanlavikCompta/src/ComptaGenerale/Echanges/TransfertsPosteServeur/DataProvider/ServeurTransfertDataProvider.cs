/*
 * Keeps the transfer servers returned by ITransfertsPosteServeurService in a cache keyed by
 * NomServeur, and loads it lazily whenever its state isn't Loaded. ChargerListeServeurTransfert
 * returns every cached server as a new list, and DonneServeurTransfertParId looks one up by name.
 * Both go through ChargerCacheServeurTransfert first when the cache isn't Loaded. InvaliderCache
 * only resets the state; the entries are dropped by the clear at the start of the next load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DataProvider
{
    public class ServeurTransfertDataProvider : BusinessDataProviderBase
    {
        #region Constantes privées

        private static BusinessDataProviderDescription<ServeurTransfertDataProvider> _description = new BusinessDataProviderDescription<ServeurTransfertDataProvider>(ObjectScope.Context);
        private static CacheDescription<String, ServeurTransfert> _ServeurTransfertCacheDescription = new CacheDescription<String, ServeurTransfert>(ObjectScope.Context);
        #endregion
        

        #region Méthodes Publiques

        /// <summary>
        /// Description du DataProvider
        /// </summary>
        public static BusinessDataProviderDescription<ServeurTransfertDataProvider> DataProviderDescription
        {
            get { return _description; }
        }

        #endregion

        #region Propriétés Privées

        private Cache<String, ServeurTransfert> ServeurTransfertCache
        {
            get { return InstanceFor(_ServeurTransfertCacheDescription); }
        }

        #endregion

        #region Méthodes Publiques

        /// <summary>
        /// Méthode pour retourner la liste des ServeurTransfert
        /// </summary>
        /// <returns>La liste des ServeurTransfert.</returns>
        public BusinessResult<List<ServeurTransfert>> ChargerListeServeurTransfert()
        {
            var result = new BusinessResult<List<ServeurTransfert>>();

            // Value is filled even when the load failed. Because the load clears the cache before
            // calling the service, a failure returns an empty list together with the merged
            // errors.
            if (ServeurTransfertCache.State != CacheState.Loaded)
            {
                BusinessResult resultChargerServeurTransfert = ChargerCacheServeurTransfert();
                result.Merge(resultChargerServeurTransfert);
            }

            // ToList builds a separate list, so adding or removing items in it does not change the
            // cache.
            result.Value = ServeurTransfertCache.Values.ToList();
            return result;
        }
        #endregion

        #region Méthodes Privées

        /// <summary>
        /// Charge en cache les ServeurTransfert
        /// </summary>
        /// <returns></returns>
        private BusinessResult ChargerCacheServeurTransfert()
        {
            // Like the site cache, this load starts by clearing, so a reload never keeps stale
            // or duplicate servers.
            var result = new BusinessResult();
            ServeurTransfertCache.Clear();
            BusinessResult<List<ServeurTransfert>> listeServeurTransfert = ServiceProviderHelper<ITransfertsPosteServeurService>.Instance.ChargerListeServeurTransfert();
            result.Merge(listeServeurTransfert);
            // The state becomes Loaded only when at least one server came back. An empty result
            // leaves the cache empty and not Loaded, so the next call queries the service again.
            if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listeServeurTransfert.Value))
            {
                foreach (var serveurTransfert in listeServeurTransfert.Value)
                {
                    // Entries are keyed by NomServeur, so that same name is what
                    // DonneServeurTransfertParId must receive.
                    ServeurTransfertCache.Add(serveurTransfert.NomServeur, serveurTransfert);
                }
                ServeurTransfertCache.State = CacheState.Loaded;
            }

            return result;
        }

        /// <summary>
        /// Méthode pour retourner le ServeurTransfert correspondant à l'identifiant passé en paramètre
        /// </summary>
        /// <param name="identifiant">identifiant du ServeurTransfert</param>
        /// <returns>Le ServeurTransfert correspondant à l'identifiant</returns>
        public BusinessResult<ServeurTransfert> DonneServeurTransfertParId(string identifiant)
        {
            var result = new BusinessResult<ServeurTransfert>();

            // A null, empty or blank identifier returns an empty successful result without
            // touching the cache or the service.
            if (!String.IsNullOrWhiteSpace(identifiant))
            {
                if (ServeurTransfertCache.State != CacheState.Loaded)
                {
                    BusinessResult resultChargerSites = ChargerCacheServeurTransfert();
                    result.Merge(resultChargerSites);
                }
                ServeurTransfert serveurTransfert;
                // An unknown name or a failed load leaves Value null, so callers should check both
                // IsSuccess and Value.
                if (result.IsSuccess && ServeurTransfertCache.TryGetByTechnicalKey(identifiant, out serveurTransfert))
                {
                    result.Value = serveurTransfert;
                }
            }
            return result;
        }

        /// <summary>
        /// Invalide le cache des ServeurTransfert
        /// </summary>
        public void InvaliderCache()
        {
            // Unlike the group and sector providers, only the state changes here; stale entries
            // remain until the next load clears them.
            ServeurTransfertCache.State = CacheState.Empty;
        }
        #endregion
    }
}
