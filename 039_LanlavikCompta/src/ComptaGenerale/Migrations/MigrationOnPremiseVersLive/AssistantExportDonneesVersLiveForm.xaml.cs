/*
 * Hosts the on-premise-to-Live data export wizard in a dialog backed by an
 * AssistantExportDonneesVersLiveModule. The constructor creates the module, then routes both the
 * wizard's cancel event and the page manager's close action to FermerAssistant. LancerAssistant
 * begins an edit on the module before showing the dialog, and both shown close paths end that edit
 * with CancelEdit.
 */
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    public partial class AssistantExportDonneesVersLiveForm
    {
        public AssistantExportDonneesVersLiveForm()
        {
            InitializeComponent();
            // This must run before the handlers below are attached, because Module reads the
            // InternalModule assigned here.
            InitializeModule();

            this.Module.WizardManager.CancelExecuted += WizardManager_CancelExecuted;
            this.Module.WizardPageManager.DefinirActionFermetureForm(
                () => FermerAssistant()
            );
        }

        #region Private methods
        /// <summary>
        /// Initilaise l'assistant.
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<AssistantExportDonneesVersLiveModule>();
        }

        #endregion

        #region privates eventhandlers
        /// <summary>
        /// S'éxécute lorsque l'utilisateur souhaite quitter l'assistant sans avoir 
        /// exécuté la migration.
        /// </summary>
        private void WizardManager_CancelExecuted(object sender, WizardFinishEventArgs e)
        {
            FermerAssistant();
        }

        private void FermerAssistant()
        {
            // Closing clears the results and cancels the edit started in LancerAssistant; nothing
            // in this form commits it.
            Module.ClearBusinessResult();
            Module.CancelEdit();
            Close();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Lance l'assistant
        /// </summary>
        public void LancerAssistant()
        {
            Module.BeginEdit();
            ShowDialog(DialogHostButton.None);
        }
        #endregion

        #region Public properties
        public AssistantExportDonneesVersLiveModule Module
        {
            get
            {
                // The cast holds because InitializeModule assigns a module created for this exact
                // type.
                return (AssistantExportDonneesVersLiveModule)this.InternalModule;
            }
        }

        public override bool DialogHostWithBorder { get { return false; } }


        #endregion
    }
}
