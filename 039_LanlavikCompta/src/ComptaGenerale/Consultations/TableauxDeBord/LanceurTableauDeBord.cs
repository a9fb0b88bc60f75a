/*
 * Provides two commands that open dashboard pages of the web module for the current accounting
 * file, one for the settings page and one for the usage page. Both follow the same steps: turn on
 * the wait status, require a current file, build the codeDossier, moduleId and redirection
 * arguments, load the title from resources, then call AfficherPage with "/" as sub-page, so the
 * page shown is chosen by the redirection argument. Their can-execute methods always return true,
 * so the only check happens when the command runs. The usage command is also run from the cockpit
 * page's callback.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Consultations.TableauxDeBord
{
	/// <summary>
	/// Classe statique permettant de lancer l'ouverture de la page de tableaux de bord dans le module web TortaLia.
	/// </summary>
	public static class LanceurTableauDeBord
	{
		public static DelegateCommand CreerDelegateCommandOuvrirPageWebParametrage(Type commandOwnerType)
		{
			// The command is created afresh on each call, with this class's static methods as its
			// handlers.
			return new DelegateCommand(
				commandName: "OuvrirPageWebParametrageCommand",
				commandOwnerType: commandOwnerType,
				executeMethod: OuvrirPageWebParametrageCommandExecuted,
				canExecuteMethod: OuvrirPageWebParametrageCommandCanExecute);
		}

		private static void OuvrirPageWebParametrageCommandExecuted(object parameter)
		{
			// Paired with DisableWaitStatus in finally so the wait status clears on the early
			// return or an exception.
			Wait.EnableWaitStatus();
			try
			{
				var objectContext = new ObjectContext();
				ContextDossierCourant contextDossierCourant = objectContext.InstanceFor(ContextDossierCourant.Description);

				// Test sur le dossier courant.
				if (contextDossierCourant.DossierCourant == null)
				{
					// Same error key and empty argument as the usage command and the cockpit; no
					// page is opened.
					BusinessResult tmpBusinessResult = new BusinessResult();
					tmpBusinessResult.AddError(COBusinessErrorKinds.DroitFonctionnalite, $"{COCommonSharedConstants.NomModuleComptaGenerale}.{COCommonSharedConstants.NomModuleComptaGenerale}.{nameof(Lanlavik.Compta.ComptaGenerale.Consultations)}.{nameof(TableauxDeBord)}.ModuleWeb.ParametrageDossierObligatoire", "");
					UIBusinessResultHelper.ShowViolations(tmpBusinessResult);
					return;
				}

				// Préparation des arguments
				var pageArgs = new Dictionary<string, string>
								{
									{ "codeDossier", contextDossierCourant.DossierCourant.Code },
									{ "moduleId", "4" },
									{ "redirection", "/comptabilite/consultation/tableau-de-bord/parametrage" },
								};
				// Récupère le titre de la page
				var titrePage = ApplicationResources.Instance.GetString($"{COCommonSharedConstants.NomModuleComptaGenerale}.{COCommonSharedConstants.NomModuleComptaGenerale}.{nameof(Lanlavik.Compta.ComptaGenerale.Consultations)}.{nameof(TableauxDeBord)}.ModuleWeb.Parametrage");

			    // The result is shown whatever its outcome, so a configuration warning or a
			    // missing-window error reaches the user; the window is not kept here.
			    UIBusinessResultHelper.ShowViolations(PageWebHelper.AfficherPage(objectContext, "/", pageArgs, titrePage));
			}
			finally
			{
				Wait.DisableWaitStatus();
			}
		}

		private static bool OuvrirPageWebParametrageCommandCanExecute(object parameter)
		{
			// Always true, so availability is decided only by the current-file check at execution.
			return true;
		}

		public static DelegateCommand CreerDelegateCommandOuvrirPageWebUtilisation(Type commandOwnerType)
		{
			// Also created by the cockpit callback with a null owner type and executed right away.
			return new DelegateCommand(
				commandName: "OuvrirPageWebUtilisationCommand",
				commandOwnerType: commandOwnerType,
				executeMethod: OuvrirPageWebUtilisationCommandExecuted,
				canExecuteMethod: OuvrirPageWebUtilisationCommandCanExecute);
		}

		/// <summary>
		/// Like the settings command, this one checks that a current accounting file exists
		/// before its code is read.
		/// </summary>
		private static void OuvrirPageWebUtilisationCommandExecuted(object parameter)
		{
			Wait.EnableWaitStatus();
			try
			{
				var objectContext = new ObjectContext();
				ContextDossierCourant contextDossierCourant = objectContext.InstanceFor(ContextDossierCourant.Description);

				// Test sur le dossier courant.
				if (contextDossierCourant.DossierCourant == null)
				{
					BusinessResult tmpBusinessResult = new BusinessResult();
					// An empty argument is supplied for the message, as in the other commands.
					tmpBusinessResult.AddError(COBusinessErrorKinds.DroitFonctionnalite, $"{COCommonSharedConstants.NomModuleComptaGenerale}.{COCommonSharedConstants.NomModuleComptaGenerale}.{nameof(Lanlavik.Compta.ComptaGenerale.Consultations)}.{nameof(TableauxDeBord)}.ModuleWeb.ParametrageDossierObligatoire", "");
					UIBusinessResultHelper.ShowViolations(tmpBusinessResult);
					return;
				}

				// Préparation des arguments
				var pageArgs = new Dictionary<string, string>
				{
					{ "codeDossier", contextDossierCourant.DossierCourant.Code },
					{ "moduleId", "4" },
					{ "redirection", $"/comptabilite/consultation/tableau-de-bord" },
				};
				// Récupère le titre de la page
				string titrePage = ApplicationResources.Instance.GetString($"{COCommonSharedConstants.NomModuleComptaGenerale}.{COCommonSharedConstants.NomModuleComptaGenerale}.{nameof(Lanlavik.Compta.ComptaGenerale.Consultations)}.{nameof(TableauxDeBord)}.ModuleWeb.Utilisation");

				// Goes through AfficherPage, not the interop variant, so this window gets the
				// popup filter but no builder-based closing guard.
				UIBusinessResultHelper.ShowViolations(PageWebHelper.AfficherPage(objectContext, "/", pageArgs, titrePage));
			}
			finally
			{
				Wait.DisableWaitStatus();
			}
		}

		private static bool OuvrirPageWebUtilisationCommandCanExecute(object parameter)
		{
			// Always true; the current-file check inside the execute method is the only guard.
			return true;
		}
	}
}
