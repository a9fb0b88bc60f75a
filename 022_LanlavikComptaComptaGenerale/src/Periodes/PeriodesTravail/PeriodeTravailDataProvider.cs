using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail
{
    /// <summary>
    /// Fournisseur de données des périodes de travail.
    /// </summary>
    public class PeriodeTravailDataProvider : BusinessDataProviderBase
    {
        private static BusinessDataProviderDescription<PeriodeTravailDataProvider> _description = new BusinessDataProviderDescription<PeriodeTravailDataProvider>(ObjectScope.Private);

        /// <summary>
        /// Gets la description de fournisseur de données.
        /// </summary>
        public static BusinessDataProviderDescription<PeriodeTravailDataProvider> Description { get { return _description; } }

        private static ParalleleFullCacheDescription<Guid, PeriodeTravail, Guid> _periodeTravailCacheDescription = new ParalleleFullCacheDescription<Guid, PeriodeTravail, Guid>(ObjectScope.Private, ChargerListePeriodeTravailParalleleFullCache);

        private ParalleleFullCache<Guid, PeriodeTravail, Guid> ParalleleFullCachePeriodeTravail
        {
            get { return InstanceFor(_periodeTravailCacheDescription); }
        }

        private static BusinessResult<List<PeriodeTravail>> ChargerListePeriodeTravailParalleleFullCache(ParalleleCallBackEventArgs<Guid> e)
        {
            // Same as the period loader: take the main singleton configuration before calling the
            // service from the background load.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            return ServiceProviderHelper<IPeriodesTravailService>.Instance.ChargerListePeriodeTravail(e.Parameter);
        }

        /// <summary>
        /// Charger en arrière plan la liste des périodes de travail pour les tableaux de bord.
        /// </summary>
        public virtual void ChargerListePeriodeTravailAsync(Guid dossierId)
        {
            ParalleleFullCachePeriodeTravail.PreloadAsync(dossierId);
        }

        /// <summary>
        /// Charger la liste des périodes de travail pour les tableaux de bord.
        /// </summary>
        public virtual BusinessResult<List<PeriodeTravail>> ChargerListePeriodeTravail(Guid dossierId)
        {
            var br = new BusinessResult<List<PeriodeTravail>>();

            if (ParalleleFullCachePeriodeTravail.State == AsyncCacheState.Ready)
            {
                // When the cache is full the values are read without checking the result, and
                // ToList gives the caller its own list.
                br.Value = ParalleleFullCachePeriodeTravail.Values(dossierId).Value.ToList();
            }
            else
            {
                // On a cache miss the service is called directly, not through the cache loader.
                br = ServiceProviderHelper<IPeriodesTravailService>.Instance.ChargerListePeriodeTravail(dossierId);
                if (br.IsSuccess)
                {
                    if (br.Value != null)
                    {
                        this.ParalleleFullCachePeriodeTravail.Add(br.Value);
                    }
                    else
                    {
                        // A null service value becomes an empty list, and the cache is still
                        // marked full, so later calls do not query the service again.
                        br.Value = new List<PeriodeTravail>();
                    }

                    // Full is set only on success; a failed call leaves the state as is so the
                    // next call retries.
                    ParalleleFullCachePeriodeTravail.State = AsyncCacheState.Ready;
                }
            }


            return br;
        }

        /// <summary>
        /// Donner la période de travail selon le type pour la date du jour.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="typePeriode">Type de la période de travail recherchée.</param>
        /// <returns>Renvoi la période de travail.</returns>
        public BusinessResult<PeriodeTravail> DonnerPeriodeTravail(Guid dossierId, TypePeriodeTravail typePeriode)
        {
            BusinessResult<PeriodeTravail> br = new BusinessResult<PeriodeTravail>();
            BusinessResult<List<PeriodeTravail>> brListePeriode = this.ChargerListePeriodeTravail(dossierId);
            br.Merge(brListePeriode);

            if (br.IsSuccess && brListePeriode.Value != null)
                br.Value = brListePeriode.Value.Find(p => p.TypePeriodeTravail == typePeriode);

            return br;
        }

        /// <summary>
        /// Vider le cache des périodes de travail.
        /// </summary>
        public virtual void ViderCache()
        {
            ParalleleFullCachePeriodeTravail.Clear();
        }
    }
}
