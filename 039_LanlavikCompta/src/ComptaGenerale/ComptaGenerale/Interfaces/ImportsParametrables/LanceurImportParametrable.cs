/*
 * Builds the menu command that opens the web import page for the current dossier. The command can
 * always execute. Running it turns on a wait status and passes the dossier code, a fixed module id
 * and a localized title to PageWebHelper.AfficherPage. Any violations it returns are then shown.
 */
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// LanceurImportParametrable qui permet de lier le menu aux actions d'import paramétrable
	/// </summary>
	public static class LanceurImportParametrable
	{
		/// <summary>
		/// Crée un delegation command OuvrirPageWeb
		/// </summary>
		/// <param name="commandOwnerType">Propriétaire de la commande</param>
		/// <returns>Commande crée</returns>
		public static DelegateCommand CreerDelegateCommandOuvrirPageWeb(System.Type commandOwnerType)
		{
			return new DelegateCommand("OuvrirPageWebCommand", commandOwnerType, OuvrirPageWebCommandExecuted, OuvrirPageWebCommandCanExecute);
		}

		#region OuvrirPageWebCommand

		/// <summary>
		/// The wait status is switched off in the finally block, so it ends even when the dossier
		/// lookup or the page display throws.
		/// </summary>
		private static void OuvrirPageWebCommandExecuted(object parameter)
		{
			Wait.EnableWaitStatus();
			try
			{
				// A fresh ObjectContext is created on each run. Both the dossier lookup and the
				// page display use this one context.
				var objectContext = new ObjectContext();
				var parameteres = new Dictionary<string, string>
				{
					{
						"codeDossier",
						objectContext.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Code
					},
					{
						"moduleId",
						"3"
					},					
				};

				var titreMDI = ApplicationResources.Instance.GetString("Collaboratif.ImportParametrable.ModuleWeb.FormTitle");

				// Violations from AfficherPage are shown to the user rather than thrown.
				UIBusinessResultHelper.ShowViolations(PageWebHelper.AfficherPage(objectContext, "/", parameteres, titreMDI));
			}
			finally
			{
				Wait.DisableWaitStatus();
			}
		}

		private static bool OuvrirPageWebCommandCanExecute(object parameter)
		{
			return true;
		}

		#endregion
	}
}
