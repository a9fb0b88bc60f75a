#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements
{
    /// <summary>
    /// Cette classe est un provider interne aux modules de la compta. Il permet d'accéder aux données des modes de règlement CO (MODEREGLCO).
    /// </summary>
    public class ModeReglementDataProvider : BusinessDataProviderBase
    {

        #region Constantes/Classe interne

        /// <summary>
        /// One description shared by every instance, so the factory creates the provider once per
        /// application scope.
        /// </summary>
        private static BusinessDataProviderDescription<ModeReglementDataProvider> _description =
            new BusinessDataProviderDescription<ModeReglementDataProvider>(ObjectScope.Application);

        /// <summary>
        /// The cache is application-scoped and keyed by mode id, so every caller sees the same
        /// cached modes whichever dossier they pass.
        /// </summary>
        private static CacheDescription<Guid, ModeReglementCO> _modeReglementCacheDescription =
            new CacheDescription<Guid, ModeReglementCO>(ObjectScope.Application);

        #endregion

        #region Propriétés publiques

        /// <summary>
        ///  Description du provider permettant de le créer avec la factory
        /// </summary>
        /// <value>
        /// La description.
        /// </value>
        public static BusinessDataProviderDescription<ModeReglementDataProvider> Description
        {
            get { return _description; }
        }

        #endregion

        #region Cache

        private Cache<Guid, ModeReglementCO> CacheModeReglement
        {
            // Resolves the cache each time instead of holding it in a field, so the scope
            // described above decides which cache is returned.
            get { return InstanceFor(_modeReglementCacheDescription); }
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Charger la liste de tous les modes de règlement d'un dossier.
        /// </summary>
        public BusinessResult<List<ModeReglementCO>> ChargerListeModeReglement(Guid dossierId)
        {
            var result = new BusinessResult<List<ModeReglementCO>>();

            // The service is only called while the cache is not initialised; afterwards the
            // dossierId argument no longer changes the result.
            if (CacheModeReglement.State == CacheState.Empty)
            {
                var listeResult = ServiceProviderHelper<IModeReglementService>.Instance.ChargerListeModeReglement(dossierId);
                result.Merge(listeResult);

                // On failure or a null list the cache stays NotInitialized, so the next call
                // retries the service.
                if (result.IsSuccess && listeResult.Value != null)
                {
                    CacheModeReglement.Add(listeResult.Value);
                    CacheModeReglement.State = CacheState.Loaded;
                }
            }

            // Returns a fresh list, so callers may remove entries without touching the cache. If
            // the load failed this list may be empty or hold only modes cached one by one.
            result.Value = CacheModeReglement.Values.ToList();
            return result;
        }

        /// <summary>
        /// Charger un mode de règlement d'un dossier via son ID.
        /// </summary>
        /// <param name="modeReglementId">mode de règlement id.</param>
        public BusinessResult<ModeReglementCO> ChargerModeReglement(Guid dossierId, Guid modeReglementId)
        {
            var result = new BusinessResult<ModeReglementCO>();
            ModeReglementCO modeReglement;

            // A mode found here is returned without asking the service again, even if it was
            // cached for another dossier.
            if (CacheModeReglement.TryGetByTechnicalKey(modeReglementId, out modeReglement))
            {
                result.Value = CacheModeReglement.GetByTechnicalKey(modeReglementId);
            }
            else
            {
                var resultModeReglement = ServiceProviderHelper<IModeReglementService>.Instance.ChargerModeReglementParId(dossierId, modeReglementId);
                result.Merge(resultModeReglement);

                if (result.IsSuccess && resultModeReglement.Value != null)
                {
                    result.Value = resultModeReglement.Value;
                    // Adding one mode does not change the cache state, so a later full load still
                    // calls the service.
                    CacheModeReglement.Add(resultModeReglement.Value.Id, resultModeReglement.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Charger la liste de tous les modes de règlement actifs d'un dossier.
        /// </summary>
        public BusinessResult<List<ModeReglementCO>> ChargerListeModeReglementActifs(Guid dossierId)
        {
            var listeResult = ChargerListeModeReglement(dossierId);

            // On failure Value may be incomplete; filtering is only done on a successful,
            // non-empty list.
            if (listeResult.IsSuccess && listeResult.Value.Count > 0)
            {
                // ne retenir que les modes de règlements actifs
                listeResult.Value.RemoveAll(m => m.EstActif == false);
            }

            return listeResult;
        }

        #endregion


    }
}
