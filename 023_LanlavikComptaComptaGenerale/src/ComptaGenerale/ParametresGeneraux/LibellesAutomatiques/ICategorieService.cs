namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary> 
    /// Service permettant de gérer les categories
    /// </summary> 
    [ServiceContract, StandardFaults]
    public interface ICategorieService : IServiceBase
    {

        /// <summary>
        /// Mettre à jour une liste de categorie
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listeAjout">Liste des categories à ajouter</param>
        /// <param name="listeModification">Liste des categories à modifier</param>
        /// <param name="listeSuppression">Liste des categories à supprimer</param>
        /// <param name="listeRubriqueAjout">Liste des rubriques à ajouter</param>
        /// <param name="listeRubriqueAReactiver">Liste des rubriques à réactiver</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerListeCategorieEtRubrique(Guid dossierId, List<Categorie> listeAjout, List<Categorie> listeModification, List<Guid> listeSuppression, List<Rubrique> listeRubriqueAjout, List<Rubrique> listeRubriqueAReactiver);

        /// <summary>
        /// Mettre à jour une liste de categorie
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listeAjout">Liste des categories à ajouter</param>
        /// <param name="listeModification">Liste des categories à modifier</param>
        /// <param name="listeSuppression">Liste des categories à supprimer</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerListeCategorie(Guid dossierId, List<Categorie> listeAjout, List<Categorie> listeModification, List<Guid> listeSuppression);

        /// <summary>
        /// Charger une liste de catégorie par domaine et dossier
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Liste catégorie</returns>
        [OperationContract]
        BusinessResult<List<Categorie>> ChargerListeCategorie(int domaineId, Guid dossierId);

        /// <summary>
        /// Charger une catégorie par id fonctionnel
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="idFonctionnel">Identifiant fonctionnel de la catégorie</param>
        /// <returns>Une catégorie</returns>
        [OperationContract]
        BusinessResult<Categorie> ChargerCategorieParIdFonctionnel(Guid dossierId, Guid idFonctionnel);

        /// <summary>
        /// Charger une liste de catégorie etalon
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Liste catégorie</returns>
        [OperationContract]
        BusinessResult<List<Categorie>> ChargerListeCategorieEtalon(Guid dossierId);

        /// <summary>
        /// Charger une liste de catégorie etalon pour la liste modale GC
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Liste catégorie</returns>
        [OperationContract]
        BusinessResult<List<CategorieEtalonPourLookup>> ChargerListeCategorieEtalonPourLookup(Guid dossierId);

        /// <summary>
        /// Charger une liste de catégorie dossier et etalon
        /// </summary>
        /// <param name="domaineId">domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Liste catégorie</returns>
        [OperationContract]
        BusinessResult<List<Categorie>> ChargerListeCategorieDossierEtEtalon(int domaineId, Guid dossierId);

        /// <summary>
        /// Charger un dictionnaire de rubrique, liste de categorie dossier et etalon
        /// </summary>
        /// <param name="domaineId">domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Liste catégorie</returns>
        [OperationContract]
        BusinessResult<Dictionary<TypeRubrique, List<Categorie>>> ChargerDicoTypeRubiqueListeCategorie(int domaineId, Guid dossierId);

        /// <summary>
        /// Charger un dictionnaire de rubrique, liste de categorie etalon
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Liste catégorie</returns>
        [OperationContract]
        BusinessResult<Dictionary<TypeRubrique, List<Categorie>>> ChargerDicoTypeRubiqueListeCategorieEtalon(int domaineId, Guid dossierId);

        /// <summary>
        /// Importer une liste de categorie d'un dossier source à un dossier destination
        /// </summary>
        /// <param name="domaineSourceId">Id du domaine</param>
        /// <param name="dossierSourceId">Id du dossier source</param>
        /// <param name="domaineDestId">Id du domaine</param>
        /// <param name="dossierDestId">Id du dossier destination</param>
        /// <param name="listeAjoutCategorieId">Liste des ids fonctionnel des categories à importer</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult ImporterListeCategorie(int domaineSourceId, Guid dossierSourceId, int domaineDestId, Guid dossierDestId, List<Guid> listeAjoutCategorieId);

        /// <summary>
        /// Importer une liste de categorie d'un dossier source à un dossier destination (retourne les catégories importées pour optimiser le temps de traitement lors des besoins de suppression dans les libellés automatiques en erreur lors de l'import)
        /// </summary>
        /// <param name="domaineSourceId">Id du domaine</param>
        /// <param name="dossierSourceId">Id du dossier source</param>
        /// <param name="domaineDestId">Id du domaine</param>
        /// <param name="dossierDestId">Id du dossier destination</param>
        /// <param name="listeAjoutCategorieId">Liste des ids fonctionnel des categories à importer</param>
        /// <param name="obtenirCategories">Booléen si l'on veut connaitre les catégories retournées - évite de passer dix-milles fois dans le code la liste à null dans un cas où elle ne sert pas</param>
        /// <returns>Liste des catégories importées si demandées</returns>
        [OperationContract]
        BusinessResult<List<Categorie>> ImporterListeCategorieRetour(int domaineSourceId, Guid dossierSourceId, int domaineDestId, Guid dossierDestId, List<Guid> listeAjoutCategorieId, bool obtenirCategories);

        /// <summary>
        /// Charger la categorie dossier equivalent à une categorie d'un etalon
        /// </summary>
        /// <param name="domaineEtalonId">Id du domaine de l'étalon</param>
        /// <param name="etalonId">id de l'étalon</param>
        /// <param name="domaineDossierId">Id du domaine du dossier</param>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="idCategorieEtalon">Id de la catégorie étalon</param>
        /// <returns>la catégorie du dossier si trouvé</returns>
        [OperationContract]
        BusinessResult<Categorie> ChargerCategorieDossierEquivalentEtalon(int domaineEtalonId, Guid etalonId, int domaineDossierId, Guid dossierId, Guid idCategorieEtalon);
    }
}
