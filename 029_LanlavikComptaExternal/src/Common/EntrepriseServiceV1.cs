using System;
using System.Collections.Generic;
using Lanlavik.Compta.External.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Common
{
	/// <summary>
	/// Version 1 entry points that each forward unchanged to a new EntrepriseServiceV2 instance, so
	/// behaviour and validation live there.
	/// </summary>
	public class EntrepriseServiceV1 : ServiceBase, IEntrepriseServiceV1
	{
		/// <summary>
		/// Suppression d'une entreprise.
		/// </summary>
		/// <param name="context">Contexte du service</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise : DossierEntreprise.EntrepriseId</param>
		/// <param name="supprCFGIP">Mettre à false, le dossier appelant est simplement retiré du paramétrage paie</param>
		/// <returns>Résultat d'exécution</returns>
		public SimpleBusinessResultV2 SuppressionEntreprise(ExternalContextV1 context, Guid entrepriseId, Boolean supprCFGIP)
		{
			// supprCFGIP is passed through as is; its meaning is defined by the version 2 service.
			var service = new EntrepriseServiceV2();
			return service.SuppressionEntreprise(context, entrepriseId, supprCFGIP);
		}

		/// <summary>
		/// Récupération d'une liste d'informations sur le dossier
		/// </summary>
		/// <param name="context">Contexte du service</param>
		/// <param name="listeEntreprisesId">Identifiant des entreprises</param>
		/// <returns>Liste contenant les informations sur les dossier </returns>
		public SimpleBusinessResultV2<List<DossierTransfertV1>> LireEtatDossier(ExternalContextV1 context, List<Guid> listeEntreprisesId)
		{
			// The id list is forwarded untouched; empty or duplicate ids are handled by the
			// version 2 service.
			var service = new EntrepriseServiceV2();
			return service.LireEtatDossier(context, listeEntreprisesId);
		}

		/// <summary>
		/// Ajout des tiers du dossier dans le dictionnaire
		/// </summary>
		/// <param name="context">Contexte du service</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise : DossierEntreprise.EntrepriseId</param>
		/// <returns>Résultat d'exécution</returns>
		public SimpleBusinessResultV2 MiseAJourPartenairesDansDictionnaires(ExternalContextV1 context, Guid entrepriseId)
		{
			var service = new EntrepriseServiceV2();
			return service.MiseAJourPartenairesDansDictionnaires(context, entrepriseId);
		}

		/// <summary>
		/// Ajout des comptes bancaires du dossier dans le dictionnaire
		/// </summary>
		/// <param name="context">Contexte du service</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise : DossierEntreprise.EntrepriseId</param>
		/// <returns>Résultat d'exécution</returns>
		public SimpleBusinessResultV2 MiseAJourComptesBancairesDansDictionnaires(ExternalContextV1 context, Guid entrepriseId)
		{
			var service = new EntrepriseServiceV2();
			return service.MiseAJourComptesBancairesDansDictionnaires(context, entrepriseId);
		}

		/// <summary>
		/// Mise à jour de la Date de modification de l'entreprise pour le dossier
		/// </summary>
		/// <param name="context">Contexte du service</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise : DossierEntreprise.EntrepriseId</param>
		/// <param name="dateModification">La nouvelle valeur de la date de modification</param>
		/// <returns>Résultat d'exécution</returns>
		public SimpleBusinessResultV2 MiseAJourDateModificationEntreprise(ExternalContextV1 context, Guid entrepriseId, DateTime? dateModification)
		{
			// A null date is forwarded as is to the version 2 service.
			var service = new EntrepriseServiceV2();
			return service.MiseAJourDateModificationEntreprise(context, entrepriseId, dateModification);
		}

		/// <summary>
		/// Mise à jour CFGIP de l'entreprise dans les dictionnaires
		/// </summary>
		/// <param name="context">Contexte du service</param>
		/// <param name="entrepriseId">Identifiant de l'entreprise : DossierEntreprise.EntrepriseId</param>
		/// <returns>Résultat d'exécution</returns>
		public SimpleBusinessResultV2 MiseAJourEntrepriseDansDictionnaires(ExternalContextV1 context, Guid entrepriseId)
		{
			var service = new EntrepriseServiceV2();
			return service.MiseAJourEntrepriseDansDictionnaires(context, entrepriseId);
		}
	}
}
