using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Model de la fentre
    /// </summary>
    public partial class ConsultationDetailJournalTVAForm : ContexteFormBase
    {
        /// <summary>
        /// Module de la fentre
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<ConsultationDetailJournalTVAModule>();
        }

        /// <summary>
        /// Module de la page
        /// </summary>
        public new ConsultationDetailJournalTVAModule Module
        {
            get { return (ConsultationDetailJournalTVAModule)this.InternalModule; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public ConsultationDetailJournalTVAForm()
        {
            InitializeComponent();
            InitializeModule();
            // Each activation processes pending messages, so the list refreshes whenever the
            // window regains focus.
            Activated += ConsultationDetailJournalTVAForm_Activated;
            Closed += ConsultationDetailJournalTVAForm_Closed;
            
        }

        private void ConsultationDetailJournalTVAForm_Activated(object sender, EventArgs e)
        {
            Module.TraiterMessagesRecus();
        }

        /// <summary>
        /// The notification subscription is removed on close so a closed window no longer receives
        /// messages.
        /// </summary>
        private void ConsultationDetailJournalTVAForm_Closed(object sender, EventArgs e)
        {
            // On retire l'abonnement concernant les alertes ou messages d'informations de l'essentiel.
            Module.NotificationManager.RetirerNotification();
        }
    }    
}
