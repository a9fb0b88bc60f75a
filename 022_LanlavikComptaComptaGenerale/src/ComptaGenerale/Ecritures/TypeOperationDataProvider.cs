using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.ServiceModel;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Fournisseur de données pour les types d'opérations comptables.
    /// </summary>
    public class TypeOperationDataProvider : BusinessDataProviderBase
    {
        #region Propriétés
        /// <summary>
        /// Description contenant la configuration du fournisseur.
        /// </summary>
        public static BusinessDataProviderDescription<TypeOperationDataProvider> Description { get { return _description; } }
        /// <summary>
        /// Cache des types d'opérations.
        /// </summary>
        private Cache<string, TypeOperation> CacheTypeOperation { get { return InstanceFor(_typeOperationCacheDescription); } }
        #endregion

        #region Méthodes publiques
        /// <summary>
        /// Retourne la collection de types d'opérations gérées par l'application.
        /// </summary>
        public BusinessResult<List<TypeOperation>> ObtientListeTypesOperation()
        {
            BusinessResult<List<TypeOperation>> ret = new BusinessResult<List<TypeOperation>>();
            if (this.CacheTypeOperation.State == CacheState.Empty)
            {
                BusinessResult<List<TypeOperation>> retTypesOperation = ServiceProviderHelper<ITypeOperationService>.Instance.ChargerListeTypesOperation();

                if (retTypesOperation.IsSuccess && retTypesOperation.Value != null)
                {
                    this.CacheTypeOperation.Add(retTypesOperation.Value);
                    // Set only after a successful, non-null load, so a failed or empty service
                    // call leaves the cache Invalidated and the next call tries the service again.
                    this.CacheTypeOperation.State = CacheState.Loaded;
                }
                else
                {
                    ret.Merge(retTypesOperation);
                }
            }

            // Runs even when loading failed: the caller then gets the merged errors together with
            // whatever the cache already holds, possibly an empty list, rather than a null value.
            ret.Value = this.CacheTypeOperation.Values.ToList();

            return ret;
        }

        /// <summary>
        /// Retourne un type d'opérations.
        /// </summary>
        /// <param name="code">Code du type d'opérations</param>
        /// <returns>retourne un type d'opérations</returns>
        public BusinessResult<TypeOperation> ObtientTypeOperation(string code)
        {
            BusinessResult<TypeOperation> ret = new BusinessResult<TypeOperation>();
            // Si le cache est invalidé on recharge les données
            if (this.CacheTypeOperation.State == CacheState.Empty)
            {
                // Merging carries any loading errors into this result; the lookup below still runs
                // against whatever the cache holds.
                ret.Merge(this.ObtientListeTypesOperation());
            }

            // On vérifie que le cache contient l'identifiant technique demandé
            if (this.CacheTypeOperation.ContainsByTechnicalKey(code))
            {
                ret.Value = this.CacheTypeOperation.GetByTechnicalKey(code);
            }
            else
            {
                // An unknown code is not reported as an error: the result stays successful unless
                // loading failed, with a null value.
                ret.Value = null;
            }

            return ret;
        }

        /// <summary>
        /// Ajoute un type d'opérations à la liste des type d'opérations de la société.
        /// </summary>
        /// <param name="type">type d'opérations</param>
        public void AjouterTypeOperation(TypeOperation type)
        {
            // Adds to the cache without changing its state, so if it is still Invalidated, the
            // next read also loads the service list on top of this entry.
            this.CacheTypeOperation.Add(type);
        }

        /// <summary>
        /// Vide le cache et demande son rafraichissement.
        /// </summary>
        public void InvaliderDonnees()
        {
            this.CacheTypeOperation.Clear();
            // Clearing alone would leave the state Loaded and reads would return an empty list;
            // resetting the state is what makes the next read reload.
            this.CacheTypeOperation.State = CacheState.Empty;
        }
        #endregion

        /// <summary>
        /// Both descriptions use ObjectScope.Local, so the provider and its cache are resolved from
        /// the local scope.
        /// </summary>
        private static BusinessDataProviderDescription<TypeOperationDataProvider> _description = new BusinessDataProviderDescription<TypeOperationDataProvider>(ObjectScope.Local);
        private static CacheDescription<string, TypeOperation> _typeOperationCacheDescription =
            new CacheDescription<string, TypeOperation>(ObjectScope.Local);
    }
}
