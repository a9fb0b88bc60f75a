/*
 * Backs the situation-period dialog: it prepares the view for creating or editing a situation,
 * keeps the Calcul and Saisie flags mutually exclusive, and validates and saves the period when
 * the manager's save command runs. InitialiserContexte must run first, because it sets
 * CurrentEntity and the creation flag that the save handler reads. Saving finds the fiscal year
 * holding the end date, may ask for confirmation, builds a Periode through SituationRules into
 * PeriodeSaisie and sends it to the period service.
 */
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Situations.SaisiePeriodeDeSituation;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Situations
{
    public partial class SaisiePeriodeDeSituationModule
        : UIItemModule<SituationUI, SituationUIView>
    {
        /// <summary>
        /// Set by the save handler to the period built from CurrentEntity before it is sent to the
        /// service, so it stays assigned even if that send fails.
        /// </summary>
        public Periode PeriodeSaisie { get; set; }

        /// <summary>
        /// Set by InitialiserContexte to Update when creating and to ReadOnly when editing.
        /// </summary>
        public static readonly new ViewValueProperty<SaisiePeriodeDeSituationModule, RightType> DroitModificationProperty;

        public new RightType DroitModification
        {
            get { return this.GetValue(DroitModificationProperty); }
            set { this.SetValue(DroitModificationProperty, value); }
        }

        /// <summary>
        /// Separate right for the end date: Update on creation or for a Saisie situation, ReadOnly
        /// for a Calcul situation being edited.
        /// </summary>
        public static readonly new ViewValueProperty<SaisiePeriodeDeSituationModule, RightType> DroitModificationDateProperty;

        public new RightType DroitModificationDate
        {
            get { return this.GetValue(DroitModificationDateProperty); }
            set { this.SetValue(DroitModificationDateProperty, value); }
        }

        /// <summary>
        /// View flag for Calcul mode; setting it true switches ModeAlimentation to Calcul and
        /// clears EstSaisie through the Changed handler.
        /// </summary>
        public static readonly new ViewValueProperty<SaisiePeriodeDeSituationModule, bool> EstCalculProperty;

        public new bool EstCalcul
        {
            get { return this.GetValue(EstCalculProperty); }
            set { this.SetValue(EstCalculProperty, value); }
        }

        public static readonly new ViewValueProperty<SaisiePeriodeDeSituationModule, bool> EstSaisieProperty;

        public new bool EstSaisie
        {
            get { return this.GetValue(EstSaisieProperty); }
            set { this.SetValue(EstSaisieProperty, value); }
        }

        static SaisiePeriodeDeSituationModule()
        {
            DroitModificationProperty = new ViewValueProperty<SaisiePeriodeDeSituationModule, RightType>("DroitModification");
            DroitModificationDateProperty = new ViewValueProperty<SaisiePeriodeDeSituationModule, RightType>("DroitModificationDate");
            EstCalculProperty = new ViewValueProperty<SaisiePeriodeDeSituationModule, bool>("EstCalcul");
            EstSaisieProperty = new ViewValueProperty<SaisiePeriodeDeSituationModule, bool>("EstSaisie");
        }

        /// <summary>
        /// True when InitialiserContexte received null; it selects the creation branch of the save
        /// handler.
        /// </summary>
        private bool _estCreation;

        public SaisiePeriodeDeSituationModule()
        {
            Manager.SaveExecuted += Manager_SaveExecuted;
            // The Changed events belong to the static properties, so the handlers reach the module
            // to update through e.EntityView rather than this.
            EstCalculProperty.Changed += EstCalculProperty_Changed;
            EstSaisieProperty.Changed += EstSaisieProperty_Changed;
        }

        /// <summary>
        /// Only a change to true acts: it sets the mode to Saisie and clears EstCalcul, whose own
        /// handler then ignores the false value. Clearing EstSaisie by itself leaves the mode
        /// unchanged.
        /// </summary>
        private void EstSaisieProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<SituationUI>, SaisiePeriodeDeSituationModule, bool> e)
        {
            if (e.CurrentValue)
            {
                e.EntityView.CurrentEntity.ModeAlimentation = ModeAlimentationSituation.Saisie;
                e.EntityView.EstCalcul = false;
            }
        }

        /// <summary>
        /// Mirror of the Saisie handler: a true value selects Calcul and clears EstSaisie, so at
        /// most one flag is left set after a change.
        /// </summary>
        private void EstCalculProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<SituationUI>, SaisiePeriodeDeSituationModule, bool> e)
        {
            if (e.CurrentValue)
            {
                e.EntityView.CurrentEntity.ModeAlimentation = ModeAlimentationSituation.Calcul;
                e.EntityView.EstSaisie = false;
            }
        }

        /// <summary>
        /// Success is reported only when every merged business result succeeded and the user did
        /// not cancel the confirmation.
        /// </summary>
        void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult result = new BusinessResult();
            bool estControleRefuse = false;

            // Looks up the fiscal year containing CurrentEntity.DateFin for the current dossier;
            // DateFin must have a value here, since .Value throws otherwise.
            BusinessResult<Exercices.Exercice> resultExercice = this.InstanceFor<Exercices.ExerciceDataProvider>(Exercices.ExerciceDataProvider.Description).ChargerExerciceParDate(
                                new Exercices.FiltreExercice() { DossierId = EntreeComptaUIContext.DefaultContext.DossierId }, CurrentEntity.DateFin.Value);

            result.Merge(resultExercice);


            if (result.IsSuccess && resultExercice != null)
            {
                BusinessResult<bool> resultControleEcritureANouveauxNMoins1 = ServiceProviderHelper<IPeriodeService>.Instance.
                    ControlerEcritureANouveauxNMoins1(EntreeComptaUIContext.DefaultContext.DossierId, resultExercice.Value.Id, CurrentEntity.DateFin.Value);


                result.Merge(resultControleEcritureANouveauxNMoins1);

                // When the service's check returns true the user must confirm, and choosing Cancel
                // stops the save without adding an error to the result.
                if (result.IsSuccess && resultControleEcritureANouveauxNMoins1.Value)
                {
                    if (ConfimerRecalcul() == MessageBoxResult.Cancel)
                    {
                        estControleRefuse = true;
                    }
                }

                if (result.IsSuccess && !estControleRefuse)
                {
                    // Creation loads every period of the dossier at InfoBase level so that the
                    // Calcul-mode rule can be checked against existing situations; editing skips
                    // this check.
                    if (_estCreation)
                    {
                        var resultChargerToutesSituations =
                           ServiceProviderHelper<IPeriodeService>.
                               Instance.ChargerListePeriodeDossier(EntreeComptaUIContext.DefaultContext.DossierId, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.NiveauContenuPeriode.InfoBase);

                        result.Merge(resultChargerToutesSituations);

                        if (result.IsSuccess)
                        {
                            result.Merge(SituationRules.ControlerModeAlimentationCalcul(CurrentEntity.ModeAlimentation, resultChargerToutesSituations.Value));

                            if (result.IsSuccess)
                            {
                                PeriodeSaisie =
                                    SituationRules.CreerSituation(resultExercice.Value.Id,
                                                                  EntreeComptaUIContext.DefaultContext.DossierId,
                                                                  CurrentEntity.Libelle,
                                                                  CurrentEntity.DateFin.Value,
                                                                  CurrentEntity.Commentaire,
                                                                  CurrentEntity.ModeAlimentation);
                            }
                        }
                    }
                    else
                    {
                        // Editing rebuilds the period with its existing PeriodeId, IdFonctionnel
                        // and EtatPeriode, so the saved period keeps the identity and state of the
                        // edited situation.
                        PeriodeSaisie =
                            SituationRules.CreerSituation(CurrentEntity.PeriodeId,
                                                          resultExercice.Value.Id,
                                                          EntreeComptaUIContext.DefaultContext.DossierId,
                                                          CurrentEntity.Libelle,
                                                          CurrentEntity.DateFin.Value,
                                                          CurrentEntity.Commentaire,
                                                          CurrentEntity.ModeAlimentation,
                                                          CurrentEntity.IdFonctionnel,
                                                          CurrentEntity.EtatPeriode);
                    }

                    // If the mode check failed during creation, PeriodeSaisie is not reassigned
                    // and nothing is sent to the service.
                    if (result.IsSuccess)
                    {
                        result.Merge(
                            ServiceProviderHelper<
                                Lanlavik.Compta.ComptaGenerale.Periodes.
                                IPeriodeService>.Instance.EnregistrerSituation(PeriodeSaisie, true));
                    }
                }
            }

            // Both a failed result and a refused confirmation mark the save as unsuccessful;
            // CheckBusinessResult is called in every case because it comes first in the
            // expression.
            e.Success = this.CheckBusinessResult(result) && !estControleRefuse;
        }

        /// <summary>
        /// Initialiser le contexte de la vue
        /// </summary>
        /// <param name="situation">Situation sélectionné</param>
        public void InitialiserContexte(SituationUI situation)
        {
            // A null situation means creation: a new SituationUI defaults to Calcul mode, with
            // both rights set to Update.
            if (situation == null)
            {
                DroitModification = RightType.Update;
                DroitModificationDate = RightType.Update;
                CurrentEntity = new SituationUI();
                CurrentEntity.ModeAlimentation = ModeAlimentationSituation.Calcul;
                EstCalcul = true;
                _estCreation = true;
            }
            else
            {
                DroitModification = RightType.ReadOnly;
                CurrentEntity = situation;
                // Each mode sets its own flag true, which through the Changed handlers also clears
                // the other one; any other mode sets neither flag and leaves DroitModificationDate
                // unchanged.
                switch (situation.ModeAlimentation)
                {
                    case ModeAlimentationSituation.Calcul:
                        EstCalcul = true;
                        DroitModificationDate = RightType.ReadOnly;
                        break;
                    case ModeAlimentationSituation.Saisie:
                        EstSaisie = true;
                        DroitModificationDate = RightType.Update;
                        break;
                }
                _estCreation = false;
            }
        }

        /// <summary>
        /// Méthode permettant de confirmer le recalcul des soldes de comptes
        /// </summary>
        /// <returns>Cancel, si l'utilisateur annule.</returns>
        private static MessageBoxResult ConfimerRecalcul()
        {
            // Shows a confirmation box from the given resource key; the save handler treats only
            // Cancel as a refusal.
            return
                DialogBox.Confirm(
                    "ComptaGenerale.Periodes.Situations.SaisiePeriodeDeSituationForm.MsgConfirmationANouveaux");
        }

    }
}
