namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary> 
    /// Service pour gérer les libellés automatique
    /// </summary> 
    [ServiceContract, StandardFaults]
    public interface ILibelleAutomatiqueService : IServiceBase
    {
        /// <summary>
        /// Charger les libellés automatiques d'un dossier client
        /// </summary>
        /// <param name="domaineId">Id du domaine de compta</param>
        /// <param name="dossierId">Guid du dossier client</param>
        /// <param name="contexteChargement">Spécifie le contexte dans lequel on souhaite obtenir les libellés automatiques</param>
        /// <returns>Liste de libelleAutomatique</returns>
        [OperationContract]
        BusinessResult<List<LibelleAutomatique>> ChargerListeLibellesAutomatiquesDossier(int domaineId, Guid dossierId, ContexteLibelleAuto contexteChargement);

        /// <summary>
        /// Charger une page de libellés automatiques d'un dossier client
        /// </summary>
        /// <param name="domaineId">Id du domaine de compta</param>
        /// <param name="dossierId">Guid du dossier</param>
        /// <param name="cle">clé d'un libelle automatique</param>
        /// <param name="contexteChargement">Spécifie le contexte dans lequel on souhaite obtenir les libellés automatiques</param>
        /// <returns>Liste de libelleAutomatique</returns>
        [OperationContract]
        PaginatedBusinessResult<long?, List<LibelleAutomatique>> ChargerListeLibelleAutomatiqueParPage(int domaineId, Guid dossierId, long? cle, ContexteLibelleAuto contexteChargement);

        /// <summary>
        /// Charger une page de libellés automatiques de l'étalon fusionnés
        /// </summary>
        /// <param name="listeLienDossierEtalon">Liste des étalons associés au dossier client</param>
        /// <param name="cle">Clé d'un libelle automatique</param>
        /// <param name="contexteChargement">Spécifie le contexte dans lequel on souhaite obtenir les libellés automatiques</param>
        /// <returns>Liste de libelleAutomatique</returns>
        [OperationContract]
        PaginatedBusinessResult<int?, List<LibelleAutomatique>> ChargerListeLibelleAutomatiqueEtalonParPage(List<LienDossierEtalon> listeLienDossierEtalon, int? cle, ContexteLibelleAuto contexteChargement);

        /// <summary>
        /// Enregistrer les libellés automatiques d'un dossier.
        /// </summary>
        /// <param name="dossierId">Guid du dossier</param>
        /// <param name="ajoutes">Libellés automatiques ajoutés</param>
        /// <param name="modifies">Libellés automatiques modifiés</param>
        /// <param name="supprimes">Libellés automatiques supprimés</param>
        /// <param name="contexteLibelle">Spécifie le contexte dans lequel on souhaite enregistrer les libellés automatiques</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerLibellesAutomatiques(Guid dossierId, List<LibelleAutomatique> ajoutes, List<LibelleAutomatique> modifies, List<Guid> supprimes, ContexteLibelleAuto contexteLibelle);

        /// <summary>
        /// Importer des libellés automatiques
        /// </summary>
        /// <param name="domaineSourceId">Id du domaine</param>
        /// <param name="dossierSourceId">Guid du dossier source</param>
        /// <param name="domaineDestId">Id du domaine</param>
        /// <param name="dossierDestId">Guid du dossier destination</param>
        /// <param name="libelles">Liste des libellés</param>
        /// <param name="tailleCompteDossierCible">Taille du compte du dossier cible</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult ImporterLibellesAutomatiques(int domaineSourceId, Guid dossierSourceId, int domaineDestId, Guid dossierDestId, List<Guid> libelles, int tailleCompteDossierCible);

        /// <summary>
        /// Importer les libellés automatiques depuis les écritures
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="debut">Date de début</param>
        /// <param name="fin">Date de fin</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult ImporterLibellesDepuisEcritures(Guid dossierId, DateTime debut, DateTime fin);

        /// <summary>
        /// Enregistre un libellé automatique.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="libelleAutomatique">Libellé automatique</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerLibelleAutomatique(Guid dossierId, LibelleAutomatique libelleAutomatique);

        /// <summary>
        /// Demande s'il existe des infos sur la suppression de libellé automatique
        /// </summary>
        /// <param name="dossierId">Guid du dossier</param>
        /// <param name="libAutoId">Guid du libellé automatique à vérifier</param>
        /// <returns>Vrai s'il existe au moins 1 info</returns>
        [OperationContract]
        BusinessResult<bool> ExisteInfoSuppressionLibelleAutomatique(Guid dossierId, Guid libAutoId);

        /// <summary>
        /// Suppression des infos liés à la suppression des libellés automatiques
        /// </summary>
        /// <param name="listeIdSupprime">Liste des guid des libellés à purger</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult SupprimerInformationSuppressionParId(List<Guid> listeIdSupprime);
    }
}
