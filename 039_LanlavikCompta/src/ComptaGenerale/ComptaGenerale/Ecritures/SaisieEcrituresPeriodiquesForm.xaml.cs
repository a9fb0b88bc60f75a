/*
 * Code-behind for a form hosting SaisieEcrituresPeriodiquesModule: the constructor creates the
 * module, processes received messages each time the window is activated, removes the module's
 * notification when it closes, and runs the entry command on a grid double-click.
 */
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Interaction logic for SaisieEcrituresPeriodiquesForm.xaml
    /// </summary>
	public partial class SaisieEcrituresPeriodiquesForm : UIForm
    {
		void InitializeModule()
		{
			InternalModule = UIModuleFactory.CreateModule<SaisieEcrituresPeriodiquesModule>();
		}

		public SaisieEcrituresPeriodiquesModule Module
		{
			get { return ((SaisieEcrituresPeriodiquesModule)InternalModule); }
		}
        public SaisieEcrituresPeriodiquesForm()
        {
            InitializeComponent();
            // The module is created after InitializeComponent, so Module cannot be used by
            // handlers that run during component initialization.
            InitializeModule();
            Activated += SaisieEcrituresPeriodiquesForm_Activated;
            Closed += SaisieEcrituresPeriodiquesForm_Closed;
        }

        private void SaisieEcrituresPeriodiquesForm_Closed(object sender, EventArgs e)
        {
            Module.NotificationManager.RetirerNotification();
        }


        private void SaisieEcrituresPeriodiquesForm_Activated(object sender, EventArgs e)
        {
            Module.TraiterMessagesRecus();
        }

        private void ExtendedDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Executes the command directly with a null parameter, without calling CanExecute
            // first.
            Module.SaisirEcritureDepuisPeriodiqueCommand.Execute(null);
        }
    }
}
