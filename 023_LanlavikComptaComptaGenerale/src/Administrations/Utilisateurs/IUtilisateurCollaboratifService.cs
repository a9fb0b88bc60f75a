using Lanlavik.Compta.Common.Administrations;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs;
using Lanlavik.Compta.ComptaGenerale.Administrations.Droits;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    /// <summary>
    /// WCF contract for collaborative users: internal status, connection history over a date range,
    /// role features and per-user right overrides, and links between users, companies and folders.
    /// Right overrides are saved as two separate lists, one of features to add and one to remove,
    /// in a single call. Only the connection history is returned as an IList; every other list here
    /// is a List.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IUtilisateurCollaboratifService : IServiceBase
    {

        /// <summary>
        /// Vérifier si l'utilisateur est un utilisateur collaboratif interne
        /// </summary>
        /// <param name="utilisateurId">Déclarant l'identifiant de l'utilisateur à tester</param>
        /// <returns>UtilisateurInterneCollaboratif si test ok</returns>
        [OperationContract]
        BusinessResult<bool> EstUtilisateurCollaborateurInterne(Guid utilisateurId);

        /// <summary>
        /// Charger l'historique des connexions d'un utilisateur sur l'outil collaboratif sur la période passé
        /// </summary>
        /// <param name="domaineId">Déclarant l'identifiant du domaine de l'utilisateur connecté</param>
        /// <param name="utilisateurId">Déclarant l'identifiant de l'utilisateur connecté</param>
        /// <param name="dateDebut">Déclarant la date début de l'historique des connexions</param>
        /// <param name="dateFin">Déclarant la date de fin de l'historique des connexions</param>
        /// <returns>Liste HistoriqueConnexion</returns>
        [OperationContract]
        BusinessResult<IList<HistoriqueConnexion>> ChargerHistoriqueConnexionCollaboratif(int domaineId, Guid utilisateurId, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Charger la liste des fonctionnalités liés au rôle de l'utilisateur passé en paramètre
        /// </summary>
        /// <param name="utilisateurId">Déclarant l'utilisateur pour lequel on souhaite ajouter les fonctionnalités du rôle</param>
        /// <param name="modeFonctionnementApplication">Indiquer sur quel mode de fonctionnement nous sommes</param>
        /// <returns>la liste des fonctionnalités liées au rôle de l'utilisateur</returns>
        [OperationContract]
        BusinessResult<List<Fonctionnalite>> DonnerListeFonctionnalitesLiesAuRole(Guid utilisateurId, ModeFonctionnementApplication modeFonctionnementApplication);

        /// <summary>
        /// Charger la liste des fonctionnalités de type surcharge de droit pour un utilisateur
        /// </summary>
        /// <param name="utilisateurId">Déclarant l'utilisateur pour lequel on souhaite ajouter les fonctionnalités du rôle</param>
        /// <returns>la liste des fonctionnalités de typesurcharge de droit pour un utilisateur</returns>
        [OperationContract]
        BusinessResult<List<Fonctionnalite>> DonnerListeFonctionnalitesSurchargeUtilisateur(Guid utilisateurId);

        /// <summary>
        /// Méthode qui met à jour les Droits/Fonctionnalités liées à un utilisateur collaboratif
        /// </summary>
        /// <param name="idUtilisateur">identifiant de l'utilisateur collaboratif lié à l'utilisateur</param>
        /// <param name="fonctionnalitesUtilisateurAAjouter">Liste des fonctionnalités à ajouter à l'utilisateur</param>
        /// <param name="fonctionnalitesUtilisateurASupprimer">Liste des fonctionnalités à supprimer à l'utilisateur</param>
        /// <returns>Retourne un businessResult qui indique si une erreur est survenue</returns>
        [OperationContract]
        BusinessResult EnregistrerSurchargeDroitsUtilisateur(Guid idUtilisateur, List<Fonctionnalite> fonctionnalitesUtilisateurAAjouter, List<Fonctionnalite> fonctionnalitesUtilisateurASupprimer);

        /// <summary>
        /// Méthode qui met à jour les informations d'un utilisateur collaboratif dans la cloud
        /// </summary>
        /// <param name="utilisateur">Utilisateur collaboratif à modifier</param>
        /// <returns>Un message d'erreur de retour avec Valide à False</returns>
        [OperationContract]
        BusinessResult MettreAJourUtilisateurCollaboratif(UtilisateurCollaboratif utilisateur);

        /// <summary>
        /// Méthode qui charge la liste des utilisateurs collaboratifs du dossier (effectue un croisement entre utilisateurs liés à l'entreprise et liés à la période courante et enregistre le traitement de l'utilisateur courant)
        /// </summary>
        /// <param name="dossierId">id du dossier en cours pour récupérer les utilisateurs collaboratifs des clients</param>
        /// <returns>Un businessresult contenant la liste des utilisateurs collaboratifs des clients</returns>
        [OperationContract]
        BusinessResult<List<UtilisateurCollaboratif>> ChargerListeUtilisateursCollaboratifLieesAuDossier(Guid dossierId);

        /// <summary>
        /// Méthode qui charge un utilisateur collaboratif
        /// </summary>
        /// <param name="utilisateurId">id de l'utilisateur collaboratif</param>
        /// <returns>L'utilisateur collaboratif</returns>
        [OperationContract]
        BusinessResult<UtilisateurCollaboratif> ChargerUtilisateurCollaboratif(Guid utilisateurId);

        /// <summary>
        /// Méthode qui charge la liste des clients collaboratifs liés
        /// au dossier de la période en cours
        /// </summary>
        /// <param name="utilisateurId">id de l'utilisateur collaboratif</param>
        /// <returns>Liste des entreprises liées à la périodes en cours</returns>
        [OperationContract]
        BusinessResult<List<ClientCollaboratifV1>> ChargerListeEntrepriseUtilisateur(Guid utilisateurId);

        /// <summary>
        /// Méthode qui charge la liste des clients collaboratifs liés
        /// au dossier de la période en cours en fonction du filtre
        /// </summary>
        /// <param name="paramListeEntreprise">Paramètre de la liste des entreprises</param>
        /// <returns>Liste des entreprises liées à la périodes en cours</returns>
        [OperationContract]
        BusinessResult<List<ClientCollaboratifV1>> ChargerListeEntrepriseUtilisateurFiltre(ParamListeEntreprise paramListeEntreprise);

        /// <summary>
        /// Méthode qui indique si l'utilisateur est rattaché avec l'entreprise Id à la période courante
        /// </summary>
        /// <param name="utilisateurId">id de l'utilisateur</param>
        /// <param name="entrepriseId">id de l'entreprise</param>
        /// <returns>vrai si l'utilisateur est rattaché à la période</returns>
        [OperationContract]
        BusinessResult<bool> EstUtilisateurLieAuDossier(Guid utilisateurId, Guid entrepriseId);
    }

}
