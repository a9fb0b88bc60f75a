/*
 * Loads an Entreprise by its identifier through a cache of application scope. IEntrepriseService
 * is called only when the identifier is not already cached.
 */
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises
{
    public class EntrepriseContextDataProvider : BusinessDataProviderBase
    {
        public static BusinessDataProviderDescription<EntrepriseContextDataProvider> Description { get; } = new BusinessDataProviderDescription<EntrepriseContextDataProvider>(ObjectScope.Application);

        private static CacheDescription<Guid, Entreprise> _entrepriseCacheDescription = new CacheDescription<Guid, Entreprise>(ObjectScope.Application);
        private Cache<Guid, Entreprise> EntrepriseCache => InstanceFor(_entrepriseCacheDescription);

        public BusinessResult<Entreprise> ChargerEntrepriseParId(Guid entrepriseId)
        {
            BusinessResult<Entreprise> brs;

            if (!EntrepriseCache.TryGetByTechnicalKey(entrepriseId, out Entreprise entreprise))
            {
                brs = ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(entrepriseId);
                if (brs.IsSuccess)
                {
                    // Only successful reads are stored. A failed lookup is therefore retried on
                    // the next call rather than remembered.
                    EntrepriseCache.Add(entrepriseId, brs.Value);
                }
            }
            else
            {
                // On a cache hit, a new wrapper is built around the cached instance, and it
                // carries no errors or messages.
                brs = new BusinessResult<Entreprise>() { Value = entreprise };
            }

            return brs;
        }
    }
}
