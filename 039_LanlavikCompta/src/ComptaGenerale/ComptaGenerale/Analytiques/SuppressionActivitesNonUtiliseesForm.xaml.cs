/*
 * Dialog that lets the user pick an exercice of the current dossier and, on OK, asks
 * ActiviteServiceManager to delete the activity codes not used in it. The constructor binds the
 * form to itself, hooks the dialog-button handler and the exercice lookup's Initialize event,
 * which scopes the lookup to the default dossier. On OK the selected ExerciceId is checked, the
 * exercice is loaded through a provider from a lazily created ObjectContext, and the deletion runs
 * only after a successful, non-null load. Errors from every step go into one BusinessResult, and
 * any error cancels the dialog and is shown to the user.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Lookups;
using System;
using System.Windows;
using Periodes = Lanlavik.Compta.ComptaGenerale.Periodes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Logique d'interaction pour SuppressionActivitesNonUtiliseesForm.xaml
    /// </summary>
    public partial class SuppressionActivitesNonUtiliseesForm : UIForm
    {
        /// <summary>
        /// Registered as a dependency property with a null default, so ExerciceId can take part in
        /// WPF binding and change notification.
        /// </summary>
        public static readonly DependencyProperty ExerciceIdProperty = DependencyProperty.Register("ExerciceId", typeof(Guid?), typeof(SuppressionActivitesNonUtiliseesForm), new PropertyMetadata(null));
        public Guid? ExerciceId
        {
            get { return (Guid?)GetValue(ExerciceIdProperty); }
            set { SetValue(ExerciceIdProperty, value); }
        }

        public SuppressionActivitesNonUtiliseesForm()
        {
            this.InitializeComponent();
            // With the form as its own DataContext, bindings resolve against its properties such
            // as ExerciceId.
            this.DataContext = this;
            this.DialogButtonClick += SuppressionActivitesNonUtiliseesForm_DialogButtonClick;
            // Subscribes to the Initialize event that LookupEvents holds for this form's
            // xExerciceLookup control.
            Periodes.Listes.ExerciceLookupModule.LookupEvents[this.xExerciceLookup].Initialize += this.SuppressionActivitesNonUtiliseesForm_Initialize;
            // Outside the AppPorte mode the dialog shows the OK and Cancel buttons; in that mode it
            // shows only an OK button.
            this.DefaultDialogHostButton = ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.AppPorte ? DialogHostButton.OKCancel : DialogHostButton.OK;
        }

        /// <summary>
        /// Fills the lookup filter before it runs: restricts it to the default context's dossier
        /// and leaves EtatExercice without a value.
        /// </summary>
        private void SuppressionActivitesNonUtiliseesForm_Initialize(object sender, InitializeLookupModuleEventArgs<Periodes.Exercices.FiltreExercice> e)
        {
            e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            e.Params.EtatExercice = null;
        }

        #region ObjectContext

        /// <summary>
        /// Created on first access and then reused, so every ExerciceProvider access goes through
        /// the same context.
        /// </summary>
        public Lanlavik.ComponentModel.ObjectContext ObjectContext
        {
            get
            {
                if (this._objectContext == null)
                {
                    this._objectContext = new Lanlavik.ComponentModel.ObjectContext(null);
                }
                return (this._objectContext);
            }
        }
        private Lanlavik.ComponentModel.ObjectContext _objectContext = null;

        private ExerciceDataProvider ExerciceProvider
        {
            get
            {
                return this.ObjectContext.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }

        #endregion ObjectContext

        #region Traitements

        /// <summary>
        /// Only the OK action is handled; other actions pass through untouched.
        /// </summary>
        private void SuppressionActivitesNonUtiliseesForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            if (e.Action == DialogHostFlags.OK)
            {
                BusinessResult result = new BusinessResult();
                // When this check fails, the else branch records a mandatory-data error against
                // ExerciceId instead of calling the service.
                if (!GuidHelper.IsNullOrEmpty(this.ExerciceId))
                {
                    var businessExercice = this.ExerciceProvider.ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, this.ExerciceId.Value);
                    result.Merge(businessExercice);
                    // A successful load that returns a null Value skips the deletion and adds no
                    // error here.
                    if (result.IsSuccess && businessExercice.Value != null)
                    {
                        BusinessResult<System.Collections.Generic.List<CodeActivite>> businessResultCodeActivites = new BusinessResult<System.Collections.Generic.List<CodeActivite>>();
                        Wait.ShowWaitStatus();
                        // Only the status and errors of the returned list are merged; the list
                        // itself is not read in this method.
                        businessResultCodeActivites = ActiviteServiceManager.SuppressionActivitesNonUtilisees(EntreeComptaUIContext.DefaultContext.DossierId, businessExercice.Value, null);
                        result.Merge(businessResultCodeActivites);
                    }
                }
                else
                {
                    result.AddError(() => this.ExerciceId , COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.ExerciceSupprActi");
                }

                // On any collected error the OK outcome is turned into Cancel before the
                // violations are shown.
                if (!result.IsSuccess)
                { 
                    e.DialogResult = Windows.DialogResult.Cancel;
                    UIBusinessResultHelper.ShowViolations(result, false);
                }
            }
        }

        #endregion Traitements
    }
}
