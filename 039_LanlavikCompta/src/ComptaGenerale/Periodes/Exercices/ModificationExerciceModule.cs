using System;
using System.Collections.Generic;
using System.Text;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Module behind the fiscal-year edit screen: it decides which dates can be edited, warns about
    /// unusual year lengths and saves through the manager.
    /// </summary>
    public class ModificationExerciceModule :
        UIItemModule<ModificationExerciceUI,
            Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ModificationExercice.ModificationExerciceUIView>,
        IContexteInitialiseur<ContexteModificationExercice>
    {
        #region Champs

        public static readonly ViewValueProperty<ModificationExerciceModule, RightType> EstDateDebutModifiableProperty = new ViewValueProperty<ModificationExerciceModule, RightType>("EstDateDebutModifiable");
        public static readonly ViewValueProperty<ModificationExerciceModule, RightType> EstDateFinModifiableProperty = new ViewValueProperty<ModificationExerciceModule, RightType>("EstDateFinModifiable");

        #endregion

        #region Constructeurs

        public ModificationExerciceModule()
            : base()
        {
            // Both handlers are attached in the constructor. DtFinProperty is static, so this
            // subscription lives for every edit of any ExerciceView and is never removed here.
            this.Manager.SaveExecuted += Manager_SaveExecuted;
            ExerciceView.DtFinProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<Exercice, ExerciceView, DateTime?>>(DtFinProperty_Changing);
        }

        #endregion

        #region Evenements

        /// <summary>
        /// Runs before a new end date is accepted. It asks for confirmation only when the start and
        /// proposed end give a length other than one year. Declining either prompt cancels the
        /// proposed value.
        /// </summary>
        private void DtFinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Exercice, ExerciceView, DateTime?> e)
        {
            if (ExerciceRules.EstDureeExerciceDifferente1An(e.EntityView.UpdatingEntity.DtDeb, e.ProposedValue))
            {
                if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.Erreurs.EstDureeExerciceDifferente1An")) == MessageBoxResult.OK)
                {
                    // The month-end question is asked only after the user has accepted an unusual
                    // length. If the date is already a month end, or the user confirms, the value
                    // is kept.
                    if (!ExerciceRules.EstDateFinExerciceDateFinMois(e.ProposedValue) && DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.Erreurs.EstDateFinExerciceDansMois")) != MessageBoxResult.OK) { e.CancelValue = true; }
                }
                else
                {
                    // Refusing the unusual length rejects the date without asking about month end.
                    e.CancelValue = true;
                }
            }

        }
        
        /// <summary>
        /// Evénement appelé lors de l'enregistrement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Shows the wait indicator before the call to the server, which may take a while.
            Wait.ShowWaitStatus();

            BusinessResult<bool> br = ModificationExerciceUIManager.ModifierExercice(this, this.CurrentItem.UpdatingEntity.ExerciceN);

            if (br.IsSuccess)
            {
                // A successful call can still report false, and that value is passed on as the
                // save outcome.
                e.Success = br.Value;

                if (br.HasViolations(BusinessViolationLevel.Warning))
                {
                    DialogBox.Warning(br.GetAllViolationMessages());
                }
            }
            else
            {
                e.Success = false;

                // Warnings are removed before CheckBusinessResult, so a failed save shows only its
                // errors and not extra warning messages.
                br.Violations.RemoveRange(br.AllWarnings());

                this.CheckBusinessResult(br);
            }
        }
        #endregion

        #region Méthodes

        #region IContexteInitialiseur Membres

        /// <summary>
        /// Starts by locking both dates and hiding the message. A null context or a null parameter
        /// therefore leaves both dates read-only with no explanation shown.
        /// </summary>
        public void InitialiserContexte(ContexteModificationExercice contexte)
        {
            this.EstDateDebutModifiable = RightType.Hidden;
            this.EstDateFinModifiable = RightType.Hidden;

            this.MessageModificationDatesExoVisibility = Visibility.Collapsed;
            this.MessageModificationDatesExo = string.Empty;

            if (contexte != null)
            {
                this.CurrentEntity = contexte.Parametre;

                if (this.CurrentEntity != null)
                {
                    // Vérification si les dates sont modifiables  
                    BusinessResult<TypeInterdictionModifDateExo> br = ServiceProviderHelper<IExerciceService>.Instance.EstPossibleModifierDatesExercice(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId,
                        this.CurrentEntity.ExerciceN.Id);
                    this.CheckBusinessResult(br);

                    // A value of 0 means the service found no blocking reason. Even then, user
                    // rights are checked before any date is unlocked.
                    if (br.IsSuccess && br.Value == 0)
                    {
                        // Si c'est le cas, vérifie les droits des utilisateurs 
                        EstDatesModifiables();
                    }
                    else
                    {
                        // Any nonzero or failed result shows the message area. A reason with no
                        // case below leaves the empty message from the reset.
                        this.MessageModificationDatesExoVisibility = Visibility.Visible;

                        switch (br.Value)
                        {
                            case TypeInterdictionModifDateExo.ExerciceClos:
                                this.MessageModificationDatesExo = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.ModificationExerciceForm.ExerciceClos");
                                break;

                            case TypeInterdictionModifDateExo.ModuleClos:
                                this.MessageModificationDatesExo = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.ModificationExerciceForm.ModuleClos");
                                break;

                            case TypeInterdictionModifDateExo.VisaPresent:
                                this.MessageModificationDatesExo = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.ModificationExerciceForm.VisaPresent");
                                break;

                            case TypeInterdictionModifDateExo.ClotureProvisoire:
                                this.MessageModificationDatesExo = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.ModificationExerciceForm.ClotureProvisoire");
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Vérifie si les dates sont modifiables 
        /// </summary>
        private void EstDatesModifiables()
        {
            // Loads every fiscal year of the file because whether the start date can change
            // depends on the other years.
            BusinessResult<List<Exercice>> br = this.ExerciceDataProvider.ChargerListeExercice(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId);

            if (this.CheckBusinessResult(br) && br.Value != null)
            {
                // Vérification si le droit de l'utilisateur
                Nullable<RightType> droit = FunctionManagerHelper.GetFunctionRightType(Common.IdentifiantsFonctionnalites.Cloture.ModifierDatesExercice);

                // No right returned, or any right other than Full, leaves both dates locked.
                if (droit != null && droit.HasValue)
                {
                    if (droit.Value.Equals(RightType.Update))
                    {
                        // C'est bon, l'utilisateur peut modifier les dates
                        if (ExerciceRules.EstDateDebutExerciceModifiable(this.CurrentEntity.ExerciceN, br.Value)) { this.EstDateDebutModifiable = RightType.Update; }

                        // With Full rights the end date is always editable, but the start date
                        // also needs ExerciceRules to allow it for this year against the list.
                        this.EstDateFinModifiable = RightType.Update;
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Propriétés

        public Lanlavik.Rights.RightType EstDateDebutModifiable
        {
            get { return this.GetValue<RightType>(EstDateDebutModifiableProperty); }
            set { this.SetValue<RightType>(EstDateDebutModifiableProperty, value); }
        }

        public Lanlavik.Rights.RightType EstDateFinModifiable
        {
            get { return this.GetValue<RightType>(EstDateFinModifiableProperty); }
            set { this.SetValue<RightType>(EstDateFinModifiableProperty, value); }
        }

        public String MessageModificationDatesExo { get; set; }

        public Visibility MessageModificationDatesExoVisibility { get; set; }

        Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider ExerciceDataProvider
        {
            get { return this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }
        #endregion
    }
}
