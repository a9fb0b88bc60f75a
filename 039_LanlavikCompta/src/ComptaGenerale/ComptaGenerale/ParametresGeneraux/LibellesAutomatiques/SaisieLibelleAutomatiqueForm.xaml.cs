/*
 * Code-behind for the automatic-label entry form. The constructor creates the module first,
 * because the Module property casts InternalModule. It then loads through the module's manager and
 * adjusts the treasury/commitment columns. It also wires events so that loading processes received
 * messages, closing removes the notification, and sorting the grid reapplies the module's sorts.
 * The print button passes the grid to the module's print command.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Logique d'interaction pour SaisieLibelleAutomatiqueForm.xaml
    /// </summary>
    public partial class SaisieLibelleAutomatiqueForm : UIForm
    {
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieLibelleAutomatiqueModule>();
        }

        public SaisieLibelleAutomatiqueModule Module
        {
            get { return (SaisieLibelleAutomatiqueModule)InternalModule; }
        }

        public SaisieLibelleAutomatiqueForm()
        {
            InitializeComponent();
            InitializeModule();
            Module.Manager.LoadExecutedDefault(this);
            InitColonnesCompteTreso();

            Loaded += SaisieParametrageLibelleReconnaissanceForm_Loaded;
            Closed += SaisieParametrageLibelleReconnaissanceForm_Closed;
            x_iExtendedDataGrid_LibAuto.Sorted += X_iExtendedDataGrid_LibAuto_Sorted;
        }

        /// <summary>
        /// When one of the two account columns is hidden, the visible one takes the generic
        /// treasury header and the column groups are removed, since a group over a single column no
        /// longer fits. The treasury check comes first, so if both are hidden only the commitment
        /// header changes. If both are visible, nothing changes.
        /// </summary>
        private void InitColonnesCompteTreso()
        {
            if (Module.VisibiliteColonneTresorerie != Visibility.Visible)
            {
                this.xCodeCptEngagement.Header = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieLibelleAutomatiqueForm.CptTresoGenerique");
                this.x_iExtendedDataGrid_LibAuto.ColumnGroups.Clear();
            }
            else if (Module.VisibiliteColonneEngagement != Visibility.Visible)
            {
                this.xCodeCptTresorerie.Header = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieLibelleAutomatiqueForm.CptTresoGenerique");
                this.x_iExtendedDataGrid_LibAuto.ColumnGroups.Clear();
            }
        }

        private void xBtnImprimer_Click(object sender, RoutedEventArgs e)
        {
            this.Module.ImprimerCommand.Execute(this.x_iExtendedDataGrid_LibAuto);
        }

        private void SaisieParametrageLibelleReconnaissanceForm_Loaded(object sender, EventArgs e)
        {
            Module.TraiterMessagesRecus();
        }

        private void SaisieParametrageLibelleReconnaissanceForm_Closed(object sender, EventArgs e)
        {
            Module.NotificationManager.RetirerNotification();
        }

		/// <summary>
		/// Each user sort on the grid is handed to the module so that its own sort state follows
		/// the grid.
		/// </summary>
		private void X_iExtendedDataGrid_LibAuto_Sorted(object sender, Microsoft.Windows.Controls.DataGridColumnEventArgs e)
		{
			Module.AppliquerTris();
		}
    }
}
