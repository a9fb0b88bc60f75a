using System.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// LanceurImportFichierParametrable qui permet de lier le menu aux actions d'import
	/// </summary>
	public static class LanceurImportFichierParametrableUTI
	{

		/// <summary>
		/// Crée un delegation command Import pour l'import des fichiers paramétrables
		/// </summary>
		/// <param name="commandOwnerType">propriétaire de la commande</param>
		/// <returns>Le delegate command généré</returns>
		public static DelegateCommand CreerDelegateCommandImportParamUTI(System.Type commandOwnerType)
		{
			// The command name is the key the menu binds to; no CanExecute is passed, so the
			// command is always enabled.
			return new DelegateCommand("ImportImportParamUTICommand", commandOwnerType, ImportParamUTICommandExecuted);
		}

		/// <summary>
		/// Action quand on clic sur import
		/// </summary>
		/// <param name="parameter"></param>
		private static void ImportParamUTICommandExecuted(object parameter)
		{
			// Several files may be chosen at once; all of them go through one orchestrator call
			// and give a single combined message.
			var importFileDialog = new System.Windows.Forms.OpenFileDialog();
			importFileDialog.Multiselect = true;
			importFileDialog.Filter = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.ImportFichierParametrable.ExtensionFichierIPA");
			// FilterIndex is 1-based, so this selects the first pair of the resource filter
			// string.
			importFileDialog.FilterIndex = 1;
			importFileDialog.RestoreDirectory = true;
			// Cancelling the dialog imports nothing and shows no message.
			if (importFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// One failing file is enough to show the failure message, even if the other files
				// were imported.
				if (new OrchestrateurImportFichierIPA().ImporterFichierIPA(importFileDialog.FileNames).IsSuccess)
				{
					DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.ImportFichierParametrable.ResultatTraitementOk"), MessageBoxButton.OK);
				}
				else
				{
					DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.ImportFichierParametrable.ResutatTraitementKo"), MessageBoxButton.OK);
				}

			}


		}
	}
}
