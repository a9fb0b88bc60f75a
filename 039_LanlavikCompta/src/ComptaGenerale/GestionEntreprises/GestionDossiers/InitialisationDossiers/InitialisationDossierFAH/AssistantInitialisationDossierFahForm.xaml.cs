/*
 * Runs the dossier-initialisation wizard in a borderless dialog around a module that is created
 * during construction. LancerAssistant opens an edit on the module and then shows the dialog.
 * Cancelling the wizard, the close action registered with the page manager, and a module that
 * failed to initialise all end by cancelling that edit and closing the form.
 */
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using System.Windows;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
	/// <summary>
	/// Interaction logic for AssistantInitialisationDossierFahForm.xaml
	/// </summary>
	public partial class AssistantInitialisationDossierFahForm : UIForm
	{
		public AssistantInitialisationDossierFahForm()
		{
			InitializeComponent();
			InitializeModule();

			Loaded += AssistantInitialisationDossierFahForm_Loaded;
			Module.WizardManager.CancelExecuted += WizardManager_CancelExecuted;

			// Wizard pages close the form through this callback, so they go through the same
			// teardown as Cancel.
			Module.WizardPageManager.DefinirActionFermetureForm(() => { FermerAssistant(); });
		}

		private void AssistantInitialisationDossierFahForm_Loaded(object sender, RoutedEventArgs e)
		{
			// If module initialisation failed, the pending edit is undone and the form closes as
			// soon as it loads.
			if (Module.EstInitModuleEnErreur)
			{
				Module.CancelEdit();
				Close();
			}
		}

		private void InitializeModule()
		{
			this.InternalModule = UIModuleFactory.CreateModule<AssistantInitialisationDossierFahModule>();
		}

		public AssistantInitialisationDossierFahModule Module => (AssistantInitialisationDossierFahModule)this.InternalModule;

		void WizardManager_CancelExecuted(object sender, WizardFinishEventArgs e)
		{
			FermerAssistant();
		}

		public void LancerAssistant()
		{
			// The edit has to be open before the dialog is shown, because every close path calls
			// CancelEdit.
			Module.BeginEdit();
			this.ShowDialog(DialogHostButton.None);
		}

		private void FermerAssistant()
		{
			// The business result is cleared before the edit is cancelled.
			Module.ClearBusinessResult();
			Module.CancelEdit();
			this.Close();
		}

		public override bool DialogHostWithBorder => false;
	}
}
