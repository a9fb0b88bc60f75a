using System;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI
{
	/// <summary>
	/// EdiDeclaration service definition
	/// </summary>
	[ServiceContract]
	[StandardFaults]
	public interface IEdiDeclarationService : IServiceBase
	{

		/// <summary>
		/// Service permettant de générer les EDI de base: EDI des liasses
		/// </summary>
		[OperationContract]
		BusinessResult<Guid> GenererDemandeFichierEdi(GenererFichierEdiParam parametres, ContexteTravail contexte);

		/// <summary>
		/// Opération permettant de charger la demande de génération
		/// </summary>
		/// <param name="domaineId">Identifiant du domaine comptable</param>
		/// <param name="dossierId">Indetifiant du dossier</param>
		/// <param name="millesime">Millésime de la liasse</param>
		/// <param name="liasse">Nom de la liasse</param>
		/// <returns>declaration du service de resultat</returns>
		[OperationContract]
		BusinessResult<DemandeGenerationEdi> ChargerDemandeGeneration(int domaineId, Guid dossierId, string millesime,
			string liasse);

		/// <summary>
		/// service de recupération de l'etat de la demande de génération
		/// </summary>
		/// <param name="demandeGenerationEdi">declaration de la demande de génération</param>
		/// <returns>service de resultat</returns>
		[OperationContract]
		BusinessResult<EtatGenerationEDI> DemanderEtatGenerationEdi(DemandeGenerationEdi demandeGenerationEdi);

		/// <summary>
		/// Effectue diverses actions d'annulation si besoin 
		/// </summary>
		/// <param name="domaineId">Le domaine comptable du dossier</param>
		/// <param name="dossierId">Le dossier concerné</param>
		/// <param name="demandeGenerationId">Identifiant de la demande de génération</param>
		/// <param name="rapportTraitementId">Identifiant du rapport de traitement</param>
		/// <returns>Le service de résultat</returns>
		[OperationContract]
		BusinessResult AnnulerDemandeFichierEdi(int domaineId, Guid dossierId, int demandeGenerationId, Guid rapportTraitementId);

		/// <summary>
		/// Enregistrer la demande de génération.
		/// </summary>
		/// <param name="demandeGenerationEdi">la demande de génération en entrée</param>
		/// <returns>Le service de résultat</returns>
		[OperationContract]
		BusinessResult EnregistrerDemandeGeneration(DemandeGenerationEdi demandeGenerationEdi);

		/// <summary>
		/// Récupère le fichier EDI.
		/// </summary>
		/// <param name="demandeGenerationEdi">la demande de géneration </param>
		/// <returns>le fichier généré</returns>
		[OperationContract]
		BusinessResult<string> ObtenirFichierEdi(DemandeGenerationEdi demandeGenerationEdi, ContexteTravail contexte);

	}
}
