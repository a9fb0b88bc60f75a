/*
 * Hosts the collaborative exercise list screen. The constructor builds the XAML and then creates
 * its module through UIModuleFactory. The Module property exposes that module with its concrete
 * type. A double-click on the grid confirms the current row through the Ok command.
 */
using System.Windows.Input;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercicesCollaboratif;


namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
	/// <summary>
	/// Logique d'interaction pour ConsultationExercicesCollaboratifForm.xaml
	/// </summary>	
	public partial class ConsultationExercicesCollaboratifForm : Lanlavik.Progiciel.Windows.UIForm
	{
		#region construction / nettoyage

        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<ConsultationExercicesCollaboratifModule>();
        }

        public new ConsultationExercicesCollaboratifModule Module
		{
			get { return (ConsultationExercicesCollaboratifModule)this.InternalModule; }
		}

		public ConsultationExercicesCollaboratifForm()
		{
            this.InitializeComponent();
            // Runs after InitializeComponent. Until it has run, Module returns null and the
            // double-click handler would fail when it reads it.
            this.InitializeModule();
          
        }

        #endregion

        private void xListeExerciceExtendedDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The double-click acts only when the context's EstUtilisateurExterne flag is set and
            // a row is current; otherwise it does nothing.
            if(Module.EstModificationExerciceCollaboratifAutorise)
            {
                if(Module.CurrentItems != null && Module.CurrentItems.CurrentItem != null)
                {
                    UICommands.Ok.Execute(null, this);
                }
            }
        }
    }
}
