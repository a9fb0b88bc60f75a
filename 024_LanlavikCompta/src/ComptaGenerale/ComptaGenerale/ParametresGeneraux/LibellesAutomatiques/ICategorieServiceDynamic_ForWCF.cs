#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
	/// <summary>
	/// WCF contract for automatic entry label categories and their rubriques.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name = "ICategorieService")]
  [Lanlavik.ServiceModel.StandardFaultsAttribute()]
  public interface ICategorieServiceDynamic_ForWCF
	{
    /// <summary>
    /// Enregistrer la liste des categories et rubriques
    /// </summary>
    /// <param name="dossierId"></param>
    /// <param name="listeAjout"></param>
    /// <param name="listeModification"></param>
    /// <param name="listeSuppression"></param>
    /// <param name="listeRubriqueAjout"></param>
    /// <param name="listeRubriqueAReactiver"></param>
    /// <returns>erreurs métier les erreurs : catégorie doublonnée, categorie introuvable</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "EnregistrerListeCategorieEtRubrique")]
		Lanlavik.Data.BusinessResult EnregistrerListeCategorieEtRubrique(System.Guid dossierId, System.Collections.Generic.List<Categorie> listeAjout, System.Collections.Generic.List<Categorie> listeModification, System.Collections.Generic.List<System.Guid> listeSuppression, System.Collections.Generic.List<Rubrique> listeRubriqueAjout, System.Collections.Generic.List<Rubrique> listeRubriqueAReactiver);

    /// <summary>
    /// Enregistrer la liste des categories
    /// </summary>
    /// <param name="dossierId"></param>
    /// <param name="listeAjout"></param>
    /// <param name="listeModification"></param>
    /// <param name="listeSuppression"></param>
    /// <returns>erreurs métier les erreurs : catégorie doublonnée, categorie introuvable</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "EnregistrerListeCategorie")]
    Lanlavik.Data.BusinessResult EnregistrerListeCategorie(System.Guid dossierId, System.Collections.Generic.List<Categorie> listeAjout, System.Collections.Generic.List<Categorie> listeModification, System.Collections.Generic.List<System.Guid> listeSuppression);

    /// <summary>
    /// Méthode pour charger la liste des categories
    /// </summary>
    /// <param name="domaineId"></param>
    /// <param name="dossierId"></param>
    /// <returns>erreurs métier les erreurs : domaine inconnu</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeCategorie")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Categorie>> ChargerListeCategorie(int domaineId, System.Guid dossierId);
    
    /// <summary>
    /// Looks a category up by its functional id, not by its technical id.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerCategorieParIdFonctionnel")]
    Lanlavik.Data.BusinessResult<Categorie> ChargerCategorieParIdFonctionnel(System.Guid dossierId, System.Guid idFonctionnel);

    /// <summary>
    /// Loads the reference (etalon) categories reachable from the dossier.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeCategorieEtalon")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Categorie>> ChargerListeCategorieEtalon(System.Guid dossierId);

    /// <summary>
    /// Returns a dedicated lookup type rather than full Categorie entities.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeCategorieEtalonPourLookup")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CategorieEtalonPourLookup>> ChargerListeCategorieEtalonPourLookup(System.Guid dossierId);

    /// <summary>
    /// Méthode pour charger la liste des categories du dossier et du dictionnaire
    /// </summary>
    /// <param name="domaineId"></param>
    /// <param name="dossierId"></param>
    /// <returns>erreurs métier les erreurs : domaine inconnu</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeCategorieDossierEtEtalon")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Categorie>> ChargerListeCategorieDossierEtEtalon(int domaineId, System.Guid dossierId);

    /// <summary>
    /// Méthode pour charger le dictionnaire des catégories
    /// </summary>
    /// <param name="domaineId"></param>
    /// <param name="dossierId"></param>
    /// <returns>erreurs métier les erreurs : domaine inconnu</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerDicoTypeRubiqueListeCategorie")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>> ChargerDicoTypeRubiqueListeCategorie(int domaineId, System.Guid dossierId);

    /// <summary>
    /// Same grouping by TypeRubrique as ChargerDicoTypeRubiqueListeCategorie, but over the
    /// reference categories.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerDicoTypeRubiqueListeCategorieEtalon")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>>> ChargerDicoTypeRubiqueListeCategorieEtalon(int domaineId, System.Guid dossierId);

    /// <summary>
    /// Méthode pour importer des categories
    /// </summary>
    /// <param name="domaineSourceId"></param>
    /// <param name="dossierSourceId"></param>
    /// <param name="domaineDestId"></param>
    /// <param name="dossierDestId"></param>
    /// <param name="listeAjoutCategorieId"></param>
    /// <returns>erreurs métier les erreurs : nom de libellé déjà existant, catégorie introuvable</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ImporterListeCategorie")]
    Lanlavik.Data.BusinessResult ImporterListeCategorie(int domaineSourceId, System.Guid dossierSourceId, int domaineDestId, System.Guid dossierDestId, System.Collections.Generic.List<System.Guid> listeAjoutCategorieId);

    /// <summary>
    /// Méthode pour importer des categories avec retour de la liste des categorie du dossier cible
    /// </summary>
    /// <param name="domaineSourceId"></param>
    /// <param name="dossierSourceId"></param>
    /// <param name="domaineDestId"></param>
    /// <param name="dossierDestId"></param>
    /// <param name="listeAjoutCategorieId"></param>
    /// <param name="obtenirCategories"></param>
    /// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ImporterListeCategorieRetour")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie>> ImporterListeCategorieRetour(int domaineSourceId, System.Guid dossierSourceId, int domaineDestId, System.Guid dossierDestId, System.Collections.Generic.List<System.Guid> listeAjoutCategorieId, bool obtenirCategories);

    /// <summary>
    /// Méthode pour charger une catégorie du dossier équivalente à une catégorie du dictionnaire selon sont idFonctionel
    /// </summary>
    /// <param name="domaineEtalonId"></param>
    /// <param name="etalonId"></param>
    /// <param name="domaineDossierId"></param>
    /// <param name="dossierId"></param>
    /// <param name="idCategorieEtalon"></param>
    /// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerCategorieDossierEquivalentEtalon")]
    Lanlavik.Data.BusinessResult<Categorie> ChargerCategorieDossierEquivalentEtalon(int domaineEtalonId, System.Guid etalonId, int domaineDossierId, System.Guid dossierId, System.Guid idCategorieEtalon);
 
    
	}
}
