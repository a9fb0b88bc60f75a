using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.Data.Treatment;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur
{
    /// <summary>
    /// Interface du service Utilisateur utilisée pour transmettre des opérations à ElreNex
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IUtilisateurService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant de charger un utilisateur
        /// </summary>
        /// <param name="utilisateurId">Guid de l'utilisateur</param>
        /// <returns>un objet métier contenant l'utilisateur</returns>
        [OperationContract]
        BusinessResult<Utilisateur> ChargerUtilisateur(Guid utilisateurId);

        /// <summary>
        /// méthode permettant de publier un utilisateur sur ElreNex
        /// </summary>
        /// <param name="elreNexUtilisateur">l'utilisateur ElreNex</param>
        /// <param name="envoiForce">si l'envoi doit être forcé</param>
        /// <param name="rapportId">l'id du rapport global à mettre à jour</param>
        /// <returns>retourne un object métier avec le résultat de l'opération.</returns>
        [OperationContract(Name = "Publier")]
        BusinessResult Publier(Utilisateur elreNexUtilisateur, bool envoiForce, Guid rapportId);

        /// <summary>
        /// méthode permettant de publier la liste des utilisateurs en parametre sur ElreNex
        /// </summary>
        /// <param name="listeElreNexUtilisateur">la liste des utilisateurs ElreNex</param>
        /// <param name="envoiForce">l'envoi doit-être forcé</param>
        /// <param name="rapport">le rapport je traitement à mettre à jour</param>
        /// <returns>retourne un object métier avec le résultat de l'opération.</returns>
        [OperationContract(Name = "Publier2")]
        BusinessResult Publier(List<Utilisateur> listeElreNexUtilisateur, bool envoiForce, TreatmentReport rapport);

        /// <summary>
        /// méthode exposée pour publier automatiquement la liste des utilisateurs du domaine
        /// </summary>
        /// <param name="envoiForce">l'envoi doit-être forcé</param>
        /// <param name="rapport">le rapport je traitement à mettre à jour</param>
        /// <returns>retourne un object métier avec le résultat de l'opération.</returns>
        [OperationContract]
        BusinessResult PublierListeUtilisateurDomaineCourant(bool envoiForce, TreatmentReport rapport);
    }
}
