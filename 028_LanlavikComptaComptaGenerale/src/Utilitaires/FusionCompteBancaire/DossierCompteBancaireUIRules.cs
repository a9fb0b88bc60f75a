using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using System.Collections.Generic;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
	/// <summary>
	/// Classe permettant de générer un DossierCompteBancaireUI depuis un DossierCompteBancaire
	/// </summary>
	public static class DossierCompteBancaireUIRules
	{
		/// <summary>
		/// Transformation de liste de DossierCompteBancaire en liste de DossierCompteBancaireUI
		/// </summary>
		/// <param name="listeDossierCompteBancaire">liste de DossierCompteBancaire</param>
		/// <returns>liste de DossierCompteBancaireUI</returns>
		public static List<DossierCompteBancaireUI> ListeDossierCompteBancaireVersListeDossierCompteBancaireUI(List<DossierCompteBancaire> listeDossierCompteBancaire)
		{
			// A null or empty list gives an empty result rather than an exception.
			var listeDossierCompteBancaireUI = new List<DossierCompteBancaireUI>();

			if (!listeDossierCompteBancaire.IsNullOrEmpty())
			{
				foreach (var dossierCompteBancaire in listeDossierCompteBancaire)
				{
					// One file with several bank accounts gives one row per account, each
					// repeating the file's data.
					listeDossierCompteBancaireUI.AddRange(DossierCompteBancaireVersListeDossierCompteBancaireUI(dossierCompteBancaire));
				}
			}
			return listeDossierCompteBancaireUI;
		}

		/// <summary>
		/// Transformation de DossierCompteBancaire en DossierCompteBancaireUI
		/// Permet de générer un DossierCompteBancaireUI depuis un DossierCompteBancaire, en additionnant à chaque DossierCompteBancaireUI
		/// la description du dossier actuel et le libellé d'état du compte bancaire.
		/// </summary>
		/// <param name="dossierCompteBancaire">DossierCompteBancaire</param>
		/// <returns>liste de DossierCompteBancaireUI</returns>
		private static List<DossierCompteBancaireUI> DossierCompteBancaireVersListeDossierCompteBancaireUI(DossierCompteBancaire dossierCompteBancaire)
		{
			var listeDossierCompteBancaireUI = new List<DossierCompteBancaireUI>();

			// Null files and files without bank accounts are skipped and add no rows.
			if (!(dossierCompteBancaire is null) && !dossierCompteBancaire.ListeCompteBancaire.IsNullOrEmpty())
			{
				foreach (var compteBancaire in dossierCompteBancaire.ListeCompteBancaire)
				{
					var dossierCompteBancaireUI = new DossierCompteBancaireUI
					{
						DossierId = dossierCompteBancaire.DossierId,
						EntrepriseId = dossierCompteBancaire.EntrepriseId,
						CodeDossier = dossierCompteBancaire.CodeDossier,
						LibelleDossier = dossierCompteBancaire.LibelleDossier,
						TypeComptaClientId = dossierCompteBancaire.TypeComptaClientId
					};

					// Built after the file fields are set, because the description reads them from
					// the screen object.
					dossierCompteBancaireUI.DescriptionDossier = ConstruireDescriptionDossier(dossierCompteBancaireUI);

					dossierCompteBancaireUI.CompteBancaireId = compteBancaire.Id;
					dossierCompteBancaireUI.CodeBanque = compteBancaire.CodeBanque;
					dossierCompteBancaireUI.CodeGuichet = compteBancaire.CodeGuichet;
					dossierCompteBancaireUI.NumeroCompte = compteBancaire.NumeroCompte;
					dossierCompteBancaireUI.CleRib = compteBancaire.CleRib;
					dossierCompteBancaireUI.DomiciliationCompte = compteBancaire.Domiciliation;
					dossierCompteBancaireUI.Iban = compteBancaire.Iban;
					dossierCompteBancaireUI.Titulaire = compteBancaire.Titulaire;

					dossierCompteBancaireUI.Etat = ConstruireEtat(compteBancaire);

					listeDossierCompteBancaireUI.Add(dossierCompteBancaireUI);
				}
			}
			return listeDossierCompteBancaireUI;
		}

		/// <summary>
		/// Méthode permettant de ne construire la description d'un dossier depuis un DossierCompteBancaireUI (CodeDossier-LibelleDossier-TypeComptaClientId)
		/// </summary>
		/// <param name="dossierCBUI">DossierCompteBancaireUI</param>
		/// <returns>Description dossier</returns>
		private static string ConstruireDescriptionDossier(DossierCompteBancaireUI dossierCBUI)
		{
			// Invariant culture keeps the separator layout fixed, for example "code - label -
			// type".
			return string.Format(CultureInfo.InvariantCulture, "{0} - {1} - {2}",
				dossierCBUI.CodeDossier,
				dossierCBUI.LibelleDossier,
				dossierCBUI.TypeComptaClientId.GetResourceString());
		}

		/// <summary>
		///  Méthode permettant de renvoyer le libelle du status du compte bancaire, suivant les dates de cloture et de désactivation du compte bancaire
		/// </summary>
		/// <param name="compteBancaire">CompteBancaire</param>
		/// <returns>libelle état</returns>
		private static string ConstruireEtat(CompteBancaire compteBancaire)
		{
			string ressource;

			// An account is active only when it has neither a closing date nor a deactivation
			// date; either date on its own marks it closed.
			if (!(compteBancaire.DateCloture.HasValue) && !(compteBancaire.DateDesactivation.HasValue))
			{
				ressource = "ComptaGenerale.Utilitaires.FusionCompteBancaire.ConsultationCompteBancaireForm.EtatActif";
			}
			else
			{
				ressource = "ComptaGenerale.Utilitaires.FusionCompteBancaire.ConsultationCompteBancaireForm.EtatCloture";
			}
			// The label is resolved in the current interface language when the rows are built.
			return ApplicationResources.Instance.GetStringByLanguage(ressource, CultureInfo.CurrentUICulture);
		}
	}
}
