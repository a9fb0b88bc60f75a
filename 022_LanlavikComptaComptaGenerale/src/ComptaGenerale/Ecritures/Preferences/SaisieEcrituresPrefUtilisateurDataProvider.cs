/*
 * Supplies the user-level journal-entry preferences by plugging the user-preference service, used
 * for both service roles, and its rules into the generic base. It adds a context-scope cache of
 * the entry masks each user may reach. ChargerListeMasquesAccessibles reads that cache by user id
 * and calls the service only on a miss. AlimenterCacheListeMasquesAccessibles lets a caller fill
 * the cache directly.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    public class SaisieEcrituresPrefUtilisateurDataProvider : PreferenceUtilisateurDataProviderBase<SaisieEcrituresPrefUtilisateurDataProvider, CO_PrefEcritureUtilisateur, SaisieEcrituresPrefUtilisateurAttribute, SaisieEcrituresPrefUtilisateur>
    {
        private static CacheDescription<Guid, List<MasqueSaisieEcriture>> _cacheListeMasqueAccessible = new CacheDescription<Guid, List<MasqueSaisieEcriture>>(ObjectScope.Context);

        private Cache<Guid, List<MasqueSaisieEcriture>> CacheListeMasqueAccessible
        {
            get { return base.InstanceFor<Cache<Guid, List<MasqueSaisieEcriture>>>(_cacheListeMasqueAccessible); }
        }

        protected override IPreferenceValeurService<CO_PrefEcritureUtilisateur> ServicePreferenceValeur
        {
            get { return ServiceProviderHelper<IEcriturePrefUtilisateurService>.Instance; }
        }

        protected override IPreferenceComptaService<SaisieEcrituresPrefUtilisateur> ServicePreferenceCompta
        {
            get { return ServiceProviderHelper<IEcriturePrefUtilisateurService>.Instance; }
        }

        protected override PreferenceRulesBase<SaisieEcrituresPrefUtilisateur> PreferenceRules
        {
            get { return new SaisieEcrituresPrefUtilisateurRules(); }
        }

        public BusinessResult<List<MasqueSaisieEcriture>> ChargerListeMasquesAccessibles(Guid dossierId, Guid utilisateurId)
        {
            BusinessResult<List<MasqueSaisieEcriture>> resultat = null;
            List<MasqueSaisieEcriture> listeEnCache;
            // The cache key is the user id alone; dossierId is used only on a miss. A list cached
            // for one dossier is therefore returned for any other dossier within the same context.
            if (!CacheListeMasqueAccessible.TryGetByTechnicalKey(utilisateurId, out listeEnCache))
            {
                resultat = ServiceProviderHelper<IEcriturePrefUtilisateurService>.Instance.ChargerListeMasqueEcriAccessibles(dossierId, utilisateurId);
                // Failed calls and null lists are not cached, so the next call asks the service
                // again.
                if (resultat.IsSuccess && resultat.Value != null)
                {
                    CacheListeMasqueAccessible.Add(utilisateurId, resultat.Value);
                }
            }
            else
            {
                resultat = new BusinessResult<List<MasqueSaisieEcriture>>();
                resultat.Value = listeEnCache;
            }
            // The caller always gets a non-null list. After a failed service call this is an empty
            // list, while the result still carries the failure.
            if (resultat.Value == null)
            {
                resultat.Value = new List<MasqueSaisieEcriture>();
            }
            return resultat;
        }

        public void AlimenterCacheListeMasquesAccessibles(List<MasqueSaisieEcriture> listeMasqueAccessible, Guid utilisateurId)
        {
            // Filling the cache here means a later ChargerListeMasquesAccessibles for this user
            // returns this list without calling the service.
            CacheListeMasqueAccessible.Add(utilisateurId, listeMasqueAccessible);
        }

        public SaisieEcrituresPrefUtilisateurDataProvider()
        {
        }
    }
}
