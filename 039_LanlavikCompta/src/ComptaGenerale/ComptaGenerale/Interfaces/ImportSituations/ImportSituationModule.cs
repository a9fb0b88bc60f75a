using System.Collections.Generic;
using Lanlavik;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.UIRules;
using Lanlavik.Progiciel.Data.Treatment;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.Input;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
    /// <summary>
    /// Module de l'ecran d'import des situations.
    /// </summary>
    public class ImportSituationModule : UIItemModule<InfoImportSituationUI, InfoImportSituationUIView>
    {
        #region Champ - propriété
        /// <summary>
        /// Commande du lanceur de l'envoi de fichiers import dans le répertoire interfaces dossier
        /// </summary>
        public static readonly ViewCommandProperty<ImportSituationModule> OuvrirSelectionneurFichiersCommandProperty = new ViewCommandProperty<ImportSituationModule>("OuvrirSelectionneurFichiersCommand", OuvrirSelectionneurFichiersCommandProperty_Execute);

        #endregion
        #region Construction
        /// <summary>
        /// Initialise la classe <see cref="ImportSituationModule"/>.
        /// </summary>
        public ImportSituationModule()
            : base()
        {
            // These handlers are attached to a shared view instance, and each new module adds its
            // own handlers to it.
            InfoImportSituationUIView.InfoImportSituationUIViewInstance.SetDefaultValues  += InfoImportSituationUIViewInstance_SetDefaultValues;
            InfoImportSituationUIView.InfoImportSituationUIViewInstance.Validating += InfoImportSituationUIViewInstance_Validating;
            // Import runs as the save of the screen, and the save counts as successful only if the
            // import does.
            this.Manager.SaveExecuted += Manager_SaveExecuted;
        }
        #endregion

        #region Gestion des evenements
        /// <summary>
        /// Handles the SaveExecuted event of the Manager.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.ExecutedEventArgs"/> instance containing the event data.</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            var businessResult = new BusinessResult();
            businessResult.Merge(ImporterFichiers());

            e.Success = businessResult.IsSuccess;
        }
        /// <summary>
        /// Handles the SetDefaultValues event of the InfoImportSituationUIViewInstance control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs{InfoImportSituationUI, InfoImportSituationUIView}"/> instance containing the event data.</param>
        private void InfoImportSituationUIViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<InfoImportSituationUI, InfoImportSituationUIView> e)
        {
            // A new record always starts with Id 0 and can be saved, since the screen edits a
            // single unsaved item.
            e.NewEntity.Id = 0;
            e.IsRecordable = true;
        }
        /// <summary>
        /// Handles the Validating event of the InfoImportSituationUIViewInstance control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs{InfoImportSituationUI, InfoImportSituationUIView}"/> instance containing the event data.</param>
        private void InfoImportSituationUIViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<InfoImportSituationUI, InfoImportSituationUIView> e)
        {
            // Saving is refused while no import file has been chosen.
            e.BusinessResult.Merge(ImportSituationRules.VerifierPresenceFichierImport(CurrentItem.NomsFichiersImportConcatenes));
        }
        #endregion

        /// <summary>
        /// Methode surchagée appelée lors de l'initialisation du module.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();

            // A blank item is added as soon as the screen opens, so CurrentItem exists for the
            // file picker and for validation.
            this.Manager.Add();
        }

         #region Envoi des fichiers d'imports dans le repertoire

        /// <summary>
        /// Importe les fichiers sélectionnés et affiche les rapports de traitement.
        /// </summary>
        private BusinessResult ImporterFichiers()
        {
            BusinessResult businessResult = new BusinessResult();
            List<TreatmentReport> listTreatmentReport = new List<TreatmentReport>();

            // The wait status is always turned off in finally, even when the import throws.
            Wait.EnableWaitStatus();
            try
            {
                // The concatenated names are split back into a list, and one report per processing
                // run comes back through listTreatmentReport.
                var tmpBusinessResult1 = ImportSituationUIRules.ImporterSituations(ImportSituationRules.ObtenirListeNomFichier(CurrentItem.NomsFichiersImportConcatenes), new ObjectContext(this), out listTreatmentReport);
                businessResult.Merge(tmpBusinessResult1);
            
            }
                finally
            {
                Wait.DisableWaitStatus();
            }
           

            // Reports are shown one after another as modal dialogs after the wait status ends.
            // None are shown if the import throws before filling the list.
            foreach (TreatmentReport treatmentReport in listTreatmentReport)
            {
                Progiciel.Windows.Controls.Treatment.TreatmentDetailForm.ShowDialog(new Progiciel.Data.Treatment.TreatmentDetailParameters() { TreatmentReport = treatmentReport });
            }

            return businessResult;
        }
     #endregion
     
     
     #region Selectionneur de fichier
        /// <summary>
        /// Obtient la commande d'ouverture de fichier.
        /// </summary>
        public ViewCommand OuvrirSelectionneurFichiersCommand
        {
            get
            {
                return this.GetValue(OuvrirSelectionneurFichiersCommandProperty);
            }
        }

        /// <summary>
        /// Gestion de l'execution du selectionneur de fichier.
        /// </summary>
        private static void OuvrirSelectionneurFichiersCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ImportSituationModule> e)
        {
            BusinessResult<IEnumerable<string>> tmpBusinessResult;
          
            // The true argument allows several files to be picked at once.
            tmpBusinessResult = FileDialog.SelectFile("", true, "IO.FileDialog.SelectFileTitle", null);

            
            // A failed or cancelled selection leaves the current item unchanged.
            if (e.EntityView.CheckBusinessResult(tmpBusinessResult))
            {
                // A copy gets the new names and is then applied through SetValues, so the view
                // sees a full change of values rather than a direct edit of the bound entity.
                InfoImportSituationUI nouvelleInfoImportSituationUI = e.EntityView.CurrentEntity.DeepCopy();
                nouvelleInfoImportSituationUI.NomsFichiersImportConcatenes = ImportSituationRules.ConcatenerNomsFichier(tmpBusinessResult.Value);
                e.EntityView.CurrentItem.SetValues(nouvelleInfoImportSituationUI, true);
            }
        }
        #endregion
    }
}
