using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents
{
    /// <summary>
    /// Contrat des services de l'helper de bannette de documents
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface IDocumentBannetteService : IServiceBase
    {
        /// <summary>
        /// Charger la liste des documents de la bannette pour le dossier en cours
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <returns>la liste des documents pour le dossier concerné</returns>
        [OperationContract]
        BusinessResult<List<DocumentBannette>> ChargerListeDocumentBannetteDossier(Guid dossierId);

        /// <summary>
        /// Charger la liste des documents de la bannette pour des identifiants spécifiques
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="listeDocumentBannetteId">la liste des identifiants de documents à récupérer</param>
        /// <param name="inclureDonneesFacture">
        /// un flag indiquant si la remontée conditionnelle pour les Factures doit être prise en compte ... 
        /// </param>
        [OperationContract]
        BusinessResult<List<DocumentBannette>> ChargerListeDocumentBannetteParId(Guid dossierId, List<Guid> listeDocumentBannetteId, bool inclureDonneesFacture = false);

        /// <summary>
        /// Ajouter la liste des documents à la bannette si aucun document est déjà existant
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="listeDocumentBannette">
        /// la liste des documents à ajouter avec ses documents techniques associées
        /// </param>
        [OperationContract]
        BusinessResult AjouterListeDocumentBannetteSiInexistant(Guid dossierId, List<DocumentBannette> listeDocumentBannette);

        /// <summary>
        /// Ajouter un document à la bannette uniquement si il n'existe pas
        /// </summary>
        /// <param name="documentBannette">le document à ajouter</param>
        /// <returns>un résultat avec le résultat du service</returns>
        [OperationContract]
        BusinessResult AjouterDocumentBannetteSiExistePas(DocumentBannette documentBannette);

        /// <summary>
        /// Vérifier si un document existe déjà dans la bannette via son identifiant référent technique
        /// </summary>
        /// <param name="idDossier">identifiant du dossier</param>
        /// <param name="referenceId">identifiant référent technique du document</param> 
        /// <returns>true si un document existe déjà false sinon</returns>
        [OperationContract]
        BusinessResult<bool> ExisteDocumentBannette(Guid idDossier, string referenceId);

        /// <summary>
        /// Supprimer la liste des documents de la bannette
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listeDocumentASupprimerId">La liste des documents à supprimer</param>
        /// <returns>un résultat avec le résultat du service</returns>
        [OperationContract]
        BusinessResult SupprimerListeDocumentBannette(Guid dossierId, List<Guid> listeDocumentASupprimerId);

        /// <summary>
        /// Supprimer la liste des documents de la bannette pour la liste des 'idBannette'
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listeDocumentBannetteId">La liste des ids des documents à supprimer</param>
        /// <returns>un résultat avec le résultat du service</returns>
        [OperationContract]
        BusinessResult SupprimerListeDocumentBannetteParId(Guid dossierId, List<Guid> listeDocumentBannetteId);

        /// <summary>
        /// Ajouter un document supprimé.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="referenceId">referenceId du document supprimé</param>
        /// <returns>un résultat avec le résultat du service</returns>
        [OperationContract]
        BusinessResult AjouterDocumentBannetteSupprime(Guid dossierId, string referenceId);

        /// <summary>
        /// Retourner la liste des documents selon son nom
        /// </summary>
        /// <param name="dossierId">id du dossier en cours</param>
        /// <param name="nomsFichier">liste des noms des fichiers</param>
        /// <returns>la liste des documents correspondants à leur id</returns>
        [OperationContract]
        BusinessResult<List<DocumentBannette>> ObtenirDocumentBannetteParNom(Guid dossierId, List<string> nomsFichier);
    }
}
