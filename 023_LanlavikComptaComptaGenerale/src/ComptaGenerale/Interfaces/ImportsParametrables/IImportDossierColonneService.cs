using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary> 
	/// Interface du service ImportDossierColonneServiceBase
	/// </summary>
	[ServiceContract()]
	[StandardFaults()]
	public interface IImportDossierColonneService : IServiceBase
	{

		/// <summary>
		/// Charge la liste des colonnes pour un dossier collaboratif et un type d'import donnés
		/// </summary>
		/// <param name="paramImportsDossiers">les paramètres pour le chargement des colonnes par défaut</param>
		/// <returns>Résultat de l'opération avec la liste des colonnes</returns>
		[OperationContract]
		BusinessResult<List<InterfaceDossierColonne>> ChargerListeColonne(ParamCollaboratif paramImportsDossiers);

		/// <summary>
		/// Charge la liste des types de colonne pour un dossier collaboratif et un type d'import donnés
		/// </summary>
		/// <param name="paramImportsDossiers">les paramètres pour le chargement des colonnes par défaut</param>
		/// <returns>Résultat de l'opération avec la liste des types de colonne</returns>
		[OperationContract]
		BusinessResult<List<TypeCol>> ChargerListeTypeColonne(ParamCollaboratif paramImportsDossiers);

		/// <summary>
		/// Enregistre les colonnes des interfaces import
		/// </summary>
		/// <param name="listeAjoute">la liste des colonnes à ajouter compte collaboratif excel</param>
		/// <param name="listeModif">la liste des colonnes à modifier compte collaboratif excel</param>
		/// <param name="listeSupprimer">la liste des colonnes à supprimer compte collaboratif excel</param>
		/// <param name="paramImportsDossiers">les paramètres pour le chargement des colonnes d'une interface import.</param>
		/// <returns>Résultat de l'opération</returns>
		[OperationContract]
		BusinessResult EnregistrerColonneInterfaceDossier(List<InterfaceDossierColonne> listeAjoute, List<InterfaceDossierColonne> listeModif, List<InterfaceDossierColonne> listeSupprimer, ParamCollaboratif paramImportsDossiers);

		/// <summary>
		/// Vérifie que les colonnes d'un fichier correspondent a celles de l'interface dossier (contient 
		/// les colonnes qu'il faut et dans le bon ordre)
		/// </summary>
		/// <param name="domaineId">le domaine id de l'utilisateur</param>
		/// <param name="dossierId">dossier contenant la comptabilité</param>
		/// <param name="interfaceDossierId">interface qui a été choisie par l'utilisateur</param>
		/// <returns>résultat d'execution</returns>
		[OperationContract]
		BusinessResult VerifierColonnesInterfaceDossier(int domaineId, System.Guid dossierId, System.Guid interfaceDossierId);
	}
}
