using System;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEcarts;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    #region Public classes
    /// <summary>
    /// Formulaire de consultation des ecarts sur codes TVA
    /// </summary>
    [UIFormArbreProcess("3f5a2815-b427-4b66-a058-82a7d2d22f6f", "ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEcartsForm.FormTitle",
        "Tva_CtrlEcartTx", "691DF214-8532-4957-91A8-524A90D152B9")]
    public partial class ConsultationTVAEcartsForm : ContexteFormBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ConsultationTVAEcartsForm"/> class.
        /// </summary>
        public ConsultationTVAEcartsForm()
        {
            // The module must exist before the event handlers below run, since both handlers go
            // through Module.
            this.InitializeComponent();
            this.InitializeModule();

            // Each activation processes pending notification messages, so a screen left in the
            // background picks up changes when it regains focus.
            this.Activated += new EventHandler(this.ConsultationTVAEcartsForm_Activated);
            // On close the notification is withdrawn, so a closed form no longer takes part in
            // message handling.
            this.Closed += new EventHandler(this.ConsultationTVAEcartsForm_Closed);
            // The help address depends on the application mode: single-folder mode uses one key,
            // every other mode falls back to the individual key.
            if (ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Prestataire)
            {
                this.x_ToolBarButtonActionAideEnLigne_1.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url");
            }
            else
            {
                this.x_ToolBarButtonActionAideEnLigne_1.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url_Indiv");
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Met à jour le module lié à la vue en fonction du contexte
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<ConsultationTVAEcartsModule>();
        }

        /// <summary>
        /// Obtient le module associé.
        /// </summary>
        /// <returns>Module associé</returns>
        public ConsultationTVAEcartsModule Module
        {
            get
            {
                // This cast holds because InitializeModule always assigns a
                // ConsultationTVAEcartsModule; replacing the module with another type would make
                // this getter throw.
                return (ConsultationTVAEcartsModule)this.InternalModule;
            }
        }

        /// <summary>
        /// Handles the Activated event of the ConsulteTVA control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ConsultationTVAEcartsForm_Activated(object sender, EventArgs e)
        {
            this.Module.TraiterMessagesRecus();
        }

        /// <summary>
        /// Handles the Closed event of the ConsulteTVA control
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data</param>
        private void ConsultationTVAEcartsForm_Closed(object sender, EventArgs e)
        {
            this.Module.NotificationManager.RetirerNotification();
        }

        /// <summary>
        /// Handles the MouseDoubleClick event of the ExtendedDataGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void ExtendedDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-click goes through the same CanExecute check as the command, so it never
            // opens the journal when the calculation mode forbids it.
            if (Module.LancerDetailCalculCommand.CanExecute(null))
            {
                Module.LancerDetailCalculCommand.Execute(null);
            }
        }
        #endregion
    }
    #endregion
}
