using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// DataProvider chargeant les catégories de l'étalon de la base courante à la demande
    /// </summary>
    public class CategorieEtalonDataProvider : BusinessDataProviderBase
    {
        #region Methodes et Proprietes
        #region Constructeur

        /// <summary>
        /// Each new provider starts with an Invalid cache so the first access loads from the
        /// service.
        /// </summary>
        public CategorieEtalonDataProvider()
        {
            this.CacheEtalonCategorie.State = CacheState.Empty;
        }

        #endregion
        #region Description

        /// <summary>
        /// La description de classe ("Silo" dans ce cas) du composant
        /// </summary>
        private static BusinessDataProviderDescription<CategorieEtalonDataProvider> _description = new BusinessDataProviderDescription<CategorieEtalonDataProvider>(ObjectScope.Context);

        /// <summary>
        /// La description de class du cache des catégories etalons
        /// </summary>
        private static CacheDescription<System.Guid, Categorie> _categorieEtalonCacheDescription = new CacheDescription<System.Guid, Categorie>(ObjectScope.Context);

        /// <summary>
        /// La description du Silo
        /// </summary>
        public static BusinessDataProviderDescription<CategorieEtalonDataProvider> Description
        {
            get
            {
                return _description;
            }
        }

        #endregion
        #region Cache

        /// <summary>
        /// La propriété permettant de récupérer le cache des catégories etalons
        /// </summary>
        private Cache<System.Guid, Categorie> CacheEtalonCategorie
        {
            get
            {
                return InstanceFor<Cache<System.Guid, Categorie>>(_categorieEtalonCacheDescription);
            }
        }

        #endregion
        #region Methode Publiques

        /// <summary>
        /// Méthode publique appelée par le client pour récupérer une catégorie etalon particulière
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="CategorieId">identifiant de la catégorie à récupérer</param>
        /// <returns>La catégorie demandée</returns>
        public BusinessResult<Categorie> ObtenirCategorieEtalon(System.Guid dossierId, System.Guid CategorieId)
        {
            var result = new BusinessResult<Categorie>();

            Categorie valueService = null;

            // On cherche une première fois dans le cache pour voir si elle est présente, et l'état du cache ainsi que sa validité
            // si le cache est invalid, l'attribut categorie etalon passée en référence ne sera pas assigné

            // on en cherche une dans le cache
            if (!CacheEtalonCategorie.TryGetByTechnicalKey(CategorieId, out valueService) && CacheEtalonCategorie.State == CacheState.Empty)
            {
                // Si la catégorie n'a pas été trouvée, et que le cache était invalid, on le charge (son état est alors dans le cache "loaded" ou "loading")
                result.Merge(RafraichirCacheCategorieEtalon(dossierId));

                // Et on recherche à nouveau la catégorie dans le cache
                if (result.IsSuccess && valueService ==  null)
                {
                    CacheEtalonCategorie.TryGetByTechnicalKey(CategorieId, out valueService);
                }
            }
            result.Value = valueService;

            return result;
        }

        /// <summary>
        /// Méthode publique appelée par le client pour récupérer la liste des catégories etalon
        /// </summary>
        /// <param name="dossierId">identifiant du dossier courant</param>
        /// <returns>La liste des catégories etalon</returns>
        public BusinessResult<List<Categorie>> ObtenirListeCategorieEtalon(System.Guid dossierId)
        {
            var result = new BusinessResult<List<Categorie>>();
            result.Value = null;

            if (CacheEtalonCategorie.State == CacheState.Empty)
            {
                // Si le cache est invalid, on recharge la liste par le service
                result.Merge(RafraichirCacheCategorieEtalon(dossierId));
            }

            // et on renverre les catégories etalon pour le dossier etalon
            if (result.IsSuccess)
            {
                // Every cached template category is returned, with no filter on file or domain,
                // unlike the current-file provider.
                result.Value = new List<Categorie>(CacheEtalonCategorie.Values);
            }

            return result;
        }

        /// <summary>
        /// Méthode publique permettant de recharger le cache des catégories etalon
        /// </summary>
        /// <param name="dossierId">identifiant du dossier étalon</param>
        /// <returns>Le resultat du chargement</returns>
        public BusinessResult RafraichirCacheCategorieEtalon(System.Guid dossierId)
        {
            // The cache is filled and marked Loaded only when the call succeeds with a non-null
            // list; otherwise it stays Invalid.
            BusinessResult result = new BusinessResult();

            // on appelle le service
            var resultService = ServiceProviderHelper<ICategorieService>.Instance.ChargerListeCategorieEtalon(dossierId);
            result.Merge(resultService);

            if (resultService.IsSuccess && resultService.Value !=  null)
            {
                // on l'ajoute dans le cache
                CacheEtalonCategorie.Add(resultService.Value);
                // che résultat messe au cache
                CacheEtalonCategorie.State = CacheState.Loaded;
            }

            return result;
        }

        /// <summary>
        /// Méthode publique permettant de vider le cache
        /// </summary>
        public void ViderCache()
        {
            CacheEtalonCategorie.Clear();
            // Invalid makes the next read call the service again.
            CacheEtalonCategorie.State = CacheState.Empty;
        }

        #endregion
        #endregion
    }
}
