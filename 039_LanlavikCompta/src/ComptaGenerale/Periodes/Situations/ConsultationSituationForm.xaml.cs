/*
 * WPF window for consulting situations. The constructor builds the UI, creates the form's module,
 * sorts the situations grid by end date and hooks window events. Activation and closing then
 * delegate to the module.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Periodes.Situations;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Situations
{
    /// <summary>
    /// Interaction logic for ConsultationSituationForm.xaml
    /// </summary>
    public partial class ConsultationSituationForm : Lanlavik.Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Initialisation du module lié à la fiche
        /// </summary>
        private void InitializeModule()
        {
            // InternalModule must be set here before anything reads Module, since the Module
            // property only casts this field.
            InternalModule = UIModuleFactory.CreateModule<ConsultationSituationModule>();
        }

        /// <summary>
        /// Le module associé à cette fiche.
        /// </summary>
        public new ConsultationSituationModule Module
        {
            get
            {
                return (ConsultationSituationModule)InternalModule;
            }
        }

        public ConsultationSituationForm()
        {
            // Must run first, because xGridSituations only exists once the XAML is loaded.
            InitializeComponent();
            InitializeModule();
            // Descending on DateFin puts the situation with the latest end date at the top of the
            // grid.
            this.xGridSituations.Items.SortDescriptions.Add(new SortDescription("DateFin", ListSortDirection.Descending));
            this.Activated += new EventHandler(UIFormBase_Activated);
            this.Closed += new EventHandler(UIFormBase_Closed);
        }

        private void UIFormBase_Closed(object sender, EventArgs e)
        {
            Module.NotificationManager.RetirerNotification();
        }

        private void UIFormBase_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so pending messages are processed whenever the window
            // regains focus.
            Module.TraiterMessagesRecus();
        }
    }
}
