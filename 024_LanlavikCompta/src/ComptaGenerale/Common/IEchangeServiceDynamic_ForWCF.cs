using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
	/// <summary>
	/// Service WCF de gestion des échanges multipostes différés.
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "IEchangeService")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface IEchangeServiceDynamic_ForWCF
	{
		/// <summary>
		/// Méthode permettant d'obtenir les visas des modules en JSON à partir du dossier, du jour où le visa est posé et de la date de fin d'exercice.
		/// </summary>
		/// <param name="dossierId">l'id du dossier</param>
		/// <param name="dateFinExercice">La date de fin d'exercice</param>
		/// <param name="br">référence au business result permettant de remonter d'éventuels messages système</param>
		/// <returns>Une chaine JSON contenant les visas des modules</returns>
		[System.ServiceModel.OperationContract]
		string ObtenirVisasModules(Guid dossierId, DateTime dateFinExercice, out BusinessResult br);
		
		/// <summary>
		/// Méthode permettant de récupérer les visas de l'entité sous forme de chaine json
		/// </summary>
		/// <param name="dossierId">L'identifiant du dossier déjà chargé en cache et dont on souhaite récupérer les visas</param>
		/// <param name="dateDebutExercice">La date de paréfaison/autorisation</param>
		/// <param name="dateFinExercice">La date de la date de fin d'exercice</param>
		/// <param name="br">référence au business result permettant de remonter d'éventuels messages système</param>
		/// <returns>Une chaine json correspondants aux visas de l'entité</returns>
		[System.ServiceModel.OperationContract]
		string ObtenirVisasEntite(Guid dossierId, DateTime dateDebutExercice, DateTime dateFinExercice, out BusinessResult br);		
	}	
}
