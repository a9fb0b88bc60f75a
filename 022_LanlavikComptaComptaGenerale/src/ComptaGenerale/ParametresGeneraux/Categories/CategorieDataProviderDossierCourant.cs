using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// DataProvider chargeant les catégories du dossier courant à la demande
    /// </summary>
    public class CategorieDataProviderDossierCourant : BusinessDataProviderBase
    {
        #region Methodes et Proprietes

        /// <summary>
        /// La description de classe ("Silo" dans ce cas) du composant
        /// </summary>
        private static BusinessDataProviderDescription<CategorieDataProviderDossierCourant> _description = new BusinessDataProviderDescription<CategorieDataProviderDossierCourant>(ObjectScope.Application);

        /// <summary>
        /// La description de class du cache des catégories
        /// </summary>
        private static CacheDescription<Guid, Categorie> _categorieCacheDescription = new CacheDescription<Guid, Categorie>(ObjectScope.Context);

        /// <summary>
        /// La description du Silo
        /// </summary>
        public static BusinessDataProviderDescription<CategorieDataProviderDossierCourant> Description
        {
            get
            {
                return _description;
            }
        }

        /// <summary>
        /// La propriété permettant de récupérer le cache des catégories (pour le dossier courant)
        /// </summary>
        private Cache<Guid, Categorie> CacheCategorie
        {
            get
            {
                return InstanceFor<Cache<Guid, Categorie>>(_categorieCacheDescription);
            }
        }

        /// <summary>
        /// Méthode publique appelée par le client pour récupérer une catégorie particulière
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="categorieId">identifiant de la catégorie à récupérer</param>
        /// <returns>La catégorie demandée</returns>
        public BusinessResult<Categorie> ObtenirCategorie(int domaineId, Guid dossierId, Guid categorieId)
        {
            // Looks in the cache first, loads it only when the category is missing and the cache
            // is Invalid, then looks once more.
            var result = new BusinessResult<Categorie>();

            Categorie valueService = null;

            // On cherche une première fois dans le cache pour voir si elle est présente, et l'état du cache ainsi que sa validité
            // si le cache est invalid, l'attribut categorie passée en référence ne sera pas assigné

            // on en cherche une dans le cache
            if (!CacheCategorie.TryGetByTechnicalKey(categorieId, out valueService) && CacheCategorie.State == CacheState.Empty)
            {
                // Si la catégorie n'a pas été trouvée, et que le cache était invalid, on le charge (son état est alors dans le cache "loaded" ou "loading")
                result.Merge(RafraichirCacheCategorie(domaineId, dossierId));

                // Et on recherche à nouveau la catégorie dans le cache
                if (result.IsSuccess && valueService ==  null)
                {
                    // When the cache was already loaded and the id is missing, no reload happens
                    // and Value stays null.
                    CacheCategorie.TryGetByTechnicalKey(categorieId, out valueService);
                }
            }
            result.Value = valueService;

            return result;
        }

        /// <summary>
        /// Méthode publique appelée par le client pour récupérer la liste des catégories
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="dossierId">identifiant du dossier courant</param>
        /// <returns>La liste des catégories</returns>
        public BusinessResult<List<Categorie>> ObtenirListeCategorie(int domaineId, Guid dossierId)
        {
            var result = new BusinessResult<List<Categorie>>();
            // Value stays null when the reload fails.
            result.Value = null;

            if (CacheCategorie.State == CacheState.Empty)
            {
                // Si le cache est invalid, on recharge la liste par le service
                result.Merge(RafraichirCacheCategorie(domaineId, dossierId));
            }

            // et on choisi les categories pour le dossier courant (dossier courant et domaine)
            if (result.IsSuccess)
            {
                // The cache also holds template categories; only those belonging to the given
                // domain and file are returned.
                result.Value = new List<Categorie>(CacheCategorie.Values.Where(categorie => categorie.DomaineId == domaineId
                                                                                            && GuidHelper.IsEqual(categorie.DossierId, dossierId)));
            }

            return result;
        }

        /// <summary>
        /// Méthode publique permettant de recharger le cache des catégories
        /// </summary>
        /// <param name="domaineId">identifiant  du domaine</param>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <returns>Le resultat du chargement</returns>
        public BusinessResult RafraichirCacheCategorie(int domaineId, Guid dossierId)
        {
            // Adds the file's and template's categories to the cache and marks it Loaded only on
            // success with a non-null list.
            BusinessResult result = new BusinessResult();

            // on appelle le service
            var resultService = ServiceProviderHelper<ICategorieService>.Instance.ChargerListeCategorieDossierEtEtalon(domaineId, dossierId);
            result.Merge(resultService);

            if (resultService.IsSuccess && resultService.Value !=  null)
            {
                // on l'ajoute dans le cache
                CacheCategorie.Add(resultService.Value);
                // che résultat messe au cache
                CacheCategorie.State = CacheState.Loaded;
            }

            return result;
        }

        /// <summary>
        /// Méthode publique permettant de vider le cache
        /// </summary>
        public void ViderCache()
        {
            CacheCategorie.Clear();
            // Invalid forces the next lookup or list call to reload from the service.
            CacheCategorie.State = CacheState.Empty;
        }

        /// <summary>
        /// Méthode publique appelée par des composants externes permettant de trouver la catégorie qui correspond le mieux à la critère passée en paramètre.
        /// </summary>
        /// <param name="domaineId">identifiant  du domaine</param>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="critere">Critère pour la récupération de la catégorie</param>
        /// <param name="utiliseCategorieDetectee">Détermine si on considère la catégorie détectée ou alimentée</param>
        /// <param name="rapatrieCategorieSiNecessaire">Indique s'il faut rapatrier la catégorie correspondante si elle n'appartient pas au dossier sur lequel on travaille</param>
        /// <returns>L'identifiant de la catégorie si elle n'est pas marquée comme supprimée, null otherwise.</returns>
        public BusinessResult<Guid?> TrouveCorrespondanceCategorie(int domaineId, Guid dossierId, LibelleAutomatique critere, Boolean utiliseCategorieDetectee, Boolean rapatrieCategorieSiNecessaire)
        {
            // Condition exceptionnelle : la méthode est appelée par un composant mais le critère n'est pas valide.
            var result = new BusinessResult<Guid?>();

            if (critere != null)
            {
                // The flag chooses between the detected and the supplied category of the label.
                Guid? categorieId = utiliseCategorieDetectee ? critere.CategorieDetecteeId : critere.CategorieAlimenteeId;

                // A null or empty id gives a successful result with a null Value.
                if (!GuidHelper.IsNullOrEmpty(categorieId))
                {
                    // on va chercher la catégorie à rapatrier "physiquement" dans la base de données

                    var getCategorieCurrentDossier = InstanceFor<CategorieDataProviderDossierCourant>(CategorieDataProviderDossierCourant.Description)
                        .ObtenirCategorie(domaineId, dossierId, categorieId.Value);

                    // Null Value here means the id is neither in the current file nor in its
                    // template.
                    result.Merge(getCategorieCurrentDossier);

                    if (result.IsSuccess)
                    {
                        if (getCategorieCurrentDossier.Value != null)
                        {
                            // si la catégorie du dossier est marqué comme supprimé on retourne empty

                            if (GuidHelper.IsEqual(getCategorieCurrentDossier.Value.DossierId, dossierId))
                            {
                                // A deleted category of the current file gives a null Value rather
                                // than its id.
                                if (!getCategorieCurrentDossier.Value.EstSupprime)
                                {
                                    // on retourne l'id de la catégorie
                                    result.Value = getCategorieCurrentDossier.Value.Id;
                                }
                            }
                            else if (rapatrieCategorieSiNecessaire)
                            {
                                // The category exists but belongs to the template, so it is copied
                                // into the current file when the caller allows it.
                                var rapatrierResult = RapatrieCategorie(getCategorieCurrentDossier.Value, domaineId, dossierId);
                                result.Merge(rapatrierResult);
                                if (result.IsSuccess)
                                {
                                    result.Value = rapatrierResult.Value;
                                }
                            }
                        }
                        else
                        {
                            // On cherche la catégorie demandée dans son contexte original, pour connaître son code
                            var getCategorieParent = InstanceFor<CategorieDataProvider>(CategorieDataProvider.Description)
                                .ObtenirCategorie(critere.DomaineId, critere.DossierId, categorieId.Value);

                            // The category is read in the label's own file to learn which category
                            // it is, so a homonym can be matched in the current context.
                            result.Merge(getCategorieParent);

                            if (result.IsSuccess && getCategorieParent.Value != null)
                            {
                                // On charge les catégories pour le contexte courant (dossier courant et son étalon). 
                                // On évitera ainsi d'en rapatrier une si elle est font déjà disponible
                                // Pour autant, la liste retournée ne contient pas la catégorie recherchée si elle n'existe que dans le contexte parent (si tel est le cas, le dossier est en lecture seule)
                                // ce cas est testé ci-dessous

                                var getListeCategoriesCurrentDossierEtEtalon = InstanceFor<CategorieDataProviderDossierCourant>(CategorieDataProviderDossierCourant.Description)
                                    .ObtenirListeCategorie(domaineId, dossierId);

                                result.Merge(getListeCategoriesCurrentDossierEtEtalon);

                                if (result.IsSuccess && getListeCategoriesCurrentDossierEtEtalon.Value != null)
                                {
                                    //On recherche dans cette liste une potentielle catégorie homonyme à celle recherchée et non supprimée
                                    Categorie CategorieHomonyme = CategorieRules.ObtenirCategorie(getCategorieParent.Value, getListeCategoriesCurrentDossierEtEtalon.Value);

                                    // A homonym already in the current file or template is reused
                                    // instead of importing a copy.
                                    if (CategorieHomonyme != null)
                                    {
                                        // dans le cas ou on l'a trouvé, mais qu'elle a été supprimée (bizarre dans l'etat actuel, mais possible)
                                        if (!CategorieHomonyme.EstSupprime)
                                        {
                                            result.Value = CategorieHomonyme.Id;
                                        }
                                    }
                                    else
                                    {
                                        // on passe par le rapatriement de la categorie si besoin
                                        if (rapatrieCategorieSiNecessaire)
                                        {
                                            // No homonym found: the parent category is imported
                                            // when allowed; otherwise Value stays null.
                                            var rapatrierResult = RapatrieCategorie(getCategorieParent.Value, domaineId, dossierId);
                                            result.Merge(rapatrierResult);
                                            if (result.IsSuccess)
                                            {
                                                result.Value = rapatrierResult.Value;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Imports one category into the current file and returns the id of the resulting homonym;
        /// deleted or null categories are ignored.
        /// </summary>
        private BusinessResult<Guid?> RapatrieCategorie(Categorie CategorieARapatrier, int domaineCourant, Guid dossierCourant)
        {
            var result = new BusinessResult<Guid?>();

            if (CategorieARapatrier != null && !CategorieARapatrier.EstSupprime)
            {
                // on appelle le service de rapatriement de catégorie
                result.Merge(ServiceProviderHelper<ICategorieService>.Instance.ImporterListeCategorie(CategorieARapatrier.DomaineId, CategorieARapatrier.DossierId, domaineCourant, dossierCourant, new List<Guid>() { CategorieARapatrier.Id }));

                // on purge le cache de catégories pour gérer le rapatriement si des catégories ont été créées
                if (result.IsSuccess)
                {
                    // The cache is emptied so the list reload below sees the category just created
                    // by the import.
                    InstanceFor<CategorieDataProviderDossierCourant>(CategorieDataProviderDossierCourant.Description).ViderCache();

                    var getListeCategoriesCurrentDossierEtEtalon = InstanceFor<CategorieDataProviderDossierCourant>(CategorieDataProviderDossierCourant.Description)
                                    .ObtenirListeCategorie(domaineCourant, dossierCourant);

                    result.Merge(getListeCategoriesCurrentDossierEtEtalon);

                    if (result.IsSuccess && getListeCategoriesCurrentDossierEtEtalon.Value != null)
                    {
                        //On recherche dans cette liste une potentielle catégorie homonyme à celle recherchée et non supprimée
                        Categorie CategorieHomonyme = CategorieRules.ObtenirCategorie(CategorieARapatrier, getListeCategoriesCurrentDossierEtEtalon.Value);

                        // A missing or deleted homonym after import leaves Value null while the
                        // result can still report success.
                        if (CategorieHomonyme != null && !CategorieHomonyme.EstSupprime)
                        {
                            result.Value = CategorieHomonyme.Id;
                        }
                    }
                }
            }

            return result;
        }
    }
}
