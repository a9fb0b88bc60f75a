/*
 * Builds a command that opens the cockpit web page for the current accounting file through the
 * interop window, then listens for a command sent back by that page. When the page sends the
 * activity-dashboards command, the handler runs the dashboard usage command of
 * LanceurTableauDeBord, so the cockpit also serves as a way into the dashboards.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Consultations.TableauxDeBord;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls.Web;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Consultations.Cockpit
{
	public static class LanceurCockpit
	{
		/// <summary>
		/// Used twice: as the sub-page passed to the helper and as the redirection argument given
		/// to the page.
		/// </summary>
		private const string Url = "comptabilite/cockpit";
		private const string CommandeInteropWebOuvrirTableauxActivite = "ouvrirTableauxActivite";

		public static DelegateCommand CreerDelegateCommandOuvrirPageWeb(Type commandOwnerType)
		{
			return new DelegateCommand(
				commandName: "OuvrirPageWebCommand",
				commandOwnerType: commandOwnerType,
				executeMethod: OuvrirPageWebCommandExecuted);
		}

		/// <summary>
		/// The wait status is turned on first and cleared in finally, so the early return and any
		/// exception still clear it.
		/// </summary>
		private static void OuvrirPageWebCommandExecuted(object parameter)
		{
			Wait.EnableWaitStatus();
			try
			{
				var objectContext = new ObjectContext();
				ContextDossierCourant contextDossierCourant = objectContext.InstanceFor(ContextDossierCourant.Description);

				// Test sur le dossier courant.
				if (contextDossierCourant.DossierCourant == null)
				{
					// Without a current file no page is opened; the error is shown at once with an
					// empty argument.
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
					{ "redirection", Url },
				};
				// Récupère le titre de la page
				string titrePage = ApplicationResources.Instance.GetString($"{COCommonSharedConstants.NomModuleComptaGenerale}.{COCommonSharedConstants.NomModuleComptaGenerale}.{nameof(Consultations)}.{nameof(Cockpit)}.Titre");

				var buisnessResult = PageWebHelper.AfficherPageAvecInterop(objectContext, Url, pageArgs, titrePage);
				if (buisnessResult.IsSuccess)
				{
					// The handler lets the page call back into the desktop application through
					// named commands.
					buisnessResult.Value.ExecuteToManagedWorld += OuvrirTableauxActivite_ExecuteToManagedWorld;
				}
				// Called after the success branch too, so warnings are displayed even when the
				// window opened.
				UIBusinessResultHelper.ShowViolations(buisnessResult);
			}
			finally
			{
				Wait.DisableWaitStatus();
			}
		}

		private static void OuvrirTableauxActivite_ExecuteToManagedWorld(object sender, ExecuteToManagedWorldEventArgs e)
		{
			// Other command names are ignored. The dashboard command runs with null owner and
			// parameter and repeats its own current-file check.
			if (e.Command.Equals(CommandeInteropWebOuvrirTableauxActivite))
			{
				LanceurTableauDeBord.CreerDelegateCommandOuvrirPageWebUtilisation(commandOwnerType: null).Execute(parameter: null);
			}
		}
	}
}
