using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches
{
    /// <summary>
    /// Service WCF de travail avec les tâches
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "ITacheService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface ITacheServiceDynamic_ForWCF
    {
        /// <summary>
        /// Récupérer la liste des tâches planifiées
        /// </summary>
        /// <param name="domaineId">Domaine des données</param>
        /// <param name="utilisateurId">Identifiant de l'utilisateur</param>
        /// <param name="clientId">Identifiant du client</param>
        /// <returns>Retourne la liste des tâches planifiées</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<TachePlanifiee>> ChargerListeTachePlanifiee(int domaineId, Guid utilisateurId, String clientId);

        /// <summary>
        /// Service permettant d'ajouter la tâche planifiée
        /// </summary>
        /// <param name="tache">La tâche à ajouter</param>
        /// <returns>BusinessResult</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult AjouterTachePlanifiee(TachePlanifiee tache);

        /// <summary>
        /// Service permettant de modifier la tâche planifiée
        /// </summary>
        /// <param name="tache">la tâche à modifier</param>
        /// <returns>BusinessResult</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult ModifierTachePlanifiee(TachePlanifiee tache);

        /// <summary>
        /// Service permettant de supprimer la tâche planifiée
        /// </summary>
        /// <param name="tachePlanifieeId">l'id de la tâche planifiée</param>
        /// <returns>BusinessResult</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult SupprimerTachePlanifiee(Guid tachePlanifieeId);

        /// <summary>
        /// Ajoute une tâche à la file d'attente
        /// </summary>
        /// <param name="parametres">Les paramètres de la tâche</param>
        /// <returns>L'identifiant de la tâche ajoutée</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<Guid> AjouterTacheFile(AjouterTacheFileParameters parametres);
    }
}
