using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
	/// <summary>
	/// Service des dossiers instancié par les services externes : chaque opération est passée au service
	/// <see cref="IDossierService"/> servi par le fournisseur de services du contexte courant.
	/// </summary>
	public class DossierService
	{
		/// <summary>
		/// Niveau de contenu d'un dossier chargé sans niveau précisé : paramétrage, références, écritures et liens étalons.
		/// </summary>
		private const NiveauContenuDossier NiveauContenuComplet = NiveauContenuDossier.Parametrage | NiveauContenuDossier.Reference | NiveauContenuDossier.Ecriture | NiveauContenuDossier.LienEtalon;

		/// <summary>
		/// Service des dossiers du contexte courant.
		/// </summary>
		private static IDossierService Service
		{
			get { return ServiceProviderHelper<IDossierService>.Instance; }
		}

		#region Chargement

		/// <summary>
		/// Charger un dossier par son identifiant.
		/// </summary>
		public BusinessResult<Dossier> ChargerDossierParId(Guid dossierId, NiveauContenuDossier niveauContenu)
		{
			return Service.ChargerDossierParId(dossierId, niveauContenu);
		}

		/// <summary>
		/// Charger un dossier par son identifiant, avec ou sans erreur si le dossier n'existe pas.
		/// </summary>
		public BusinessResult<Dossier> ChargerDossierParId(Guid dossierId, NiveauContenuDossier niveauContenu, bool erreurDossierInexistant)
		{
			return Service.ChargerDossierParId(dossierId, niveauContenu, erreurDossierInexistant);
		}

		/// <summary>
		/// Charger un dossier complet par son code.
		/// </summary>
		public BusinessResult<Dossier> ChargerDossierParCode(string codeDossier)
		{
			return Service.ChargerDossierParCode(codeDossier, NiveauContenuComplet);
		}

		/// <summary>
		/// Charger un dossier par son code.
		/// </summary>
		public BusinessResult<Dossier> ChargerDossierParCode(string codeDossier, NiveauContenuDossier niveauContenu)
		{
			return Service.ChargerDossierParCode(codeDossier, niveauContenu);
		}

		/// <summary>
		/// Charger un dossier par son code, avec ou sans erreur si le dossier n'existe pas.
		/// </summary>
		public BusinessResult<Dossier> ChargerDossierParCode(string codeDossier, NiveauContenuDossier niveauContenu, bool erreurDossierInexistant)
		{
			return Service.ChargerDossierParCode(codeDossier, niveauContenu, erreurDossierInexistant);
		}

		/// <summary>
		/// Charger le dossier d'une entreprise.
		/// </summary>
		public BusinessResult<Dossier> ChargerDossierParEntrepriseId(Guid entrepriseId, NiveauContenuDossier niveauContenu)
		{
			return Service.ChargerDossierParEntrepriseId(entrepriseId, niveauContenu);
		}

		/// <summary>
		/// Charger le dossier d'une entreprise avec son paramétrage (longueur des comptes, ...).
		/// </summary>
		public BusinessResult<Dossier> ChargerDossierParEntrepriseId(Guid entrepriseId)
		{
			return Service.ChargerDossierParEntrepriseId(entrepriseId, NiveauContenuDossier.DossierParam);
		}

		/// <summary>
		/// Charger le dossier d'une entreprise, avec ou sans erreur si le dossier n'existe pas.
		/// </summary>
		public BusinessResult<Dossier> ChargerDossierParEntrepriseId(Guid entrepriseId, NiveauContenuDossier niveauContenu, bool erreurDossierInexistant)
		{
			return Service.ChargerDossierParEntrepriseId(entrepriseId, niveauContenu, erreurDossierInexistant);
		}

		/// <summary>
		/// Identifiant du dossier d'une entreprise.
		/// </summary>
		public static BusinessResult<Guid> DonnerIdentifiantDossier(Guid entrepriseId)
		{
			BusinessResult<Guid> result = new BusinessResult<Guid>();
			BusinessResult<Dossier> brDossier = Service.ChargerDossierParEntrepriseId(entrepriseId, NiveauContenuDossier.Minimal);
			result.Merge(brDossier);
			if (brDossier.IsSuccess && brDossier.Value != null)
			{
				result.Value = brDossier.Value.Id;
			}
			return result;
		}

		/// <summary>
		/// Longueur des comptes paramétrée pour un dossier.
		/// </summary>
		public static BusinessResult<int> DonnerLongueurCompteDossier(Guid dossierId)
		{
			BusinessResult<int> result = new BusinessResult<int>();
			BusinessResult<Dossier> brDossier = Service.ChargerDossierParId(dossierId, NiveauContenuDossier.DossierParam);
			result.Merge(brDossier);
			if (brDossier.IsSuccess && brDossier.Value != null && brDossier.Value.DossierParam != null)
			{
				result.Value = brDossier.Value.DossierParam.LongueurCompte;
			}
			return result;
		}

		#endregion

		#region Mise à jour

		/// <summary>
		/// Synchroniser un dossier sur la base client et en base dossier.
		/// </summary>
		public void EnregistrerDossierCompta(ParametresSynchroDossier parametresSynchroDossier, out BusinessResult businessResult)
		{
			Service.EnregistrerDossierCompta(parametresSynchroDossier, out businessResult);
		}

		/// <summary>
		/// Enregistrer l'exercice de travail d'un dossier.
		/// </summary>
		public BusinessResult EnregistrerExerciceTravail(int domaineId, Guid dossierId, Guid? exerciceTravailId)
		{
			return Service.EnregistrerExerciceTravail(domaineId, dossierId, exerciceTravailId);
		}

		/// <summary>
		/// Obtenir la clé de confiance d'un dossier.
		/// </summary>
		public BusinessResult<string> ObtenirCleConfiance(int domaineId, Guid dossierId, bool cleEchangePrest)
		{
			return Service.ObtenirCleConfiance(domaineId, dossierId, cleEchangePrest);
		}

		#endregion
	}
}
