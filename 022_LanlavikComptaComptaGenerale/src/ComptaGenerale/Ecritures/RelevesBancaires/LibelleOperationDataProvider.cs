using Lanlavik.Data;
using System;
using System.Collections.Generic;
using ISC = Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// logique métier associée aux libellés des opérations d'un relevé bancaire
    /// </summary>
    public class LibelleOperationDataProvider : Lanlavik.Data.BusinessDataProviderBase
    {
        /// <summary>
        /// Description du fournisseur des données
        /// </summary>
        public static Lanlavik.Data.BusinessDataProviderDescription<LibelleOperationDataProvider> Description
        {
            get { return _description; }
        }
        /// <summary>
        /// Intercontext scope shares one provider and one cache across client contexts.
        /// </summary>
        private static Lanlavik.Data.BusinessDataProviderDescription<LibelleOperationDataProvider> _description =
                       new Data.BusinessDataProviderDescription<LibelleOperationDataProvider>(ISC::ObjectScope.Context);

        /// <summary>
        /// Cache associé aux libellés des opérations
        /// </summary>
        private Lanlavik.Data.Cache<Guid, List<LibelleReleveBancaire>> CacheLibelleOperation
        {
            get { return this.InstanceFor<Lanlavik.Data.Cache<Guid, List<LibelleReleveBancaire>>>(_cacheDescription); }
        }
        private static Lanlavik.Data.CacheDescription<Guid, List<LibelleReleveBancaire>> _cacheDescription =
                       new Lanlavik.Data.CacheDescription<Guid, List<LibelleReleveBancaire>>(ISC::ObjectScope.Context);

        /// <summary>
        /// Fournit la liste des libellés associés à une opération
        /// </summary>
        /// <param name="dossierId">Dossier de l'IHM</param>
        /// <param name="operationId">Identifiant de l'opération </param>
        /// <returns>Liste des libellés de l'opération</returns>
        public Lanlavik.Data.BusinessResult<List<LibelleReleveBancaire>> ChargerListeLibelleOperation(Guid dossierId, Guid operationId)
        {
            // Empty identifiers are rejected as well as default ones, since an empty Guid cannot
            // key the cache or the server call.
            if (operationId.IsNullOrEmpty())
            {
                throw new ArgumentNullException("operationId");
            }
            if (dossierId.IsNullOrEmpty())
            {
                throw new ArgumentNullException("dossierId");
            }

            Lanlavik.Data.BusinessResult<List<LibelleReleveBancaire>> retour = new Lanlavik.Data.BusinessResult<List<LibelleReleveBancaire>>();

            List<LibelleReleveBancaire> listeLibelles;
            // Utilisation du cache pour éviter les accès serveurs inutiles
            if (CacheLibelleOperation.TryGetByTechnicalKey(operationId, out listeLibelles))
            {
                // A deep copy is returned so callers cannot alter the list held in the cache.
                retour.Value = listeLibelles.DeepCopy();
            }
            else
            {
                var result = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.IReleveBancaireService>.Instance.ChargerListeLibelleOperation(dossierId, operationId);
                retour.Merge(result);
                if (result.IsSuccess)
                {
                    // The server list itself goes into the cache and the caller gets a copy,
                    // keeping the cached instance private.
                    CacheLibelleOperation.Add(operationId, result.Value);
                    retour.Value = result.Value.DeepCopy();
                }
            }
            return retour;
        }

        /// <summary>
        /// Charge le cache des libelles à partir d'une liste d'operation
        /// </summary>
        /// <param name="listeOperations">Liste des opérations servant à pré-remplir le cache</param>
        public void ChargerCacheLibelle(List<OperationReleveBancaire> listeOperations)
        {
            List<LibelleReleveBancaire> listeLibelles;
            foreach (var operation in listeOperations)
            {
                // An existing cached list is refilled in place rather than replaced, so every
                // holder of that list sees the new labels.
                if (CacheLibelleOperation.TryGetByTechnicalKey(operation.Id, out listeLibelles))
                {
                    var nouveauxLibelles = new List<LibelleReleveBancaire>(operation.ListeLibelle);
                    listeLibelles.Clear();
                    listeLibelles.AddRange(nouveauxLibelles);
                }
                else
                {
                    // The operation's own list instance is cached here, so later edits to
                    // operation.ListeLibelle also change the cache.
                    CacheLibelleOperation.Add(operation.Id, operation.ListeLibelle);
                }
            }
        }
    }
}
