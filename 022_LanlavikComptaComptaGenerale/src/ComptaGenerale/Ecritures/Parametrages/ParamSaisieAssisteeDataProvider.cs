/*
 * Serves the assisted-entry settings, grouped by account root and by journal type, from two caches
 * that are filled on first demand. Each list method checks its cache state. When the cache is not
 * loaded yet, it loads the current dossier and asks ParamSaisieAssisteeRules which dossier ids and
 * numbers apply. It then calls the remote service, stores the returned aggregates and marks the
 * cache Loaded. Single-item lookups run that list load only when the cache is Empty, then read by
 * technical key. The two Invalider methods clear a cache so the next call reloads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    public class ParamSaisieAssisteeDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// All three descriptions use application scope, so every InstanceFor call that passes the
        /// same description resolves the cache declared here.
        /// </summary>
        private static BusinessDataProviderDescription<ParamSaisieAssisteeDataProvider> _description = new BusinessDataProviderDescription<ParamSaisieAssisteeDataProvider>(ObjectScope.Application);
        private static CacheDescription<string, AgregatParamCompte> AgregatParamCompteCacheDescription = new CacheDescription<string, AgregatParamCompte>(ObjectScope.Application);
        private static CacheDescription<TypeJournal, AgregatParamJournaux> AgregatParamJournauxCacheDescription = new CacheDescription<TypeJournal, AgregatParamJournaux>(ObjectScope.Application);

        public static BusinessDataProviderDescription<ParamSaisieAssisteeDataProvider> Description
        {
            get { return _description; }
        }

        /// <summary>
        /// The cache is resolved through InstanceFor on every access rather than held in a field,
        /// so a cleared or replaced cache is seen on the next read.
        /// </summary>
        private Cache<string, AgregatParamCompte> AgregatParamCompteCache
        {
            get { return base.InstanceFor<Cache<string, AgregatParamCompte>>(AgregatParamCompteCacheDescription); }
        }

        private Cache<TypeJournal, AgregatParamJournaux> AgregatParamJournauxCache
        {
            get { return base.InstanceFor<Cache<TypeJournal, AgregatParamJournaux>>(AgregatParamJournauxCacheDescription); }
        }

        public BusinessResult<List<AgregatParamCompte>> ObtientListeAgregatParamCompte(Guid dossierId)
        {
            BusinessResult<List<AgregatParamCompte>> resultat = new BusinessResult<List<AgregatParamCompte>>();
            // A Loaded cache is answered from memory with a new list of its values, and no service
            // call is made.
            if (AgregatParamCompteCache.State == CacheState.Loaded)
            {
                resultat.Value = AgregatParamCompteCache.Values.ToList();
            }
            else if (AgregatParamCompteCache.State == CacheState.Empty || !AgregatParamCompteCache.Values.HasElement())
            {
                BusinessResult<Dossier> resultatDossier = base.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
                // Merging keeps a failure to load the dossier in the returned result; in that case
                // nothing is fetched and the cache state is left unchanged.
                resultat.Merge(resultatDossier);
                Guid? dossierId1 = null;
                Guid? dossierId2 = null;
                Guid? dossierId3 = null;
                int? numero1 = null;
                int? numero2 = null;
                if (resultatDossier.IsSuccess && resultatDossier.Value != null)
                {
                    ParamSaisieAssisteeRules.DonneDossiersIdACharger(resultatDossier.Value, out dossierId1, out dossierId2, out numero1, out dossierId3, out numero2);
                    // The result object is replaced here by the service result, so messages merged
                    // from the dossier load are not carried past this point.
                    resultat = ServiceProviderHelper<IParamSaisieAssisteeService>.Instance.ChargerListeAgregatParamCompte(dossierId1, dossierId2, numero1, dossierId3, numero2);
                    if (resultat.IsSuccess)
                    {
                        if (resultat.Value != null)
                        {
                            // The stored aggregates are later found by account root through
                            // TryGetByTechnicalKey.
                            AgregatParamCompteCache.Add((IEnumerable<AgregatParamCompte>)resultat.Value);
                        }
                        else
                        {
                            // A successful call with no value still yields a non-null empty list.
                            // The cache is still marked Loaded, so later calls return that empty
                            // list without asking the service again.
                            resultat.Value = new List<AgregatParamCompte>();
                        }
                        // Loaded is set only on success; after a failure the state stays as it
                        // was, so the next call tries again.
                        AgregatParamCompteCache.State = CacheState.Loaded;
                    }
                }
            }
            return resultat;
        }

        public BusinessResult<AgregatParamCompte> ObtientAgregatParamCompte(string racineCompte, Guid dossierId)
        {
            BusinessResult<AgregatParamCompte> resultat = new BusinessResult<AgregatParamCompte>();
            // Only an Empty cache triggers the list load, and its messages are merged here. A root
            // that is not found leaves Value unset and adds no message.
            if (AgregatParamCompteCache.State == CacheState.Empty)
            {
                resultat.Merge(ObtientListeAgregatParamCompte(dossierId));
            }
            AgregatParamCompte agregat;
            if (AgregatParamCompteCache.TryGetByTechnicalKey(racineCompte, out agregat))
            {
                resultat.Value = agregat;
            }
            return resultat;
        }

        public BusinessResult<List<AgregatParamJournaux>> ObtientListeAgregatParamJournaux(Guid dossierId)
        {
            BusinessResult<List<AgregatParamJournaux>> resultat = new BusinessResult<List<AgregatParamJournaux>>();
            if (AgregatParamJournauxCache.State == CacheState.Loaded)
            {
                resultat.Value = AgregatParamJournauxCache.Values.ToList();
            }
            // This test is a separate if, not an else-if. A Loaded cache with no elements
            // therefore has its values copied and then goes through the load again.
            if (AgregatParamJournauxCache.State == CacheState.Empty || !AgregatParamJournauxCache.Values.HasElement())
            {
                BusinessResult<Dossier> resultatDossier = base.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
                resultat.Merge(resultatDossier);
                Guid? dossierId1 = null;
                Guid? dossierId2 = null;
                Guid? dossierId3 = null;
                int? numero1 = null;
                int? numero2 = null;
                if (resultatDossier.IsSuccess && resultatDossier.Value != null)
                {
                    ParamSaisieAssisteeRules.DonneDossiersIdACharger(resultatDossier.Value, out dossierId1, out dossierId2, out numero1, out dossierId3, out numero2);
                    resultat = ServiceProviderHelper<IParamSaisieAssisteeService>.Instance.ChargerListeAgregatParamJournaux(dossierId1, dossierId2, numero1, dossierId3, numero2);
                    if (resultat.IsSuccess)
                    {
                        if (resultat.Value != null)
                        {
                            AgregatParamJournauxCache.Add((IEnumerable<AgregatParamJournaux>)resultat.Value);
                        }
                        else
                        {
                            resultat.Value = new List<AgregatParamJournaux>();
                        }
                        AgregatParamJournauxCache.State = CacheState.Loaded;
                    }
                }
            }
            return resultat;
        }

        public BusinessResult<AgregatParamJournaux> ObtientAgregatParamJournaux(TypeJournal typeJournal, Guid dossierId)
        {
            BusinessResult<AgregatParamJournaux> resultat = new BusinessResult<AgregatParamJournaux>();
            // Same pattern as the account lookup, keyed by journal type.
            if (AgregatParamJournauxCache.State == CacheState.Empty)
            {
                resultat.Merge(ObtientListeAgregatParamJournaux(dossierId));
            }
            AgregatParamJournaux agregat;
            if (AgregatParamJournauxCache.TryGetByTechnicalKey(typeJournal, out agregat))
            {
                resultat.Value = agregat;
            }
            return resultat;
        }

        /// <summary>
        /// Clearing goes through the description, so it affects the cache that every provider
        /// instance resolves from it.
        /// </summary>
        public virtual void InvaliderAgregatParamCompteCache()
        {
            CacheHelper.ClearAllCache(AgregatParamCompteCacheDescription);
        }

        public virtual void InvaliderAgregatParamJournauxCache()
        {
            CacheHelper.ClearAllCache(AgregatParamJournauxCacheDescription);
        }

        public ParamSaisieAssisteeDataProvider()
        {
        }
    }
}
