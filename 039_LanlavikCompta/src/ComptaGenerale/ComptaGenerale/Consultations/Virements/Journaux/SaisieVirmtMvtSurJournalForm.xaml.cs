/*
 * Shows the entry-transfer screen between journals as a modal dialog. The constructor builds the
 * visual tree and then creates the module. ShowSaisieVirMvtSurJnl passes the caller's context to
 * that module before opening the dialog, so the module already holds its entity when the form
 * appears.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux
{
    public partial class SaisieVirmtMvtSurJournalForm : UIForm
    {
        #region Constructeurs
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieVirmtMvtSurJournalModule>();
        }

        public SaisieVirmtMvtSurJournalModule Module
        {
            get { return (SaisieVirmtMvtSurJournalModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        public SaisieVirmtMvtSurJournalForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
        }
        #endregion

        #region interface
        public DialogResult ShowSaisieVirMvtSurJnl(VirmtMvtSurJournalUIContexte contexte)
        {
            // This must run before ShowDialog, which blocks until the dialog closes.
            Module.Initialiser(contexte);
            return this.ShowDialog();
        }
        #endregion
    }

}
