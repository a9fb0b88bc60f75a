using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.Entreprises;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.Client
{
    /// <summary>
    /// Fournisseur d’associes.
    /// </summary>
    public class AssocieDataProvider : BusinessDataProviderBase
    {
        #region Description

        // DataProviderDescription de AssocieDataProvider
        private static BusinessDataProviderDescription<AssocieDataProvider> _description = new BusinessDataProviderDescription<AssocieDataProvider>(
            ObjectScope.Context);

        /// <summary>
        /// Description du <see cref="AssocieDataProvider"/>.
        /// </summary>
        public static BusinessDataProviderDescription<AssocieDataProvider> Description
        {
            get { return _description; }
        }

        #endregion //Description

        #region CacheDescription

        /// <summary>
        /// One cache per object scope, keyed by the partner's technical Id.
        /// </summary>
        private static CacheDescription<Guid, Associe> _associeCacheDescription = new CacheDescription<Guid, Associe>(
            ObjectScope.Context);

        /// <summary>
        /// Cache des associes.
        /// </summary>
        private Cache<Guid, Associe> AssocieCache
        {
            // InstanceFor resolves the cache in the current scope, so every call in that scope
            // sees the same entries and the same State.
            get { return InstanceFor(_associeCacheDescription); }
        }

        #endregion //CacheDescription

        #region ActionPublique

        #region Queries

        /// <summary>
        /// Charger liste associe
        /// </summary>
        /// <remarks><para>
        /// Champ donneeEntries renseigné du <see cref="BusinessResult"/>.Value : Charger liste associe
        /// </para></remarks>
        public BusinessResult<IEnumerable<Associe>> ChargerListeAssocie()
        {
            ////
            // Action Core :
            // utiliser le DataProvider.AssocieCache comme cache
            ////
            var result = new BusinessResult<IEnumerable<Associe>>();

            // The cache loads lazily on first query; any error from that load is merged into the
            // result, but Value is still set to whatever the cache holds.
            if (AssocieCache.State != CacheState.Loaded)
            {
                BusinessResult chargerCache = ChargerCache();
                result.Merge(chargerCache);
            }

            // If the load failed or returned nothing, this is the cache's current content, which
            // may be empty.
            result.Value = AssocieCache.Values;

            return result;
        }

        /// <summary>
        /// Charger le cache
        /// Création dans le cache
        /// </summary>
        private BusinessResult ChargerCache()
        {
            var result = new BusinessResult();

            // Loads the partners of the company in the current file context; the call needs that
            // context to be set.
            BusinessResult<List<Associe>> listeAssocie = ServiceProviderHelper<Compta.Common.IEntrepriseService>.Instance.ChargerListeAssocieSansDico(
            InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise.Id);

            result.Merge(listeAssocie);

            // State becomes Loaded only when at least one partner came back; an empty list leaves
            // it unloaded, so each later query calls the service again.
            if (result.IsSuccess && !listeAssocie.Value.IsNullOrEmpty())
            {
                foreach (Associe associe in listeAssocie.Value)
                {
                    // Add is keyed on Id, so the service must not return two partners with the
                    // same Id.
                    AssocieCache.Add(associe.Id, associe);
                }

                AssocieCache.State = CacheState.Loaded;
            }

            return result;
        }

        /// <summary>
        /// Renvoie l'associe correspondant à son identifiant référentiel,
        /// null sinon.
        /// </summary>
        /// <param name="associeId">L'identifiant technique de l'associe.</param>
        /// <remarks><para>
        /// Champ donneeEntries renseigné du <see cref="BusinessResult"/>.Value : Renvoie l'associe correspondant à son identifiant référentiel,
        /// null sinon.
        /// </para></remarks>
        public BusinessResult<Associe> DonnerAssocieParId(Guid associeId)
        {
            ////
            // Action Core :
            // Utiliser le AssocieCache
            ////
            var result = new BusinessResult<Associe>();

            // An empty Guid skips loading and returns a successful result with a null Value.
            if (!associeId.IsNullOrEmpty())
            {
                if (AssocieCache.State != CacheState.Loaded)
                {
                    BusinessResult chargerCache = ChargerCache();
                    result.Merge(chargerCache);
                }

                Associe source;
                // The lookup runs only if loading succeeded; an unknown Id also leaves Value null
                // without adding an error.
                if (result.IsSuccess && AssocieCache.TryGetByTechnicalKey(associeId, out source))
                {
                    result.Value = source;
                }
            }

            return result;
        }

        #endregion //Queries

        #region Commands

        /// <summary>
        /// Invalider Cache.
        /// </summary>
        public void InvaliderCache()
        {
            // Clearing drops the entries; the next query reloads from the service when State is no
            // longer Loaded.
            AssocieCache.Clear();
        }

        #endregion

        #endregion //ActionPublique
    }
}
