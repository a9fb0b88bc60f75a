using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;

namespace Lanlavik.Compta.Common
{
	/// <summary>
	/// Interface <see cref="ISuppressionEntrepriseService"/>
	/// </summary>
	[ServiceContract]
	[StandardFaults]
	public partial interface ISuppressionEntrepriseService : IServiceBase
	{
		#region Méthodes

		/// <summary>
		/// Suppression d'une entreprise et de tout ses liens
		/// </summary>
		/// <param name="entrepriseId">entreprise à supprimer</param>
		/// <param name="estEtalon">Indique si l'entreprise est sur un dossier étalon</param>
		/// <param name="supprCFGIP">Indique si l'entreprise est présent sur un dossier CFGIP</param>
		/// <returns>Résultat de la suppression sous forme de <see cref="BusinessResult"/></returns>
		[OperationContract]
		BusinessResult SuppressionEntreprise(Guid entrepriseId, bool estEtalon, bool supprCFGIP);

		/// <summary>
		/// Suppression d'une entreprise et de tout ses liens
		/// </summary>
		/// <param name="definition">Définition de la suppression à effectuer</param>
		/// <returns>Résultat de la suppression sous forme de <see cref="BusinessResult"/></returns>
		[OperationContract]
		BusinessResult SuppressionEntrepriseCOetIP(DefinitionSuppression definition);
		
		/// <summary>
		/// Suppression des données CFGIP de type LienAChercher
		/// </summary>
		/// <param name="definition">Définition de la suppression à effectuer</param>
		/// <returns>Indique si c'est OK ou non</returns>
		[OperationContract]
		BusinessResult<bool> SuppressionEntrepriseCFGIP(DefinitionSuppression definition);

		/// <summary>
		/// Obtient la définition permettant de savoir ce qu'il faut supprimer (Dossier ou entreprise) pour le badge survol
		/// </summary>
		/// <param name="entrepriseId">Identifiant de l'entreprise</param>
		/// <param name="estEtalon">Entreprise de type étalon</param>
		/// <param name="estPrestataire">Indique si l'entreprise est de type prestataire</param>
		/// <param name="supprimerDossierPourRemonteeSvgAvecMerge">Si le type de sauvegarde est avec merge, il faut supprmer le dossier en entier </param>
		/// <returns>La définition de la suppression</returns>
		[OperationContract]
		BusinessResult<DefinitionSuppression> ObtenirDefinitionPourSuppression(Guid entrepriseId, bool estEtalon, bool estPrestataire, bool supprimerDossierPourRemonteeSvgAvecMerge);

		/// <summary>
		/// Suppression d'un module d'une entreprise du dossier
		/// </summary>
		/// <param name="entrepriseId">Entreprise à supprimer</param>
		/// <param name="estEtalon">Indique si l'entreprise est sur un dossier étalon</param>
		/// <param name="enumTypeModule">Module à supprimer</param>
		/// <returns>Résultat de la suppression</returns>
		[OperationContract]
		BusinessResult SuppressionModuleEntreprise(Guid entrepriseId, bool estEtalon, EnumTypeModule enumTypeModule);

		/// <summary>
		/// Nouvelle démarche pour la suppression d'une entreprise et de tout ses liens. Objectif est de réduire le temps de réponse car les traitements sont pris en asynchorne.
		/// </summary>
		/// <param name="dossierId">entreprise à supprimer</param>
		/// <param name="estEtalon">Indique si l'entreprise est sur un dossier étalon</param>
		/// <param name="estPrestataire">Indique si l'entreprise est prestataire</param>
		/// <param name="traitementId">Id du traitement</param>
		[OperationContract]
		BusinessResult NouvelleSuppressionEntreprise(Guid dossierId, bool estEtalon, bool estPrestataire, Guid traitementId);

		/// <summary>
		/// Suppression des données de type InformationPorteParDossier et LienAChercher de la base de IP
		/// </summary>
		/// <param name="definition">Définition de la suppression à effectuer</param>
		/// <returns>Indique si c'est OK ou non</returns>
		[OperationContract]
		BusinessResult SuppressionEntrepriseIP(DefinitionSuppression definition);

		#endregion
	}
}
