using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.CFGIP.General.Tiers;
using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;
using IEntrepriseService = Lanlavik.CFGIP.General.Tiers.IEntrepriseService;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
	/// <summary>Client du fournisseur de données pour l'initialisation d'un dossier.</summary>
	public class FournisseurDonneesInitDossierClient
		: BusinessDataProviderBase, IFournisseurDonneesInitDossier
	{
		#region FournisseurDonneesInitDossier membres de IFournisseurDonneesInitDossier

		#region Propriétés publiques

		/// <summary>Accède au fournisseur des dossiers de la compta.</summary>
		public DossierDataProvider DossierDataProvider
		{
			get
			{
				return this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description);
			}
		}

		/// <summary>Accède au fournisseur des dossiers modèles.</summary>
		public DossierEtalonDataProvider DossierEtalonDataProvider
		{
			get
			{
				return this.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description);
			}
		}

		/// <summary>Donner un dossier par code.</summary>
		/// <param name="code">Code du dossier à chercher.</param>
		/// <returns>Dossier avec le code souhaité.</returns>
		public BusinessResult<Dossier> DonnerDossierParCode(
			string code)
		{
			// Loads the file at the maximum content level defined by DossierRules, unlike the
			// sales-management provider, which loads a lighter selection level.
			return ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService>.Instance.ChargerDossierParCode(
				code,
				DossierRules.NiveauContenuMaximum);
		}

		/// <summary>Donner une entreprise.</summary>
		/// <param name="entrepriseId">Identification de l'entreprise à rechercher.</param>
		/// <returns>Entreprise relative à l'identification fournie.</returns>
		public BusinessResult<Entreprise> DonnerEntreprise(
			Guid entrepriseId)
		{
			return ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(entrepriseId);
		}

		/// <summary>Effectue la recherche du code du dossier d'initialisation (en fonction de la catégorie de revenu).</summary>
		/// <param name="categRevenu">Catégorie du dossier entreprise actif.</param>
		/// <returns>Code du dossier d'initialisation si trouvé, sinon nothing.</returns>
		public BusinessResult<string> DonnerParamInitDossierCompta(
			string categRevenu)
		{
			// A success with an empty or null code leaves Value unset, so callers see success with
			// no code rather than an error; only a failed call adds an error.
			BusinessResult<string> retour = new BusinessResult<string>();
			SimpleBusinessResultV2<string> resCodeDossierInit =
				ServiceProvider.Instance.GetService<IClientsServiceV1>().LireCodeDossierInitialisationPourCategorieRevenu(
					ExternalServicesHelper.ExternalContextV1, categRevenu);

			if (resCodeDossierInit.IsSuccess)
			{
				if (!string.IsNullOrEmpty(resCodeDossierInit.Value))
				{
					retour.Value = resCodeDossierInit.Value;
				}
			}
			else
			{
				// A failed remote call is reported under the company-retrieval error kind, merged
				// into the result, and Value stays unset.
				retour.Merge(BusinessResultHelper.CreateFrom(
					resCodeDossierInit,
					BusinessErrorKindsCompta.Entreprise.ErreurRecuperationEntrepriseGI));
			}
			return retour;
		}

		/// <summary>Effectue la vérification si l'entreprise est facturante.</summary>
		/// <param name="dossierId">Identifiant unique du dossier (id du dossier).</param>
		/// <returns>booléen vrai si l'entreprise est facturante.</returns>
		public BusinessResult<bool> EstEntrepriseFacturante(
			Guid dossierId)
		{
			// Uses the Tiers IDossierService, not the accounting one of the same name; the full
			// namespace keeps the two apart.
			return ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IDossierService>.Instance.EstEntrepriseFacturante(
				dossierId);
		}

		#endregion

		#endregion
	}
}
