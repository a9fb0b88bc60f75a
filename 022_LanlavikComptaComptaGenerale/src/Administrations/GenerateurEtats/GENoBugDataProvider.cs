using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Fournisseur de données pour la liste des NoBug d'édition
    /// </summary>
    public class GENoBugDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// le <see cref="BusinessDataProviderDescription{T}"/>.
        /// </summary>
        public static readonly BusinessDataProviderDescription<GENoBugDataProvider> Description = new BusinessDataProviderDescription<GENoBugDataProvider>(ObjectScope.Context);

        /// <summary>
        /// Le cach des NoBug.
        /// </summary>
        public Cache<string, string> GENoBugCache => InstanceFor(GENoBugCacheDescription);

        /// <summary>
        /// La description des caches des NoBug.
        /// </summary>
        private static readonly CacheDescription<string, string> GENoBugCacheDescription = new CacheDescription<string, string>(ObjectScope.Context);

        /// <summary>
        /// Permet d'obtenir la liste des NoBug.
        /// </summary>
        /// <returns>Le résultat.</returns>
        public BusinessResult<IEnumerable<string>> ObtenirListeNoBug()
        {
            BusinessResult<IEnumerable<string>> result = new BusinessResult<IEnumerable<string>>();

            // The server is queried only while the cache needs refreshing. Once loaded, later
            // calls read the cache alone.
            if (GENoBugCache.State == CacheState.Empty)
            {
                var listeNoBugResult = ServiceProviderHelper<IDiffusionGEService>.Instance.ChargerListeNoBug();
                result.Merge(listeNoBugResult);

                if (result.IsSuccess)
                {
                    // On failure the cache stays MustRefresh, so the next call tries again while
                    // this one returns the current cached values.
                    CompleterCache(listeNoBugResult.Value);
                }
            }

            result.Value = GENoBugCache.Values;
            return result;
        }

        /// <summary>
        /// Permet de compléter le cache des NoBug.
        /// </summary>
        /// <param name="listeNoBug">La liste des NoBug remontés du serveur.</param>
        private void CompleterCache(List<string> listeNoBug)
        {
            if (listeNoBug != null)
            {
                foreach (var currentNumero in listeNoBug)
                {
                    // Each number is both key and value, so the cache acts as a set of numbers.
                    GENoBugCache.Add(currentNumero, currentNumero);
                }
            }

            // The cache is marked loaded even when the server returned null, so an empty list is
            // not requested again.
            GENoBugCache.State = CacheState.Loaded;
        }
    }
}
