using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches
{
	/// <summary>
	/// WCF contract for scheduled tasks and queued tasks. When loading scheduled tasks, clientId is
	/// a string passed alongside the domain and user, and it carries the client id in the linked
	/// accounting setup. Deletion works by task id only. AjouterTacheFile returns the Guid of the
	/// created queue task inside the BusinessResult, so callers can keep it for follow-up.
	/// </summary>
	[ServiceContract]
	[StandardFaults]
	public interface ITacheService : IServiceBase
	{
		/// <summary>
		/// Retourner la liste des tâches planifiées associées à un utilisateur en fonction de l'id du domaine
		/// </summary>
		/// <param name="domaineId">Déclarant l'identifiant du domaine pour la récupération des tâches</param>
		/// <param name="utilisateurId">Déclarant l'identifiant de l'utilisateur connecté</param>
		/// <param name="clientId">Déclarant l'identifiant du client (dans le cas liaison compta gest on passe l'id du client)</param>
		/// <returns>La liste des tâches planifiées</returns>
		[OperationContract]
		BusinessResult<List<TachePlanifiee>> ChargerListeTachePlanifiee(int domaineId, Guid utilisateurId, string clientId);

		/// <summary>
		/// Ajouter une nouvelle tâche planifiée en base de données
		/// </summary>
		/// <param name="tache">Déclarant la tâche</param>
		/// <returns>Aucun resultat, la valeur de retour est dans BusinessResult</returns>
		[OperationContract]
		BusinessResult AjouterTachePlanifiee(TachePlanifiee tache);

		/// <summary>
		/// Modifier les informations d'une tâche planifiée
		/// </summary>
		/// <param name="tache">Déclarant les nouvelles informations de la tâche à mettre à jour</param>
		/// <returns>Aucun resultat, la valeur de retour est dans BusinessResult</returns>
		[OperationContract]
		BusinessResult ModifierTachePlanifiee(TachePlanifiee tache);

		/// <summary>
		/// Supprimer une tâche planifiée dans la base de données
		/// </summary>
		/// <param name="tachePlanifieeId">Déclarant les informations de la tâche à supprimer</param>
		/// <returns>Aucun resultat, la valeur de retour est dans BusinessResult</returns>
		[OperationContract]
		BusinessResult SupprimerTachePlanifiee(Guid tachePlanifieeId);

        /// <summary>
        /// Méthode qui ajoute la tache passée en parametre 
        /// </summary>
        /// <param name="parametres">Parametres à utiliser pour la création de la tache de file d'attente</param>
        /// <returns>Un message d'erreur de retour avec Valide à False</returns>
        [OperationContract]
        BusinessResult<Guid> AjouterTacheFile(AjouterTacheFileParameters parametres);
	}
}
