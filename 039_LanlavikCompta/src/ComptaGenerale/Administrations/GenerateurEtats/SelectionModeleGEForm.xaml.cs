/*
 * Shows a dialog listing the saved report-generator models of the current domain and returns the
 * model the user picks, loaded in full. AfficherFenetreSelectionModele fetches the list through
 * the diffusion service, hands it to the module and shows the dialog with its own OK and Cancel
 * buttons. If the dialog ends with OK, it reloads the selected model by its code. The OK handler
 * will not accept an empty selection, and a double-click on the grid runs the same OK command. The
 * result stays null if either service result fails its check or the dialog does not end with OK.
 */
using System.Windows.Input;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Logique d'interaction pour SelectionModeleGEForm.xaml
    /// </summary>
    public partial class SelectionModeleGEForm
    {
        /// <summary>
        /// Initialise le module d'affichage (interface)
        /// </summary>
        private void InitializeModule()
        {
            // The Module property casts InternalModule, so this must run before anything reads
            // Module.
            this.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<SelectionModeleGEModule>();
        }

        /// <summary>
        /// Module d'affichage (interface)
        /// </summary>
        public new SelectionModeleGEModule Module
        {
            get { return (SelectionModeleGEModule)base.InternalModule; }
        }

        public SelectionModeleGEForm()
        {
            this.InitializeComponent();
            // Comes after InitializeComponent and before the button handler is attached, so Module
            // is already set by the time a click can be handled.
            this.InitializeModule();
            this.CreationSpecificButtons();
        }


        private void CreationSpecificButtons()
        {
            // The default OK button takes its label and folder icon from the application
            // resources.
            this.SpecificButtonDescriptions.Add(new DialogButtonDescription()
            {
                Button = DialogHostFlags.OK,
                Content = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.SelectionModeleGEForm.BtnOuvrirModele"),
                IsCancel = false,
                IsDefault = true,
                WindowDialogResult = true,
                Icon = Lanlavik.Progiciel.Windows.Application.Current.Resources["IconeOuvrirDossier"] as System.Windows.Media.ImageSource
            });

            this.SpecificButtonDescriptions.Add(new DialogButtonDescription()
            {
                Button = DialogHostFlags.Cancel,
                IsCancel = true
            });

            this.DialogButtonClick += this.SelectionModeleGEForm_DialogButtonClick;
        }


        /// <summary>
        /// Only OK is checked; Cancel keeps the result the host gives it.
        /// </summary>
        private void SelectionModeleGEForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            if (e.Action == DialogHostFlags.OK)
            {
                if (this.Module.CurrentItems != null && this.Module.CurrentItems.CurrentItem != null)
                {
                    e.DialogResult = Lanlavik.Windows.DialogResult.OK;
                }
                else
                {
                    Lanlavik.Windows.DialogBox.ShowInformation(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.SelectionModeleGEForm.ErrSelectionVide"));
                    // Setting the result to None stops the dialog from returning OK while no row
                    // is selected.
                    e.DialogResult = Lanlavik.Windows.DialogResult.None;
                }
            }
        }


        public ModeleSvgGE AfficherFenetreSelectionModele()
        {
            ModeleSvgGE modeleRetour = null;
            var resultModeles = ServiceProviderHelper<IDiffusionGEService>.Instance.ChargerListeModeleSvgGE(ClientContext.Current.DomainId);

            if (this.Module.CheckBusinessResult(resultModeles))
            {
                this.Module.InitialiserModule(resultModeles.Value);

                // Specific shows the two button descriptions registered in
                // CreationSpecificButtons.
                if (this.ShowDialog(DialogHostButton.Specific) == Lanlavik.Windows.DialogResult.OK)
                {
                    // Only the selected row's code is used here, because the full model is loaded
                    // again from the service.
                    var resultModele = ServiceProviderHelper<IDiffusionGEService>.Instance.ChargerModeleSvgGE(ClientContext.Current.DomainId, this.Module.CurrentItems.CurrentItem.Code);

                    if (this.Module.CheckBusinessResult(resultModele))
                    {
                        modeleRetour = resultModele.Value;
                    }
                }
            }

            return modeleRetour;
        }


        /// <summary>
        /// Does nothing when no row is selected; otherwise runs the same OK command, so the OK
        /// handler above still applies.
        /// </summary>
        private void xListeModeleExtendedDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.Module.CurrentItems != null && this.Module.CurrentItems.CurrentItem != null)
            {
                Lanlavik.Windows.Input.UICommands.Ok.Execute(null, this);
            }
        }
    }
}
