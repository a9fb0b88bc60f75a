using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.Entreprises;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common
{
	/// <summary>
	/// Interface <see cref="IEntrepriseService"/>
	/// </summary>
	[ServiceContract]
	[StandardFaults]
	public partial interface IEntrepriseService : IServiceBase
	{
		/// <summary>
		/// Ecrire la liste des Associes passée en paramètre
		/// </summary>
		/// <param name="listeAssocieAjoute">Associés ajoutés</param>
		/// <param name="listeAssocieModifie">Associés modifiés</param>
		/// <param name="listeAssocieSupprime">Associés supprimés</param> 
		/// <param name="entrepiseid">id entreprise</param>
		/// <param name="idDossier">id dossier</param>
		/// <param name="idExercice">Exercice</param>
		[OperationContract]
		BusinessResult EnregistrerListeAssocie(List<Associe> listeAssocieAjoute, List<Associe> listeAssocieModifie, List<Associe> listeAssocieSupprime, Guid? entrepiseid = null, Guid? idDossier = null, Guid? idExercice = null);

		/// <summary>
		/// Lire le contenu du dictionnaire 21
		/// </summary>
		/// <param name="idEntreprise">Identifiant de l'entreprise</param>
		/// <param name="idDossier">Identifiant du dossier</param>
		/// <param name="idExercice">Identifiant de l'exercice</param>
		/// <returns>la liste des Associés</returns>
		[OperationContract]
		BusinessResult<List<Associe>> ChargerListeAssocie(Guid idEntreprise, Guid? idDossier, Guid? idExercice);

		/// <summary>
		/// Charger la liste des Associes sans dico
		/// </summary>
		/// <param name="idEntreprise">Identifiant d'une entreprise</param>
		[OperationContract]
		BusinessResult<List<Associe>> ChargerListeAssocieSansDico(Guid idEntreprise);

		/// <summary>
		/// Supprime les associés d'une entreprise
		/// </summary>
		/// <param name="idEntreprise">Identifiant de l'entreprise</param>
		[OperationContract]
		BusinessResult SupprimerAssociesPourEntreprise(Guid idEntreprise);

		/// <summary>
		/// Met à jour les dictionnaires des dossiers de l'entreprise
		/// </summary>
		/// <param name="idDossier">Identifiant du dossier en cours</param>
		[OperationContract]
		BusinessResult MettreAJourDictionnaires(Guid idDossier);

		/// <summary>
		/// Supprime l'intégration fiscale dés qu'un associé est supprimé d'une intégration fiscale.
		/// </summary>
		/// <param name="domainId">Identifiant du domaine</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise</param>
		/// <param name="associeId">Identifiant de l'associé à supprimer de l'intégration fiscale</param>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="exerciceId">Identifiant de l'exercice</param>
		/// <returns>Le résultat de la suppression d'intégration fiscale</returns>
		[OperationContract]
		BusinessResult SupprimeIntegrationFiscaleAssocie(int domainId, Guid? entrepriseId, Guid associeId, Guid? dossierId, Guid? exerciceId);
	}
}
