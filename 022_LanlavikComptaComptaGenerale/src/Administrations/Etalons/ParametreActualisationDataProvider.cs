/*
 * Loads every ParametreActualisation from IParametreActualisationService into an
 * application-scoped cache keyed by string, then exposes two filtered views of it.
 * ChargerListeParametre does the loading, and both public methods call it first, narrowing the
 * result by concept only when the load succeeded. The cache is marked Loaded only when the call
 * succeeds with a non-null list, so a failed or empty response is fetched again on the next call.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Data provider des paramètres de personnalisation des libellés dans les écritures d'amortissement et d'emprunt construites depuis un étalon
    /// </summary>
    public class ParametreActualisationDataProvider : BusinessDataProviderBase
    {
        #region Descriptif du data provider
        /// <summary>
        /// Descriptif du data provider
        /// </summary>
        private static BusinessDataProviderDescription<ParametreActualisationDataProvider> _description = new BusinessDataProviderDescription<ParametreActualisationDataProvider>(ObjectScope.Application);

        /// <summary>
        /// Descriptif du data provider
        /// </summary>
        public static BusinessDataProviderDescription<ParametreActualisationDataProvider> Description
        {
            get { return _description; }
        }
        #endregion

        /// <summary>
        /// Description du cache
        /// </summary>
        private static CacheDescription<string, ParametreActualisation> _parametreActualisationCacheDescription = new CacheDescription<string, ParametreActualisation>(ObjectScope.Application);

        private Cache<string, ParametreActualisation> ParametreActualisationCache
        {
            get { return InstanceFor(_parametreActualisationCacheDescription); }
        }

        private BusinessResult<IEnumerable<ParametreActualisation>> ChargerListeParametre()
        {
            var br = new BusinessResult<IEnumerable<ParametreActualisation>>();

            if (ParametreActualisationCache.State != CacheState.Loaded)
            {
                var paReponse = ServiceProviderHelper<IParametreActualisationService>.Instance.ChargerListeParametreActualisation();
                br.Merge(paReponse);
                // A failure or a null list leaves the state unchanged, so a missing answer is
                // never cached as a loaded one.
                if (br.IsSuccess && paReponse.Value != null)
                {
                    ParametreActualisationCache.Add(paReponse.Value);
                    ParametreActualisationCache.State = CacheState.Loaded;
                }
            }

            // Value is set from the cache even when the load failed, so callers get whatever the
            // cache held, possibly nothing, alongside the merged errors.
            br.Value = ParametreActualisationCache.Values;

            return br;
        }

        public BusinessResult<IEnumerable<ParametreActualisation>> ChargerListeParametreActualisationEtalon()
        {
            var br = this.ChargerListeParametre();
            // When the load failed, the unfiltered cache contents come back with the errors, so
            // callers should check IsSuccess before using Value.
            if (br.IsSuccess)
            {
                // Keeps the ten concepts listed here. None of them appears in the user filter, so
                // a parameter is returned by at most one public method, and concepts in neither
                // list are returned by neither.
                br.Value = br.Value.Where(p => p.ParametreActualisationConcept == ParametreActualisationConcept.IMMOComptes ||
                    p.ParametreActualisationConcept == ParametreActualisationConcept.IMMOJournaux ||
                    p.ParametreActualisationConcept == ParametreActualisationConcept.EMPRComptes ||
                    p.ParametreActualisationConcept == ParametreActualisationConcept.EMPRJournaux ||
                    p.ParametreActualisationConcept == ParametreActualisationConcept.EMPRTauxPolitique ||
                    p.ParametreActualisationConcept == ParametreActualisationConcept.EMPRTauxMarche ||
                    p.ParametreActualisationConcept == ParametreActualisationConcept.STKComptes ||
                    p.ParametreActualisationConcept == ParametreActualisationConcept.STKJournaux ||
                    p.ParametreActualisationConcept == ParametreActualisationConcept.TVAComptes ||
                    p.ParametreActualisationConcept == ParametreActualisationConcept.TVAJournaux);
            }

            return br;
        }

        public BusinessResult<IEnumerable<ParametreActualisation>> ChargerListeParametreActualisationUtilisateur()
        {
            var br = this.ChargerListeParametre();
            if (br.IsSuccess)
            {
                // Where is deferred, so this three-concept filter runs each time the caller
                // enumerates Value, not when this method returns.
                br.Value = br.Value.Where(p => p.ParametreActualisationConcept == ParametreActualisationConcept.AMORTIMMO ||
                    p.ParametreActualisationConcept == ParametreActualisationConcept.AMORTIMMOTauxComptable ||
                    p.ParametreActualisationConcept == ParametreActualisationConcept.EXTOURNEEMPR);
            }

            return br;
        }
    }
}
