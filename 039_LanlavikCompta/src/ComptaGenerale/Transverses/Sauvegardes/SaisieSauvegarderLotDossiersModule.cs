/*
 * Drives the batch backup input screen. On initialisation it adds one item and fills both paths
 * with defaults from SauvegardeHelper. Two commands let the user pick the list file and the
 * destination folder with Windows Forms dialogs. Validation of the item checks the paths and then
 * runs the backup, so the backup happens in the validation handler attached to the view's static
 * instance descriptor rather than in the save handler.
 */
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using CO.Res.Unlocalized;
using System.Windows.Forms;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
	/// <summary> 
	/// Defines the SaisieSauvegarderLotDossiersModule user interface module.  
	/// </summary>
	public class SaisieSauvegarderLotDossiersModule : UIItemModule<SauvegarderLotDossiers, SaisieSauvegarderLotDossiers.SauvegarderLotDossiersView> // Saisie
	{
		/// <summary>
		/// Constructeur de la classe SaisieSauvegarderLotDossiersModule.
		/// </summary>
		public SaisieSauvegarderLotDossiersModule()
		{
			// Item-level validation for this view is handled by this module, and that handler is
			// where the backup runs.
			SaisieSauvegarderLotDossiers.SauvegarderLotDossiersView.SauvegarderLotDossiersViewInstance.Validating += SauvegarderLotDossiersViewInstance_Validating;
            this.Manager.SaveExecuted += Manager_SaveExecuted;
		}

		public override void OnInitialized()
		{
			base.OnInitialized();
			// Add comes first so that CurrentItem exists when InitialiserCurrentItem writes the
			// default paths into it.
			this.Manager.Add();
            InitialiserCurrentItem();
        }

        #region private methods

        private void InitialiserCurrentItem()
        {
            // The helper returns a settings object, and only its two paths are copied to the item
            // shown on screen.
            SauvegarderLotDossiers oParametrage = SauvegardeHelper.InitialiserSauvegardeLotDossiers("");
            this.CurrentItem.RepertoireDestination = oParametrage.RepertoireDestination;
            this.CurrentItem.RepertoireFichierListeDossier = oParametrage.RepertoireFichierListeDossier;
        }

        #endregion

        #region event handlers

        private void SauvegarderLotDossiersViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<SauvegarderLotDossiers, SaisieSauvegarderLotDossiers.SauvegarderLotDossiersView> e)
		{
            BusinessResult oRes = new BusinessResult();

            // Both fields are checked even if the first fails, so an empty destination and an
            // empty list file each add their own error.
            if (string.IsNullOrEmpty(e.EntityView.RepertoireDestination))
				e.BusinessResult.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.ErreurLocalisationRepertoireRacine, "ComptaGenerale.Transverses.Erreurs.ErreurUIObligatoireRepertoireDestination");
            if (string.IsNullOrEmpty(e.EntityView.RepertoireFichierListeDossier))
                e.BusinessResult.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.ErreurLocalisationFichier, "ComptaGenerale.Transverses.Erreurs.ErreurUIObligatoireFichierListeDossier");

            // An empty path leaves an error on e.BusinessResult, which skips the backup below.
            if (e.BusinessResult.IsSuccess)
            {
                // The backup reads CurrentItem rather than e.EntityView. Its outcome goes into
                // oRes and is reported through CheckBusinessResult, so a failed backup adds
                // nothing to e.BusinessResult.
                oRes.Merge(SauvegardeLotDossierManager.SauvegardeDossierParLot(this.CurrentItem.RepertoireDestination, this.CurrentItem.RepertoireFichierListeDossier, false));

                this.CheckBusinessResult(oRes);
            }
		}

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
        }

        #endregion

        #region Commandes

        public ViewCommand OuvrirFichierListeDossiersCommand
        {
            get { return GetValue(OuvrirFichierListeDossiersCommandProperty); }
        }
        /// <summary>
        /// Static command descriptor bound to the Execute method below; the instance property above
        /// returns the command through GetValue.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieSauvegarderLotDossiersModule> OuvrirFichierListeDossiersCommandProperty =
            new ViewCommandProperty<SaisieSauvegarderLotDossiersModule>("OuvrirFichierListeDossiersCommand", OuvrirFichierListeDossiersCommandProperty_Execute);
        private static void OuvrirFichierListeDossiersCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieSauvegarderLotDossiersModule> e)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            // The dialog starts in the stored value, which after a first choice holds the chosen
            // file's full name rather than a folder.
            ofd.InitialDirectory = e.EntityView.CurrentItem.RepertoireFichierListeDossier;
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Cancelling leaves the path unchanged; only OK writes the chosen file name back
                // to the item.
                e.EntityView.CurrentItem.RepertoireFichierListeDossier = ofd.FileName;
            }
        }

        public ViewCommand ChoisirRepertoireDestinationCommand
        {
            get { return GetValue(ChoisirRepertoireDestinationCommandProperty); }
        }
        public static readonly ViewCommandProperty<SaisieSauvegarderLotDossiersModule> ChoisirRepertoireDestinationCommandProperty =
            new ViewCommandProperty<SaisieSauvegarderLotDossiersModule>("ChoisirRepertoireDestinationCommand", ChoisirRepertoireDestinationCommandProperty_Execute);
        private static void ChoisirRepertoireDestinationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieSauvegarderLotDossiersModule> e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            // Opens on the current destination and allows creating a new folder; as with the file
            // dialog, only OK replaces the stored path.
            fbd.SelectedPath = e.EntityView.CurrentItem.RepertoireDestination;
            fbd.ShowNewFolderButton = true;
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                e.EntityView.CurrentItem.RepertoireDestination = fbd.SelectedPath;
            }
        }
        #endregion // End Commandes

    }
}
