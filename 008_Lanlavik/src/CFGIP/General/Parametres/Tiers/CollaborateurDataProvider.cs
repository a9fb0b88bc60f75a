/*
 * Serves the collaborator list and single collaborators from a per-provider cache that is filled
 * once from the collaborator service. ObtenirListeCollaborateur loads the whole list while the
 * cache is Empty and marks it Loaded only after a successful read. ObtenirCollaborateur triggers
 * that load when needed and then looks the identifier up in the same cache, so both methods share
 * one set of data.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using IProxyService = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.ICollaborateurService>;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Implementation du data provider de l'entité <see cref="Collaborateur"/> de niveau relation.
    /// </summary>
    public class CollaborateurDataProvider : BusinessDataProviderBase
    {
        #region Constants
        /// <summary>
        /// Données sur le data provider
        /// </summary>
        public static BusinessDataProviderDescription<CollaborateurDataProvider> Description = new BusinessDataProviderDescription<CollaborateurDataProvider>(ObjectScope.Private);
        #endregion Constants

        #region Caches
        /// <summary>
        /// Collaborator cache keyed by identifier, one instance per provider instance
        /// (ObjectScope.Private).
        /// </summary>
        static CacheDescription<Guid, Collaborateur> _collaborateurCacheDescription = new CacheDescription<Guid, Collaborateur>(ObjectScope.Private);
        Cache<Guid, Collaborateur> CollaborateurCache { get { return InstanceFor(_collaborateurCacheDescription); } }
        #endregion Caches

        /// <summary>
        /// Obtenir la liste des Collaborateurs
        /// </summary>        
        /// <returns></returns>
        public BusinessResult<IEnumerable<Collaborateur>> ObtenirListeCollaborateur()
        {
            BusinessResult<IEnumerable<Collaborateur>> businessResult = new BusinessResult<IEnumerable<Collaborateur>>();

            // Only an Empty cache goes to the service; once Loaded, every later call answers from
            // memory without a new read.
            if (CollaborateurCache.State == CacheState.Empty)
            {
                businessResult = IProxyService.Instance.LireListeCollaborateur();
                if (businessResult.IsSuccess)
                {
                    CollaborateurCache.Add(businessResult.Value);
                    // Marking Loaded only on success leaves a failed read Empty, so the next call
                    // tries the service again.
                    CollaborateurCache.State = CacheState.Loaded;
                }
            }

            // Value is always replaced by the cache contents, so after a failed read the result
            // keeps the service's outcome but carries what the unfilled cache holds.
            businessResult.Value = CollaborateurCache.Values;
            return businessResult;
        }

        /// <summary>
        /// Obtenir le collaborateur
        /// </summary>        
        /// <returns></returns>
        public BusinessResult<Collaborateur> ObtenirCollaborateur(Guid tiersId)
        {
            BusinessResult<Collaborateur> businessResult = new BusinessResult<Collaborateur>();

            if (CollaborateurCache.State == CacheState.Empty)
            {
                // The returned result is not kept: if loading fails the cache stays Empty, the
                // lookup below finds nothing and Value is left unset.
                ObtenirListeCollaborateur();
            }


            if (CollaborateurCache.TryGetByTechnicalKey(tiersId, out Collaborateur collaborateur))
            {
                businessResult.Value = collaborateur;
            }

            return businessResult;
        }

    }
}
