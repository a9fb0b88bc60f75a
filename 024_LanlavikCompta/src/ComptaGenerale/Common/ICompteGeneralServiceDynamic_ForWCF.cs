using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
	/// <summary>
	/// Service WCF CompteGeneral.
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "ICompteGeneralService")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface ICompteGeneralServiceDynamic_ForWCF
	{
        /// <summary>
        /// Méthode récupérant l'identifiant des comptes à partir des numéro de compte en paramètres, AVEC lancement de la connexion 
        /// via la méthode LancerConnexionRecyclageBr, en utilisant le businessResult passé en paramètres (Méthode utilisée en outil filtre, 
        /// ... en bref, toutes les méthodes dérivées non asynchrone qui peuvent être appelées hors processus)
        /// </summary>
        /// <param name="numerosComptes">Référence à la liste des numéros de comptes pour lesquels, on récupère les identifiants correspondants</param>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="idDomaine">identifiant du domaine</param>
        /// <param name="businessResult">référence au business result contenant la connexion à modifier (si besoin)</param>
        /// <returns>Retourne une collection clé/valeur correspondant à (Numéro de compte (cléf), identifiant de compte) de la collection avec tous les numéros correspondants</returns>
        [System.ServiceModel.OperationContract]        
        Dictionary<string, Guid> RecupererIdComptesDepuisNumerosComptesSansConnexion(HashSet<string> numerosComptes, Guid dossierId, int idDomaine, ref BusinessResult businessResult);
	}
}
