namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary> 
    /// Service permettant de gérer le rubriques
    /// </summary> 
    [ServiceContract, StandardFaults]
    public interface IRubriqueService : IServiceBase
    {
        /// <summary>
        /// Mettre à jour une liste de rubrique
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listeAjout">Liste des rubriques à ajouter</param>
        /// <param name="listeModification">Liste des rubriques à modifier</param>
        /// <param name="listeSuppression">Liste des rubriques à supprimer</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerListeRubrique(Guid dossierId, List<Rubrique> listeAjout, List<Rubrique> listeModification, List<Guid> listeSuppression);

        /// <summary>
        /// Charger une liste de rubrique par domaine et dossier
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Liste rubrique</returns>
        [OperationContract]
        BusinessResult<List<Rubrique>> ChargerListeRubrique(int domaineId, Guid dossierId);

        /// <summary>
        /// Charger une rubrique par id fonctionnel
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="idFonctionnel">Identifiant fonctionnel de la rubrique</param>
        /// <returns>Une rubrique</returns>
        [OperationContract]
        BusinessResult<Rubrique> ChargerRubriqueParIdFonctionnel(Guid dossierId, Guid idFonctionnel);

        /// <summary>
        /// Charger une liste de rubrique etalon
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Liste rubrique</returns>
        [OperationContract]
        BusinessResult<List<Rubrique>> ChargerListeRubriqueEtalon(Guid dossierId);

        /// <summary>
        /// Charger une liste de rubrique dossier et etalon
        /// </summary>
        /// <param name="domaineId">domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Liste rubrique</returns>
        [OperationContract]
        BusinessResult<List<Rubrique>> ChargerListeRubriqueDossierEtEtalon(int domaineId, Guid dossierId);
    }
}
