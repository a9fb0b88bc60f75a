/*
 * Hosts the post-change wizard dialog and closes it on every exit path except a successful finish,
 * which the module handles. The constructor creates the module, then routes both the wizard's
 * cancel event and the page manager's close action to FermerAssistant. FermerAssistant clears the
 * business result, cancels the module edit and closes the form. LancerAssistant wraps the caller's
 * context so the module can read its mode.
 */
using System.Linq.Expressions;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste {
	/// <summary>
	/// Logique d'interaction pour AssistantChangementPosteForm.xaml
	/// </summary>
	public partial class AssistantChangementPosteForm : ContexteFormBase {
		
		private void InitializeModule() {
			InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<AssistantChangementPosteModule>();
		}
		public AssistantChangementPosteModule Module {
			get { return (AssistantChangementPosteModule)InternalModule; }
		}

		public AssistantChangementPosteForm() {
			InitializeComponent();
			InitializeModule();
			Module.WizardManager.CancelExecuted += WizardManager_CancelExecuted;
			Module.WizardPageManager.DefinirActionFermetureForm(() => FermerAssistant());
		}

		private void WizardManager_CancelExecuted(object sender, WizardFinishEventArgs e) {
			FermerAssistant();
		}

		public void LancerAssistant(ContexteChangementPosteUI contexte) {
			// The edit is opened before the dialog so that FermerAssistant's CancelEdit always has
			// an open edit to discard.
			Module.BeginEdit();
			ShowDialog(
				new ContexteAssistantChangementPoste(contexte),
				DialogHostButton.None);
		}

		private void FermerAssistant() {
			Module.ClearBusinessResult();
			Module.CancelEdit();
			Close();
		}

		public override bool DialogHostWithBorder {
			get { return false; }
		}
	}
}
