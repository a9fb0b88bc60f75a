using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs;
using Lanlavik.Compta.Common.Administrations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Droits;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    /// <summary>Service WCF permettant d'enregistrer, modifier, supprimer etc un utilisateur collaboratif</summary>
    [System.ServiceModel.ServiceContract(Name = "IUtilisateurCollaboratifService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IUtilisateurCollaboratifServiceDynamic_ForWCF
    {
        /// <summary>
        /// Méthode qui vérifie si un utilisateur donné est un utilisateur collaborateur interne (i.e lié à un tiers donnée caractérisé par le profil interne).
        /// </summary>
        /// <param name="utilisateurId">Identifiant de l'utilisateur </param>
        /// <returns>BR avec la valeur qui témoigne de la vérification.</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<bool> EstUtilisateurCollaborateurInterne(Guid utilisateurId);

        /// <summary> 
        /// Methode permettant de charger la liste des connexions d'un utilisateur
        /// </summary>
        /// <param name="domaineId">Domaine de données</param>
        /// <param name="utilisateurId">Identifiant du collaborateur</param>
        /// <param name="dateDebut">Debut de la période (inclus)</param>
        /// <param name="dateFin">Fin de la période (inlcus)</param>
        /// <returns>Retourne la liste des connexions de l'utilisateur dont les dates sont comprises dans l'intervalle donné, null si aucune connexion ou erreur système.</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<IList<HistoriqueConnexion>> ChargerHistoriqueConnexionCollaboratif(int domaineId, Guid utilisateurId, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Donne la liste des droits accordés via le rôle de l'utilisateur
        /// </summary>
        /// <param name="utilisateurId">l'id de l'utilisateur</param>
        /// <param name="modeFonctionnementApplication">le mode de fonctionnement courant de l'application</param>
        /// <returns>Retourne la liste des fonctionnalités liées au rôle</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<Fonctionnalite>> DonnerListeFonctionnalitesLiesAuRole(Guid utilisateurId, ModeFonctionnementApplication modeFonctionnementApplication);

        /// <summary>
        /// Retourne la liste des fonctionnalités permises et interdites via la surcharge de l'utilisateur
        /// </summary>
        /// <param name="utilisateurId">l'id de l'utilisateur</param>
        /// <returns>Retourne la liste des fonctionnalités permises et interdites via la surcharge de l'utilisateur ou null si l'utilisateur n'est pas surchargé</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<Fonctionnalite>> DonnerListeFonctionnalitesSurchargeUtilisateur(Guid utilisateurId);

        /// <summary>
        /// Methode permettant enregistrer la maj des roles d'utilisateurs collaboratifs 
        /// </summary>
        /// <param name="idUtilisateur">L'id de l'utilisateur recu</param>
        /// <param name="fonctionnalitesUtilisateurAAjouter">Fonctionnalités Utilisateur à ajouter recues</param>
        /// <param name="fonctionnalitesUtilisateurASupprimer">Fonctionnalités Utilisateur à supprimer recues</param>
        /// <returns>Service permmettant de créer une alerte avec des BusinessResult</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult EnregistrerSurchargeDroitsUtilisateur(Guid idUtilisateur, List<Fonctionnalite> fonctionnalitesUtilisateurAAjouter, List<Fonctionnalite> fonctionnalitesUtilisateurASupprimer);

        /// <summary>
        /// Met à jour les informations de l'utilisateur collaboratif (et du confrère également si besoin)
        /// </summary>
        /// <param name="utilisateur">L'utilisateur à mettre à jour</param>
        /// <returns>BusinessResult</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult MettreAJourUtilisateurCollaboratif(UtilisateurCollaboratif utilisateur);

        /// <summary>
        /// Charge une liste d'utilisateurs collaboratifs
        /// </summary>
        /// <param name="dossierId">Id du dossier pour lequel on souhaite les utilisateurs liés</param>
        /// <returns>Liste d'utilisateurs</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<UtilisateurCollaboratif>> ChargerListeUtilisateursCollaboratifLieesAuDossier(Guid dossierId);

        /// <summary>
        /// Charge les informations complètes d'un utilisateur collaboratif à partir de son identifiant.
        /// </summary>
        /// <param name="utilisateurId">L'identifiant de l'utilisateur à charger.</param>
        /// <returns>Un business result contenant les informations de l'utilisateur correspondant au filtre ou un résultat d'erreur en cas d'erreur.</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<UtilisateurCollaboratif> ChargerUtilisateurCollaboratif(Guid utilisateurId);

        /// <summary>
        /// Charge la liste des entreprises de l'utilisateur.
        /// </summary>
        /// <returns>Un business result contenant la liste des entreprises de l'utilisateur sinon le BR en erreur.</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<ClientCollaboratifV1>> ChargerListeEntrepriseUtilisateur(Guid utilisateurId);

        /// <summary>
        /// Charge la liste des entreprises de l'utilisateur.
        /// </summary>
        /// <param name="paramListeEntreprise">, contenant les informations :
        ///                                                  Dossier , l'id de l'utilisateur,
        ///                                                   
        ///                                                   l'identifiant Entreprise.</param>
        /// <returns>Un business result contenant la liste des entreprises de l'utilisateur sinon le BR en erreur.</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<ClientCollaboratifV1>> ChargerListeEntrepriseUtilisateurFiltre(ParamListeEntreprise paramListeEntreprise);

        /// <summary>
        /// Méthode qui vérifie si un utilisateur donné est lié au dossier spécifié.
        /// </summary>
        /// <param name="utilisateurId">L'id de l'utilisateur</param>
        /// <param name="entrepriseId">L'idnatifiant du dossier</param>
        /// <returns>BR avec la valeur qui témoigne de la vérification.</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<bool> EstUtilisateurLieAuDossier(Guid utilisateurId, Guid entrepriseId);
    }
}
