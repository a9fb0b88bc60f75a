using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.Menus;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
	/// <summary>
	/// Lanceur de la déclaration annuel des honoraires
	/// </summary>
	public static class LanceurDAS2
	{
		/// <summary>
		/// Crée le delegué de command "OuvrirDAS2"
		/// </summary>
		/// <param name="commandOwnerType">Type dont c'est la command.</param>
		/// <returns>La command "OuvrirDAS2"</returns>
		public static DelegateCommand CreerDelegateCommandOuvrirDAS2(Type commandOwnerType)
		{
			return new DelegateCommand("OuvrirDAS2Command", commandOwnerType, OuvrirDAS2CommandExecuted);
		}

		#region Méthodes privées

		/// <summary>
		/// Appelée quand la command "OuvrirDAS2" est exécutée.
		/// </summary>
		/// <param name="parameter">Paramètre de la command</param>
		private static void OuvrirDAS2CommandExecuted(object parameter)
		{
			BusinessResult result = new BusinessResult();

			// The mode check can already have shown its own violations, and merging them here can
			// show them a second time.
			BusinessResult<bool> testParametreTenueComptaBR = ControlerModeTenueComptabilite();
			result.Merge(testParametreTenueComptaBR);
			// The page opens only when a bookkeeping mode is set. On failure, or when no mode is
			// set, only the violations are shown.
			if (testParametreTenueComptaBR.Value)
			{
				result.Merge(OuvrirDAS2());
			}
			UIBusinessResultHelper.ShowViolations(result);
		}
		
		/// <summary>
		/// Méthode d'ouverture de la déclaration annuelle des honoraires dans le module "Gérer et consulter l'activité de l'entreprise".
		/// </summary>
		private static BusinessResult OuvrirDAS2()
		{
			BusinessResult result = new BusinessResult();

			Wait.EnableWaitStatus();
			try
			{
				// A new context is created for each opening, so the current file is read fresh
				// every time.
				ObjectContext context = new ObjectContext();

				// Gestion dossier courant
				ContextDossierCourant contextDossierCourant = context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);

				// On constitue les parametres qui seront envoyés à la page web
				Dictionary<string, string> parameters = new Dictionary<string, string>()
				{
					{ "codeDossier", contextDossierCourant.DossierCourant.Code },
					
					{"moduleId", "7"}
				};

				// Le titre affiché dans l'onglet de la sous-fenêtre de consultation Web.
				string title = ApplicationResources.Instance.GetString("ComptaGenerale.Editions.DAS2.DAS2.Titre");

				// The page path is "/", and the file code and module are passed as query
				// parameters.
				result.Merge(PageWebHelper.AfficherPage(context, "/", parameters, title));
			}
			finally
			{
				Wait.DisableWaitStatus();
			}

			return result;
		}

		
		/// <summary>
		/// Controle l'existance du mode tenue comptabilite.
		/// </summary>
		/// <returns>Resultat d'appel et le mode de tenue.</returns>
		private static BusinessResult<bool> ControlerModeTenueComptabilite()
		{
			// Value starts as false, so every path except a set mode blocks the opening.
			BusinessResult<bool> testParametreTenueBusinessResult = new BusinessResult<bool>()
			{
				Value = false
			};

			BusinessResult<ModeTenueComptabilite?> modetenueComptabiliteBusinessResult = ObtenirModeTenueComptabilite(Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
			testParametreTenueBusinessResult.Merge(modetenueComptabiliteBusinessResult);
			
			if (testParametreTenueBusinessResult.IsSuccess)
			{
				if (!modetenueComptabiliteBusinessResult.Value.HasValue)
				{
					// When no mode is set, the user can go straight to the accounting node of the
					// company record. Value stays false, so the page does not open, whatever the
					// user answers.
					System.Windows.MessageBoxResult resultat = Lanlavik.Windows.DialogBox.Confirm("ComptaGenerale.Editions.DAS2.DAS2.MessageTypeComptabiliteNonRenseigne");
					
					if (resultat == System.Windows.MessageBoxResult.OK)
					{
						CommandMenuManager.FicheEntrepriseClientAssociesCommand.Execute(LanceurEntreprise.CstFicheEntrepriseClientNoeudComptabilite);
					}
				}
				else
				{
					testParametreTenueBusinessResult.Value = true;
				}
			}
			else {
				// Errors are shown here when the read fails, and the caller merges and shows them
				// again.
				UIBusinessResultHelper.ShowViolations(testParametreTenueBusinessResult);
			}
			
			return testParametreTenueBusinessResult;
		}

		/// <summary>
		/// Opère la récupération du mode de tenue.
		/// </summary>
		/// <param name="dossierId">Identifiant dossier.</param>
		/// <returns>Resultat d'appel et le mode de tenue.</returns>
		private static BusinessResult<ModeTenueComptabilite?> ObtenirModeTenueComptabilite(Guid dossierId)
		{
			BusinessResult<ModeTenueComptabilite?> modeTenueComptaResult = new BusinessResult<ModeTenueComptabilite?>();
			BusinessResult<Entreprise> lireEntrepriseResult = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IEntrepriseService>.Instance.LireEntreprise(dossierId);
			modeTenueComptaResult.Merge(lireEntrepriseResult);

			// A missing company, or a missing description or accounting block, leaves Value null,
			// which is treated the same as an unset mode.
			if (modeTenueComptaResult.IsSuccess && lireEntrepriseResult.Value != null)
			{
				modeTenueComptaResult.Value = lireEntrepriseResult.Value.Description?.InformationsComptables?.ModeTenueComptabiliteId;
			}

			return modeTenueComptaResult;
		}
		#endregion Méthodes privées

	}
}
