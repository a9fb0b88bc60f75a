/*
 * Drives entry of a single item of address-book export options. The constructor hooks the view's
 * default-value, validation and file-name change events, creates the edited item with Manager.Add
 * and intercepts commands before they run. A missing .csv extension is appended whether the path
 * is typed or picked in the save dialog. When OK is pressed and the target file exists, the entry
 * is validated and the user must confirm the overwrite. A refusal cancels OK and raises
 * FocusSurFichier so the form can refocus the file field.
 */
#region Imports

using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieExportCarnetAdresses;
using Lanlavik.CFGIP.General.Rules.Parametres.CarnetAdresses;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Microsoft.Win32;

#endregion

namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
	public class SaisieExportCarnetAdressesModule : UIItemModule<ExportCarnetAdresses, ExportCarnetAdressesView>
	{
		#region Actions declaration
		/// <summary>
		/// Declaration of the custom actions
		/// </summary>

		public event EventHandler<EventArgs> FocusSurFichier;

		/// <summary>
		/// Copies the delegate to a local before the null test, so an unsubscribe between the test
		/// and the call cannot leave a null handler to invoke.
		/// </summary>
		public void OnFocusSurFichier()
		{
			var handler = FocusSurFichier;
			if (handler != null)
			{
				handler(this, new EventArgs());
			}
		}
		#endregion

		/// <summary>
		/// The handlers go on the static view properties first. Manager.Add then creates the edited
		/// item, and the OK interception is registered last.
		/// </summary>
		public SaisieExportCarnetAdressesModule()
		{

			// Relatif à la vue SaisieExportCarnetAdresses
            ExportCarnetAdressesView.ExportCarnetAdressesViewInstance.Validating += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Lanlavik.CFGIP.General.Parametres.Tiers.ExportCarnetAdresses,
                Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieExportCarnetAdresses.ExportCarnetAdressesView>>(ExportCarnetAdressesViewInstance_Validating);
            ExportCarnetAdressesView.ExportCarnetAdressesViewInstance.SetDefaultValues += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<Lanlavik.CFGIP.General.Parametres.Tiers.ExportCarnetAdresses,
                Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieExportCarnetAdresses.ExportCarnetAdressesView>>(ExportCarnetAdressesViewInstance_SetDefaultValues);
            ExportCarnetAdressesView.FichierExportProperty.Changed += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.CFGIP.General.Parametres.Tiers.ExportCarnetAdresses,
                Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieExportCarnetAdresses.ExportCarnetAdressesView, string>>(FichierExportProperty_Changed);

            this.Manager.Add();
            this.Manager.PreviewCommandExecuted += new EventHandler<PreviewCommandEventArgs>(Manager_PreviewCommandExecuted);
        }

        /// <summary>
        /// Only OK with an item present is handled, and only when the chosen file already exists; a
        /// new path lets OK go through untouched. Validation runs before the warning, so an invalid
        /// entry is refused without any overwrite question. Answering No sets CanExecute to false,
        /// which keeps the dialog open, and refocuses the file field. Answering Yes lets OK
        /// through.
        /// </summary>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            if(e.Command == UICommands.Ok && this.CurrentItem != null)
            {
                string fichier = this.CurrentItem.FichierExport;
                if (File.Exists(fichier))
                {
                    if(!Validate(CultureInfo.InvariantCulture))
                    {
                        e.CanExecute = false;
                        return;
                    }

                    if (DialogBox.Warning(ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieExportCarnetAdressesForm.FichierExiste", fichier), MessageBoxButton.YesNo) == MessageBoxResult.No)
                    {
                        e.CanExecute = false;
                        OnFocusSurFichier();
                    }
                }
            }
        }

        private void FichierExportProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ExportCarnetAdresses, ExportCarnetAdressesView, string> e)
        {
            // Empty or null paths are skipped because FileInfo rejects an empty string; Validating
            // reports the missing path instead.
            if (!String.IsNullOrEmpty(e.CurrentValue))
            {
                // The extension test ignores case, so 'carnet.CSV' is kept. 'carnet.txt' becomes
                // 'carnet.txt.csv' and 'carnet' becomes 'carnet.csv'. If the assignment raises
                // Changed again, the value already ends in .csv, so nothing more is appended.
                if (!new FileInfo(e.CurrentValue).Extension.ToString().Equals(".csv",StringComparison.CurrentCultureIgnoreCase))
                {
                    ExportCarnetAdressesView view = (e as InputPropertyDescriptorEventArgs<ExportCarnetAdresses, ExportCarnetAdressesView, string>).EntityView;
                    view.FichierExport = view.FichierExport + ".csv";
                }
            }
           
        }
        /// <summary>
        /// Relatif à la vue ExportCarnetAdressesViewInstance
        /// </summary>

        private void ExportCarnetAdressesViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ExportCarnetAdresses, ExportCarnetAdressesView> e)
        {
            // Partenaires stays unset (null), while the other three flags and
            // OuvertureFichierExport start true. TypeExport is written on the entity itself, not
            // through the view.
            e.NewEntity.TypeExport = TypeExportCarnetAdresses.Outlook;
            e.EntityView.Associes = true;
            e.EntityView.Clients = true;
            e.EntityView.Contacts = true;
            e.EntityView.OuvertureFichierExport = true;
        }

        private void ExportCarnetAdressesViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ExportCarnetAdresses, ExportCarnetAdressesView> e)
        {
            // Each test is '== false', so a null flag does not count. With Partenaires still null
            // from the defaults, this error appears only once all four flags, Partenaires
            // included, are explicitly false.
            if((e.EntityView.Associes == false) && (e.EntityView.Clients == false) && (e.EntityView.Contacts == false) && (e.EntityView.Partenaires == false))
            {
                e.BusinessResult.AddError(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieExportCarnetAdressesForm.ErreurAucunContact");
            }

            if (String.IsNullOrEmpty(e.EntityView.FichierExport))
            {
                e.BusinessResult.AddError(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieExportCarnetAdressesForm.ErreurFichierExport");
                // Returning here matters, because the later checks build a FileInfo from the path,
                // and that throws on an empty string.
                return;
            }

            e.BusinessResult.Merge(CarnetAdressesRules.FichierEstValide(e.EntityView.FichierExport));
            
            // Catches a path with no file name left. For example, typing 'C:\out\' is turned by
            // the change handler into 'C:\out\.csv', whose Name is just '.csv'.
            if (new FileInfo(e.EntityView.FichierExport).Name == @".csv")
            {
                e.BusinessResult.AddError(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieExportCarnetAdressesForm.ErreurNomFichier");
            }
        }

        #region ChoixFichierExportCommand

        public static readonly ViewBase<ItemOfEntity<ExportCarnetAdresses>>.ViewCommandProperty
                <SaisieExportCarnetAdressesModule>
                ChoixFichierExportCommandProperty =
                new ViewBase<ItemOfEntity<ExportCarnetAdresses>>.ViewCommandProperty<SaisieExportCarnetAdressesModule>
                    ("ChoixFichierExportCommand",
                     ChoixFichierExportCommand_Executed);

        public ViewCommand ChoixFichierExportCommand
        {
            get { return GetValue(ChoixFichierExportCommandProperty); }
        }

        /// <summary>
        /// Commits the focused control's pending binding first, so a path that was typed but not
        /// yet pushed to the item seeds the dialog's file name and folder. OverwritePrompt is off
        /// because the existing-file confirmation happens when OK is pressed.
        /// </summary>
        private static void ChoixFichierExportCommand_Executed(object sender, ViewCommandExecutedEventArgs<SaisieExportCarnetAdressesModule> e)
        {
            SaveFileDialog fileDlg = new SaveFileDialog();
            fileDlg.Filter = ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieExportCarnetAdressesForm.TypeFichierExport", "*.csv");

            BindingHelper.UpdateSourceFromFocusedElement();
            if (!String.IsNullOrEmpty(e.EntityView.CurrentItem.FichierExport))
            {
                FileInfo fichierPrecedent = new FileInfo(e.EntityView.CurrentItem.FichierExport);

                string repertoirePrecedent = fichierPrecedent.DirectoryName;

                fileDlg.FileName = e.EntityView.CurrentItem.FichierExport;
                fileDlg.InitialDirectory = repertoirePrecedent;
            }

            fileDlg.OverwritePrompt = false;

            if (fileDlg.ShowDialog() == true)
            {
                string fichierExportCourant = fileDlg.FileName;
                FileInfo infoFichierCourant = new FileInfo(fichierExportCourant);

                // Uses the same case-insensitive rule as the change handler, so the item receives
                // the final .csv path.
                if (!infoFichierCourant.Extension.ToString().Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
                {
                    fichierExportCourant = fichierExportCourant + ".csv";
                }

                ((OwnedEditableObjectBase)e.EntityView.CurrentItem).BeginEdit();
                e.EntityView.CurrentItem.FichierExport = fichierExportCourant;
            }
            
        }
        #endregion

	}
}
