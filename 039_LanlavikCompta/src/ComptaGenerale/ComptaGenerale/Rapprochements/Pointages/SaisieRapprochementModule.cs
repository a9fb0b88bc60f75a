/*
 * Drives the entry screen for one Rapprochement. Each proposed date is checked against the
 * dossier's fiscal years. Validation of the whole entity is delegated to
 * PointagesRules.ControlerRapprochement. A save in creation mode asks for confirmation when the
 * date is earlier than the last other reconciliation date. These handlers read
 * listeDateAutresRapprochements and estModification, which the form assigns before the dialog
 * opens. The validation events belong to static view members, so a static field tracks which
 * module is currently subscribed.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
    using System;
    using System.Collections.Generic;
    using System.Windows;

    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.SaisieRapprochement;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Rights;
    using System.Linq;

    public class SaisieRapprochementModule : UIItemModule<Rapprochement, RapprochementView>
    {
        /// <summary>
        /// Last module that subscribed to the static view events; the next constructor uses it to
        /// detach that module's handlers.
        /// </summary>
        private static SaisieRapprochementModule moduleAbonne;

        #region Constructors

        public SaisieRapprochementModule()
        {
            // Subscribes on a shared view instance and a shared property. The handlers of the
            // previously created module are removed first, so only one module stays subscribed.
            if (moduleAbonne != null)
            {
                RapprochementView.RapprochementViewInstance.Validating -= moduleAbonne.RapprochementViewValidate;
                RapprochementView.DateRapprochementProperty.Changing -= moduleAbonne.DateRapprochementProperty_Changing;
            }

            moduleAbonne = this;
            RapprochementView.RapprochementViewInstance.Validating += this.RapprochementViewValidate;
            // This handler is attached to the module's own manager rather than to a shared object,
            // so it is not part of the detach step above.
            this.Manager.SaveExecuted += this.Manager_SaveExecuted;

            // Validation de "DateRapprochement" 
            RapprochementView.DateRapprochementProperty.Changing += this.DateRapprochementProperty_Changing;
        }

        #endregion

        #region Overrides

        public override void OnInitialized()
        {
            base.OnInitialized();

            this.Manager.Add();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sur le changement de la propriété "DateRapprochement"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateRapprochementProperty_Changing(
                                               object sender,
                                               UpdatablePropertyChangingEventArgs<Rapprochement,
                                               RapprochementView,
                                               Nullable<DateTime>> e)
        {
            var dateSaisie = e.ProposedValue;
            // The fiscal years are reloaded for the current dossier on every proposed date change.
            BusinessResult<List<Exercice>> resultatListeExercices = InstanceFor<ExerciceDataProvider>().ChargerListeExercice(UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId);

            // If loading fails or no fiscal year exists, the date is not checked here at all.
            if (this.CheckBusinessResult(resultatListeExercices) && !EnumerableHelper.IsNullOrEmpty(resultatListeExercices.Value))
            {
                // A cleared date is not flagged; only a value that EstDansListeExercice does not
                // place in the loaded fiscal years raises the error.
                if (dateSaisie.HasValue && !ExerciceRules.EstDansListeExercice(resultatListeExercices.Value, dateSaisie.Value))
                {
                    e.EntityView.CheckBusinessError(() => e.EntityView.DateRapprochement, 1, "ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Erreurs.ErreurDateRapprochement");
                }
            }

        }

        /// <summary>
        /// Confirmation utilisation d'une date de rapprochement antérieure à un rapprochement existant
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Confirmation is asked only when creating and when other reconciliation dates exist.
            if (!this.estModification && this.listeDateAutresRapprochements.HasElement())
            {
                // Only the list's last element is compared, on the date part alone; if the entered
                // date is earlier, the user must confirm.
                if (DateHelper.IsLessThan(this.UpdatingEntity.CurrentItem.DateRapprochement, this.listeDateAutresRapprochements.Last(),DateComparisonType.DateOnly))
                {
                    if (DialogBox.Confirm("ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.SaisieRapprochementForm.MessageConfirmationDateAnterieure") != MessageBoxResult.OK)
                    {
                        // Any answer other than OK marks the save as unsuccessful.
                        e.Success = false;
                    }
                }
            }
        }

        private void RapprochementViewValidate(object sender, EntityInstancePropertyValidatingEventArgs<Rapprochement, RapprochementView> e)
        {
            // The lambda ties any error raised by the rules to the DateRapprochement property; the
            // rules also receive the dossier's VAT reference date and the edit flag.
            e.BusinessResult.Merge(PointagesRules.ControlerRapprochement(e.UpdatedValue,
                                                                        InstanceFor<ContextDossierCourant>().DateReferenceTVA,
                                                                        () => e.EntityView.DateRapprochement,
                                                                        this.listeDateAutresRapprochements,
                                                                        this.estModification)
                                   );
        }

        #endregion

        #region Public Properties

        public Rights.RightType DroitModificationDate { get; set; }

        public string TitreModale { get; set; }

        // Liste des dates des rapprochements qui est nécessaire pour vérifier qu'une date de rapprochement saisie n'est pas antèrieure à un rapprochement existant
        public List<DateTime> listeDateAutresRapprochements { get; set; }

        /// <summary>
        /// False for a new reconciliation and true when an existing one is edited; the form sets
        /// it.
        /// </summary>
        public Boolean estModification { get; set; }

        #endregion
    }
}
