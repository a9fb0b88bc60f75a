using Lanlavik.Data;
using System.Collections.Generic;
using Lanlavik.GI.External.GestionInterne.Parametres.Sites;
using Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs;
using Lanlavik.GI.External.GestionInterne.Parametres.Droits;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
using Lanlavik.GI.External.GestionInterne.Parametres;
using System;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using System.ServiceModel;
using Lanlavik.ServiceModel;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Interface du service des données GI pour le collaboratif
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IDonneesGiService : IServiceBase
    {
        /// <summary>
        /// Service à appeler pour envoyer les données paramétrables depuis Tortalia vers Collaboratif.
        /// </summary>
        /// <param name="contexteSynchro"> The context.</param>
        /// <returns>Un objet métier de type BusinessResult</returns>
        [OperationContract]
        BusinessResult ReceptionnerSurCollaboratif(ContexteSynchroParametrage contexteSynchro);
        /// <summary>
        /// Service à appeler pour envoyer les données paramétrables depuis Tortalia vers Collaboratif V2 Permet d'envoyer l id des valeurs de trigrammes.
        /// </summary>
        /// <param name="contexteSynchroGI"> The context.</param>
        /// <returns>Un objet métier de type BusinessResult</returns>
        [OperationContract]
        BusinessResult ReceptionnerSurCollaboratifV2(ContexteSynchronisationGI contexteSynchroGI);

        /// <summary>
        /// Service à appeler pour envoyer les droits depuis Tortalia vers Collaboratif.
        /// </summary>
        /// <param name="listeDroits">liste des droits de CO</param>
        /// <param name="traitementId">Id de traitement</param>
        /// <param name="utilisateur">L'utilisateur</param>
        /// <returns>résultat métier</returns>
        [OperationContract]
        BusinessResult ReceptionnerDroitsGISurCollaboratif(List<DroitV1> listeDroits, System.Guid traitementId, string utilisateur);

        /// <summary>
        /// Service à appeler pour envoyer les sites depuis Tortalia vers Collaboratif.
        /// </summary>
        /// <param name="listeSite">liste des sites de CO</param>
        /// <param name="traitementId">Id de traitement</param>
        /// <param name="utilisateur">L'utilisateur</param>
        /// <returns>résultat métier</returns>
        [OperationContract]
        BusinessResult ReceptionnerSitesGISurCollaboratif(List<SiteV2> listeSite, System.Guid traitementId, string utilisateur);

        /// <summary>
        /// Méthode socket Service à appeler pour envoyer les collaborateurs depuis Tortalia vers Collaboratif.
        /// </summary>
        /// <param name="listeCollaborateur">les collaborateurs de CO</param>
        /// <param name="traitementId">Id de traitement</param>
        /// <param name="utilisateur">L'utilisateur</param>
        /// <returns>résultat métier</returns>
        [OperationContract]
        BusinessResult ReceptionnerCollaborateursGISurCollaboratif(List<CollaborateurV2> listeCollaborateur, System.Guid traitementId, string utilisateur);

        /// <summary>
        /// Service à appeler pour envoyer les clients depuis Tortalia vers Collaboratif.
        /// </summary>
        /// <param name="listeClient">liste des clients de CO</param>
        /// <param name="traitementId">Id de traitement</param>
        /// <param name="utilisateur">L'utilisateur</param>
        /// <returns>résultat métier</returns>
        [OperationContract]
        BusinessResult ReceptionnerClientsGISurCollaboratif(List<ClientV2> listeClient, System.Guid traitementId, string utilisateur);

        /// <summary>
        /// Service à appeler pour envoyer les données paramètrées avec la nouvelle gestion des tables de référence depuis Tortalia vers Collaboratif.
        /// </summary>
        /// <param name="preferencesV1">les préférences GI</param>
        /// <param name="traitementId">Id de traitement</param>
        /// <param name="utilisateur">L'utilisateur</param>
        /// <returns>résultat métier</returns>
        [OperationContract]
        BusinessResult ReceptionnerDonneesTablesGISurCollaboratif(PreferencesV1 preferencesV1, System.Guid traitementId, string utilisateur);

        /// <summary>
        /// Service à appeler pour récupérer les attributs ElreNex à synchroniser depuis le collaboratif.
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <returns>Une liste de modif utilisateur</returns>
        [OperationContract]
        BusinessResult<List<ModifsUtilisateurCollaboratif>> ObtenirModificationsUtilisateursDepuisCollaboratif(int domaineId);

        /// <summary>
        /// Service à appeler pour récupérer les attributs ElreNex à synchroniser depuis le collaboratif V2.
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <returns>Une liste de modif utilisateur</returns>
        [OperationContract]
        BusinessResult<List<ModifsUtilisateurCollaboratifV2>> ObtenirModificationsUtilisateursDepuisCollaboratifV2(int domaineId);

        /// <summary>
        /// Service à appeler par le logiciel après la réception des modifications utilisateurs postées sur le collaboratif
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="modifsRecuesParTortalia">Liste des modifications reçues par IAC</param>
        /// <param name="traitementId">Id de traitement</param>
        /// <param name="utilisateur">L'utilisateur</param>
        [OperationContract]
        BusinessResult AccuseReceptionModificationsUtilisateursCollaboratifParTortalia(int domaineId, List<ModifsUtilisateurCollaboratif> modifsRecuesParTortalia, System.Guid traitementId, string utilisateur);

        /// <summary>
        /// Service à appeler pour envoyer les mdp en clair des utilisateurs depuis Tortalia vers Collaboratif.
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="traitementId">Id de traitement</param>
        /// <param name="utilisateur">L'utilisateur ayant lancé le traitement</param>
        /// <param name="dicoMotsDePasseUtilisateur">nom complet de l'utilisateur sous forme de string associé au mot de passe</param>
        /// <returns>résultat métier</returns>
        [OperationContract]
        BusinessResult ReceptionnerMotsDePasseInterlocuteursSurCollaboratif(int domaineId, Guid traitementId, string utilisateur, Dictionary<string, string> dicoMotsDePasseUtilisateur);

        /// <summary>
        /// Service à appeler pour envoyer les mdp en clair des utilisateurs depuis Tortalia vers Collaboratif.
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="traitementId">Id de traitement</param>
        /// <param name="utilisateur">L'utilisateur ayant lancé le traitement</param>
        /// <param name="dicoIdentificationUtilisateur">un dictionnaire pour associé l'objet IdentificationUtilisateur a son mot de passe</param>
        /// <returns>résultat métier</returns>
        [OperationContract]
        BusinessResult ReceptionnerMotsDePasseInterlocuteursSurCollaboratifV2(int domaineId, Guid traitementId, string utilisateur, Dictionary<string, IdentificationUtilisateur> dicoIdentificationUtilisateur);
    }
}
