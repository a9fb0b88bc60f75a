/*
 * Holds the rules of the purge filter, which is a date and a set of data-type flags, and runs the
 * purge through a service. The constructor hooks defaults, whole-item validation and date-change
 * checks onto the view's static properties. OnInitialized then adds the item those hooks act on.
 * PurgerHistoriqueSuppression validates that item, asks for confirmation when the date is recent,
 * and sends the entity with the current domain id to the purge service. It returns false when the
 * user must stay on the form.
 */
using System;
using System.Globalization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique.PurgeHistoriqueSuppression;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique
{
    /// <summary>
    /// Encapsules the business rules.
    /// </summary>
    public class PurgeHistoriqueSuppressionModule : UIItemModule<FiltrePurgeHistoriqueSuppression, FiltrePurgeHistoriqueSuppressionView>
    {
        /// <summary>
        /// Initializes a new instance of the PurgeHistoriqueSuppressionModule class 
        /// </summary>
        public PurgeHistoriqueSuppressionModule()
            : base(UIModuleBaseOptions.ReadOnly)
        {

            // These properties are static, so the handlers are attached to descriptors shared by
            // every view of the filter type, not to one view instance.
            FiltrePurgeHistoriqueSuppressionView.FiltrePurgeHistoriqueSuppressionViewInstance.SetDefaultValues += this.FiltrePurgeHistoriqueSuppressionViewInstance_SetDefaultValues;
            FiltrePurgeHistoriqueSuppressionView.FiltrePurgeHistoriqueSuppressionViewInstance.Validating += this.FiltrePurgeHistoriqueSuppressionViewInstance_Validating;
            FiltrePurgeHistoriqueSuppressionView.DatePurgeProperty.Changing += this.DatePurgeProperty_Changing;
        }

        private void DatePurgeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FiltrePurgeHistoriqueSuppression, FiltrePurgeHistoriqueSuppressionView, DateTime?> e)
        {
            // Raising the error while the value is changing flags a cleared date as soon as it is
            // emptied, before whole-item validation runs.
            if(!e.ProposedValue.HasValue)
            {
                CheckBusinessError(() => e.EntityView.DatePurge,
                        COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Utilitaires.PurgeHistorique.PurgeHistoriqueSuppressionForm.DateVide");
            }
        }

        /// <summary>
        /// Initializes the module
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            this.Manager
            .Add();
        }

        private void FiltrePurgeHistoriqueSuppressionViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<FiltrePurgeHistoriqueSuppression, FiltrePurgeHistoriqueSuppressionView> e)
        {
            // Control : date valorisée
            if (!e.EntityView.DatePurge.HasValue)
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.DatePurge,
                    COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Utilitaires.PurgeHistorique.PurgeHistoriqueSuppressionForm.DateVide");
            }

            // Control : validation d'au moins un des référentiels
            if (e.EntityView.TypeDonneePurge == TypeDonneePurge.Aucun)
            {
                e.EntityView.CheckBusinessError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Utilitaires.PurgeHistorique.PurgeHistoriqueSuppressionForm.AucunReferentielSelectionne");
            }
        }
        private void FiltrePurgeHistoriqueSuppressionViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<FiltrePurgeHistoriqueSuppression, FiltrePurgeHistoriqueSuppressionView> e)
        {
            // AddMonths keeps the day number where the target month has it and otherwise clamps to
            // that month's last day. For example, a run on day 31 with a 30-day target month gives
            // day 30.
            e.NewEntity.DatePurge = DateTime.Today.AddMonths(-3);
            e.NewEntity.TypeDonneePurge = TypeDonneePurge.Aucun;
        }
        public bool PurgerHistoriqueSuppression()
        {
            Wait.ShowWaitStatus();
            bool validationResult = true;

            // Data validation
            if (!this.CurrentItem.Validate(CultureInfo.CurrentCulture))
            {
                validationResult = false;
                return validationResult;
            }

            // A result above 0 means the purge date is later than one month before today. Such a
            // recent or future date needs a Yes to go on, and any other answer returns false.
            if(DateTime.Compare(CurrentItem.DatePurge.Value, DateTime.Today.AddMonths(-1) ) > 0 )
            {
                if (Windows.DialogBox.ShowMessage("ComptaGenerale.Utilitaires.PurgeHistorique.PurgeHistoriqueSuppressionForm.DateProche", System.Windows.MessageBoxButton.YesNo) != System.Windows.MessageBoxResult.Yes)
                {
                    validationResult = false;
                    return validationResult;
                }
            }

            // From here on, true is returned. The service outcome goes to CheckBusinessResult and
            // is not folded into the return value.
            this.CheckBusinessResult(
                ServiceModel.ServiceProviderHelper<IPurgeHistoriqueSuppressionService>
                .Instance
                .PurgerHistoriquesSuppression(Progiciel.ServiceModel.ClientContext.Current.DomainId, this.CurrentEntity)
            );
            
            return validationResult;
        }
    }
}
