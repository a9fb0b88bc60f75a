using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Fournisseur de données des paramétrages de publication de fichiers, chargés une fois par le service
    /// et gardés en cache par code.
    /// </summary>
    public class FournisseurDonneesParamPublicationFichier : FullCachedBusinessDataProviderBase<FournisseurDonneesParamPublicationFichier, string, ParamPublicationFichier>
    {
        /// <summary>
        /// Description du cache.
        /// </summary>
        private static readonly CacheDescription<string, ParamPublicationFichier> _cacheDescription = new CacheDescription<string, ParamPublicationFichier>(ObjectScope.Application);

        /// <summary>
        /// Retourne la description du cache.
        /// </summary>
        protected override CacheDescription<string, ParamPublicationFichier> GetCacheDescription()
        {
            return _cacheDescription;
        }

        /// <summary>
        /// Charge la liste des paramétrages de publication depuis le service.
        /// </summary>
        protected override BusinessResult<IEnumerable<ParamPublicationFichier>> LoadEntities()
        {
            var result = new BusinessResult<IEnumerable<ParamPublicationFichier>>();
            BusinessResult<List<ParamPublicationFichier>> chargement = ServiceProviderHelper<IParamPublicationFichierService>.Instance.ChargerListeParamPublicationFichier();
            result.Merge(chargement);
            result.Value = chargement.Value ?? new List<ParamPublicationFichier>();
            return result;
        }
    }
}
