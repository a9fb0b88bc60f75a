/*
 * Wraps one contract schedule line (EcheanceContratVisuel) as an editable view. Its static
 * handlers are wired once in the static constructor. They check each proposed value through
 * EcheanceContratRules and merge any violations under the edited property's name. Changes to the
 * rent or ancillary-service amount recompute MontantTVA when the contract allows it, and a change
 * to any of the four amounts ends in RafraichirMontantTotal, which stores the derived
 * MontantTotal. The Modifiable and Est… flags read the parent contract (ParentView) and the
 * SaisieContratModule, so they need the line to be attached to both. Verifier re-runs every field
 * check in one pass, and CompareTo orders lines by their three dates.
 */
using System;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
    /// <summary>
    /// Implements IComparable so that a list of lines can be sorted by CompareTo, which compares
    /// the invoice and period dates of two lines.
    /// </summary>
    public class EcheanceContratVisuelView : EntityViewBase<EcheanceContratVisuel>, IComparable<EcheanceContratVisuelView>
    {
        #region Constructeurs

        /// <summary>
        /// Runs once for the type, not once per line. Every handler is static and reaches the
        /// edited line through e.EntityView, so subscribing here covers all instances. The amount
        /// rules are registered before any event is subscribed.
        /// </summary>
        static EcheanceContratVisuelView()
        {
            InitialiserRulesSaisie();
            IntialiserEvenementsGlobaux();
            IntialiserEvenementsProperty();
        }

        private static void IntialiserEvenementsGlobaux()
        {
            // These three events fire for the whole entity rather than for one property: after
            // initialization, when a new entity needs defaults, and when the entity is validated
            // before being kept.
            EcheanceContratVisuelViewInstance.Initialized += EcheanceContratVisuelViewInstance_Initialized;
            EcheanceContratVisuelViewInstance.SetDefaultValues += EcheanceContratVisuelViewInstance_SetDefaultValues;
            EcheanceContratVisuelViewInstance.Validating += EcheanceContratVisuelViewInstance_Validating;
        }

        private static void EcheanceContratVisuelViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView> e)
        {
            // For a Load trigger, MontantTotal is not computed here. For any other trigger, the
            // total is computed at once from the current amounts, so the derived column matches
            // the entered values.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }

            e.EntityView.RafraichirMontantTotal();
        }

        /// <summary>
        /// Paramètre les montants saisis comme positifs
        /// </summary>
        private static void InitialiserRulesSaisie()
        {
            // The same four amounts also get a Changing validator below. MontantTotal is derived
            // and gets no rule of its own.
            Montant.ParametrerPropertyMontantPositif<EcheanceContratVisuel, EcheanceContratVisuelView>(MontantLoyerProperty);
            Montant.ParametrerPropertyMontantPositif<EcheanceContratVisuel, EcheanceContratVisuelView>(MontantAssuranceProperty);
            Montant.ParametrerPropertyMontantPositif<EcheanceContratVisuel, EcheanceContratVisuelView>(MontantPrestationAnnexeProperty);
            Montant.ParametrerPropertyMontantPositif<EcheanceContratVisuel, EcheanceContratVisuelView>(MontantTVAProperty);
        }

        /// <summary>
        /// Abonne les événements de modification des propriétés
        /// </summary>
        private static void IntialiserEvenementsProperty()
        {
            // Changing handlers check the proposed value before it is stored and merge violations
            // into the event's BusinessResult. Changed handlers react after the store. Only
            // DateFacture and the four amounts have Changed handlers; the two period dates and the
            // status are only checked.
            DateFactureProperty.Changing += DateFactureProperty_Changing;
            DateFactureProperty.Changed += DateFactureProperty_Changed;
            DateDebutPeriodeProperty.Changing += DateDebutPeriodeProperty_Changing;
            DateFinPeriodeProperty.Changing += DateFinPeriodeProperty_Changing;
            MontantLoyerProperty.Changing += MontantLoyerProperty_Changing;
            MontantLoyerProperty.Changed += MontantLoyerProperty_Changed;
            MontantPrestationAnnexeProperty.Changing += MontantPrestationAnnexeProperty_Changing;
            MontantPrestationAnnexeProperty.Changed += MontantPrestationAnnexeProperty_Changed;
            MontantTVAProperty.Changing += MontantTVAProperty_Changing;
            MontantTVAProperty.Changed += MontantTVAProperty_Changed;
            MontantAssuranceProperty.Changing += MontantAssuranceProperty_Changing;
            MontantAssuranceProperty.Changed += MontantAssuranceProperty_Changed;
            StatutEcheanceProperty.Changing += StatutEcheanceProperty_Changing;
        }

        #endregion Constructeurs

        #region Saisie

        #region Proprietes

        /// <summary>
        /// Obtient le module saisie
        /// </summary>
        public SaisieContratModule ModuleSaisie => Module as SaisieContratModule;

        /// <summary>
        /// Obtient le contrat.
        /// </summary>
        public ContratSaisieVisuelView Contrat => ParentView as ContratSaisieVisuelView;

        /// <summary>
        /// Obtient ou définit le numéro d’ordre pour le tri par défaut.
        /// </summary>
        /// <value>Notez que cette
        ///  propriété n’est pas en substitution de la <see cref="NumeroOrdre" />. En effet, contrairement à
        ///  cette propriété, il n’est pas nécessaire de sauvegarder cette propriété car seul
        /// le numéro d’ordre a de l’importance.</value>
        public int OrdrePourTriAuto
        {
            get
            {
                return GetValue(OrdrePourTriAutoProperty);
            }
            set
            {
                SetValue(OrdrePourTriAutoProperty, value);
            }
        }

        /// <summary>
        /// Declared as a ViewValueProperty rather than an EntityValueProperty, so it belongs to the
        /// view and has no field on EcheanceContratVisuel.
        /// </summary>
        public static readonly ViewValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, int> OrdrePourTriAutoProperty = new ViewValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, int>("OrdrePourTriAuto", Windows.Data.PropertyDescription.ViewPropertyOptions.None);

        /// <summary>
        /// Derived value, written in this class only by RafraichirMontantTotal. A value set
        /// directly is replaced on the next change to any of the four amounts.
        /// </summary>
        public decimal MontantTotal
        {
            get
            {
                return GetValue(MontantTotalProperty);
            }
            set
            {
                SetValue(MontantTotalProperty, value);
            }
        }

        /// <summary>
        /// Also a view-level property: the total is recomputed from the amounts and is not held by
        /// the entity.
        /// </summary>
        public static readonly ViewValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, decimal> MontantTotalProperty = new ViewValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, decimal>("MontantTotal");

        #endregion Proprietes

        #region Evenements

        private static void EcheanceContratVisuelViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView> e)
        {
            // Each new line receives its own Guid before anything is saved, so lines created in
            // the same session have distinct identities from the start.
            e.NewEntity.Id = Guid.NewGuid();
        }

        private static void EcheanceContratVisuelViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView> e)
        {
            // The event's result is handed by reference to the adapter, together with the
            // contract's DateRealisation and the updating entity. The TVA flag is true only when
            // CalculerTVA grants Update. e.EntityView.Contrat is read without a null check, so the
            // line must have a parent contract when it is validated.
            BusinessResult result = e.BusinessResult;

            SaisieContratAdaptateur.Verifier(
                e.EntityView.Contrat.DateRealisation,
                e.EntityView.CalculerTVA == RightType.Update,
                e.EntityView.UpdatingEntity,
                ref result);
        }

        #endregion Evenements

        /// <summary>
        /// Permet de rafraichir l'affichage des colonnes TVA de l'échéancier
        /// en utilisant les valeurs inscrites dans les propriétés
        /// </summary>
        public void RafraichirAffichageTVA()
        {
            // Recalculates only MontantTotal from the amounts already stored and leaves MontantTVA
            // unchanged. RafraichirTVAEcheancier recomputes the TVA amounts themselves for a whole
            // list.
            RafraichirMontantTotal();
        }

        #region Méthodes statiques

        /// <summary>
        /// Recomputes MontantTVA on every line of the list from its rent and ancillary amounts at
        /// the given rate, rounded to the folder's NombreDecimalesArrondiMontant. Unlike the
        /// Changed handlers, it does not check CalculerTVA, and it assigns a null result as is
        /// instead of replacing it with 0. A null list throws ArgumentNullException before any line
        /// is touched.
        /// </summary>
        public static void RafraichirTVAEcheancier(decimal? tauxTVA, ListView<EcheanceContratVisuelView> echeancier)
        {
            if (echeancier == null)
            {
                throw new ArgumentNullException(nameof(echeancier));
            }

            foreach (EcheanceContratVisuelView e in echeancier)
            {
                // Each line enters edit mode before its MontantTVA is assigned.
                e.BeginEdit();
                e.MontantTVA = EcheanceContratRules.CalculerMontantTVA(e.MontantLoyer, e.MontantPrestationAnnexe,
                    tauxTVA, e.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
            }
        }

        #endregion Méthodes statiques

        #endregion
        #region DateFactureModifiable

        /// <summary>
        /// Est ce que la propriété DateFacture est modifiable
        /// </summary>
        [DependOn(nameof(EstCloseExercice))]
        [DependOn(nameof(EstViseeModule))]
        [DependOn(nameof(EstViseeEntite))]
        [DependOn(nameof(StatutEcheance))]
        public bool DateFactureModifiable
        {
            get
            {
                BusinessResult br = null;
                // Combines the closed-year state, both visas and the status. The BusinessResult
                // that would explain a refusal is discarded and only the boolean is returned. The
                // DependOn attributes list the properties whose change re-evaluates this flag.
                Boolean bRes = EcheanceContratRules.EstPossibleModifierDateFacture(EstCloseExercice, EstViseeModule, EstViseeEntite, StatutEcheance, ref br);
                return bRes;
            }
        }

        private static void DateFactureProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView, DateTime?> e)
        {
            EcheanceContratVisuelView EcheanceContratVisuelView = e.EntityView;

            BusinessResult result = null;
            // Checks the proposed invoice date against the contract's DateRealisation and files
            // any violation under DateFacture, so the error appears on that field.
            EcheanceContratRules.VerifierDateFacture(e.ProposedValue, EcheanceContratVisuelView.Contrat.DateRealisation, ref result);
            e.BusinessResult.MergeViolations(result, EcheanceContratVisuelView, DateFactureProperty.Name);
        }

        private static void DateFactureProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView, DateTime?> e)
        {
            // En cas de changement de la DateFacture de l'echeance,
            // rafraichir le numero d'ordre du contrat.
            e.EntityView.Contrat.RafraichirNumeroOrdre();
        }

        #endregion DateFactureModifiable

        #region DateDebutPeriodeModifiable

        /// <summary>
        /// Est ce que la propriété DateDebutPeriode est modifiable
        /// </summary>
        [DependOn(nameof(EstCloseExercice))]
        [DependOn(nameof(EstViseeModule))]
        [DependOn(nameof(EstViseeEntite))]
        public bool DateDebutPeriodeModifiable
        {
            get
            {
                BusinessResult br = null;
                // Unlike DateFactureModifiable, the period-date rule receives no StatutEcheance. A
                // line with an EcritureManuelle or EcritureAutomatique status is therefore judged
                // on the closed year and visas only.
                Boolean bRes = EcheanceContratRules.EstPossibleModifierDatePeriodeEcheance(EstCloseExercice, EstViseeModule, EstViseeEntite, ref br);
                return bRes;
            }
        }

        private static void DateDebutPeriodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView, DateTime?> e)
        {
            EcheanceContratVisuelView EcheanceContratVisuelView = e.EntityView;

            // Effacer les anciennes violations généré par la plage de date.
            DateFinPeriodeProperty.ClearViolations(EcheanceContratVisuelView);

            // First the proposed start is checked alone against DateRealisation. The range check
            // against the stored DateFinPeriode follows only when that first check succeeds, and
            // it runs at Error level.
            BusinessResult result = null;
            EcheanceContratRules.VerifierDateDebutPeriode(e.ProposedValue, EcheanceContratVisuelView.Contrat.DateRealisation, ref result);
            e.BusinessResult.MergeViolations(result, EcheanceContratVisuelView, DateDebutPeriodeProperty.Name);

            // Vérifier les dates de fin de période si la date de début est correcte
            if (result.IsSuccess)
            {
                EcheanceContratRules.VerifierDateDebutEtFinPeriode(e.ProposedValue, EcheanceContratVisuelView.DateFinPeriode, BusinessViolationLevel.Error, ref result);
                // The range violations are filed under DateDebutPeriode, the field being edited.
                e.BusinessResult.MergeViolations(result, EcheanceContratVisuelView, DateDebutPeriodeProperty.Name);
            }
        }
        #endregion DateDebutPeriodeModifiable

        #region DateFinPeriodeModifiable

        /// <summary>
        /// Est ce que la propriété DateFinPeriode est modifiable
        /// </summary>
        [DependOn(nameof(EstCloseExercice))]
        [DependOn(nameof(EstViseeModule))]
        [DependOn(nameof(EstViseeEntite))]
        public bool DateFinPeriodeModifiable
        {
            get
            {
                BusinessResult br = null;
                Boolean bRes = EcheanceContratRules.EstPossibleModifierDatePeriodeEcheance(EstCloseExercice, EstViseeModule, EstViseeEntite, ref br);
                return bRes;
            }
        }
        private static void DateFinPeriodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView, DateTime?> e)
        {
            EcheanceContratVisuelView EcheanceContratVisuelView = e.EntityView;

            // Effacer les anciennes violations généré par la plage de date.
            DateDebutPeriodeProperty.ClearViolations(EcheanceContratVisuelView);

            // Mirrors the start-date handler. Both handlers file range violations under
            // DateDebutPeriode, so clearing that field's violations first removes a stale range
            // error left by an earlier edit of the start date.
            BusinessResult result = null;
            EcheanceContratRules.VerifierDateFinPeriode(e.ProposedValue, EcheanceContratVisuelView.Contrat.DateRealisation, ref result);
            e.BusinessResult.MergeViolations(result, EcheanceContratVisuelView, DateFinPeriodeProperty.Name);

            // Vérifier les dates de début de période si la date de fin est correcte
            if (result.IsSuccess)
            {
                // Pairs the stored start date with the proposed end date. The resulting violations
                // are filed under DateDebutPeriode, not under DateFinPeriode, which keeps range
                // errors on the one field that both handlers clear.
                EcheanceContratRules.VerifierDateDebutEtFinPeriode(EcheanceContratVisuelView.DateDebutPeriode, e.ProposedValue, BusinessViolationLevel.Error, ref result);
                e.BusinessResult.MergeViolations(result, EcheanceContratVisuelView, DateDebutPeriodeProperty.Name);
            }
        }
        #endregion DateFinPeriodeModifiable

        #region MontantLoyerModifiable

        /// <summary>
        /// Est ce que la propriété MontantLoyer est modifiable
        /// </summary>
        [DependOn(nameof(EstCloseExercice))]
        [DependOn(nameof(EstViseeModule))]
        [DependOn(nameof(EstViseeEntite))]
        [DependOn(nameof(StatutEcheance))]
        public bool MontantLoyerModifiable
        {
            get
            {
                BusinessResult br = null;
                // All four amount flags call the same rule with the same four inputs, so they
                // always agree with each other.
                Boolean bRes = EcheanceContratRules.EstPossibleModifierMontantEcheance(EstCloseExercice, EstViseeModule, EstViseeEntite, StatutEcheance, ref br);
                return bRes;
            }
        }
        private static void MontantLoyerProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView, decimal> e)
        {
            EcheanceContratVisuelView EcheanceContratVisuelView = e.EntityView;
            // TVA is recomputed only when CalculerTVA grants Update; otherwise MontantTVA keeps
            // the value that was entered. The base for the calculation is rent plus ancillary
            // services. Insurance is not passed, so an insurance change never alters the TVA.
            if (EcheanceContratVisuelView.CalculerTVA == RightType.Update)
            {
                decimal? montantTVA = EcheanceContratRules.CalculerMontantTVA(EcheanceContratVisuelView.MontantLoyer, EcheanceContratVisuelView.MontantPrestationAnnexe, EcheanceContratVisuelView.Contrat.TauxTVA, e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                // A null computed TVA is stored as 0. The total is refreshed after this
                // assignment, so it includes the new TVA.
                EcheanceContratVisuelView.MontantTVA = (montantTVA.HasValue) ? montantTVA : 0m;
            }
            e.EntityView.RafraichirMontantTotal();
        }
        private static void MontantLoyerProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView, decimal> e)
        {
            EcheanceContratVisuelView EcheanceContratVisuelView = e.EntityView;

            BusinessResult result = null;
            // Only the proposed amount is checked, with no link to the other amounts. Violations
            // are filed under MontantLoyer.
            EcheanceContratRules.VerifierMontantLoyer(e.ProposedValue, ref result);
            e.BusinessResult.MergeViolations(result, EcheanceContratVisuelView, MontantLoyerProperty.Name);

        }

        #endregion MontantLoyerModifiable

        #region MontantPrestationAnnexeModifiable

        /// <summary>
        /// Est ce que la propriété MontantPrestationAnnexe est modifiable
        /// </summary>
        [DependOn(nameof(EstCloseExercice))]
        [DependOn(nameof(EstViseeModule))]
        [DependOn(nameof(EstViseeEntite))]
        [DependOn(nameof(StatutEcheance))]
        public bool MontantPrestationAnnexeModifiable
        {
            get
            {
                BusinessResult br = null;
                Boolean bRes = EcheanceContratRules.EstPossibleModifierMontantEcheance(EstCloseExercice, EstViseeModule, EstViseeEntite, StatutEcheance, ref br);
                return bRes;
            }
        }
        private static void MontantPrestationAnnexeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView, decimal> e)
        {
            EcheanceContratVisuelView EcheanceContratVisuelView = e.EntityView;

            BusinessResult result = null;
            // Same shape as the rent validator. The positive-amount rule from
            // InitialiserRulesSaisie also applies to this field.
            EcheanceContratRules.VerifierMontantPrestationAnnexe(e.ProposedValue, ref result);
            e.BusinessResult.MergeViolations(result, EcheanceContratVisuelView, MontantPrestationAnnexeProperty.Name);

        }
        private static void MontantPrestationAnnexeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView, decimal> e)
        {
            EcheanceContratVisuelView EcheanceContratVisuelView = e.EntityView;
            // Same recomputation as for the rent: a change to either base amount refreshes
            // MontantTVA and then the total.
            if (EcheanceContratVisuelView.CalculerTVA == RightType.Update)
            {
                decimal? montantTVA = EcheanceContratRules.CalculerMontantTVA(EcheanceContratVisuelView.MontantLoyer, EcheanceContratVisuelView.MontantPrestationAnnexe, EcheanceContratVisuelView.Contrat.TauxTVA, e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                EcheanceContratVisuelView.MontantTVA = (montantTVA.HasValue) ? montantTVA : 0m;
            }
            e.EntityView.RafraichirMontantTotal();
        }

        /// <summary>
        /// Est ce que la propriété MontantAssurance est modifiable
        /// </summary>
        [DependOn(nameof(EstCloseExercice))]
        [DependOn(nameof(EstViseeModule))]
        [DependOn(nameof(EstViseeEntite))]
        [DependOn(nameof(StatutEcheance))]
        public bool MontantAssuranceModifiable
        {
            get
            {
                BusinessResult br = null;
                Boolean bRes = EcheanceContratRules.EstPossibleModifierMontantEcheance(EstCloseExercice, EstViseeModule, EstViseeEntite, StatutEcheance, ref br);

                return bRes;
            }
        }

        private void RafraichirMontantTotal()
        {
            // A new result object is created because the rules method takes it as a plain
            // argument, not by ref, so any violations must land in an existing instance.
            BusinessResult result = new BusinessResult();
            // The flag passed tells the rules whether the TVA is computed, so the rules decide how
            // MontantTVA counts toward the total along with rent, ancillary services and
            // insurance.
            decimal montantTotal = EcheanceContratRules.CalculerMontantTotalEcheance(MontantLoyer, MontantPrestationAnnexe, CalculerTVA == RightType.Update, MontantTVA, MontantAssurance, result);

            // MontantTotal is assigned only after this violation check, so the stored total is
            // left unchanged when violations are present.
            if (result.HasViolations())
            {
                ThrowBusinessResult(result);
            }

            MontantTotal = montantTotal;
        }

        private static void MontantAssuranceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView, decimal> e)
        {
            // Insurance feeds only the total; unlike the rent and ancillary handlers, there is no
            // TVA recomputation here.
            e.EntityView.RafraichirMontantTotal();
        }
        private static void MontantAssuranceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView, decimal> e)
        {
            EcheanceContratVisuelView EcheanceContratVisuelView = e.EntityView;

            BusinessResult result = null;
            EcheanceContratRules.VerifierMontantAssurance(e.ProposedValue, ref result);
            e.BusinessResult.MergeViolations(result, EcheanceContratVisuelView, MontantAssuranceProperty.Name);
        }

        #endregion MontantAssuranceModifiable

        #region MontantTVAModifiable

        /// <summary>
        /// Est ce que la propriété MontantTVA est modifiable
        /// </summary>
        [DependOn(nameof(EstCloseExercice))]
        [DependOn(nameof(EstViseeModule))]
        [DependOn(nameof(EstViseeEntite))]
        [DependOn(nameof(StatutEcheance))]
        public bool MontantTVAModifiable
        {
            get
            {
                BusinessResult br = null;
                Boolean bRes = EcheanceContratRules.EstPossibleModifierMontantEcheance(EstCloseExercice, EstViseeModule, EstViseeEntite, StatutEcheance, ref br);

                return bRes;
            }
        }

        private static void MontantTVAProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView, decimal?> e)
        {
            e.EntityView.RafraichirMontantTotal();
        }
        private static void MontantTVAProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView, decimal?> e)
        {
            EcheanceContratVisuelView EcheanceContratVisuelView = e.EntityView;
            // A cleared TVA cell is turned into 0. The nested assignment stores 0 and the null
            // proposal is cancelled, so the field ends at 0 rather than null.
            if (!e.ProposedValue.HasValue)
            {
                EcheanceContratVisuelView.MontantTVA = 0;
                e.CancelValue = true;
                return;
            }

            if (e.ProposedValue.HasValue)
            {
                BusinessResult result = null;
                // The check receives whether the TVA is computed, so the rules can judge an
                // entered TVA differently from a computed one.
                EcheanceContratRules.VerifierMontantTVA(
                    e.ProposedValue, EcheanceContratVisuelView.CalculerTVA == RightType.Update, ref result);
                e.BusinessResult.MergeViolations(result, EcheanceContratVisuelView, MontantTVAProperty.Name);
            }
        }

        #endregion MontantTVAModifiable

        #region StatutEcheanceModifiable

        private static void StatutEcheanceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcheanceContratVisuel, EcheanceContratVisuelView, EnumStatutEcheanceContrat> e)
        {
            // Statut de l'écheance sélectionné
            EcheanceContratVisuelView EcheanceContratVisuelView = e.EntityView;

            BusinessResult result = null;
            // The proposed status is checked against the current one, so the allowed transitions
            // are decided by the rules, not by this view.
            EcheanceContratRules.TesterPossibleChangerStatutEcheance(e.ProposedValue, e.CurrentValue, ref result);
            e.BusinessResult.MergeViolations(result, EcheanceContratVisuelView, StatutEcheanceProperty.Name);
        }

        [DependOn(nameof(StatutEcheance))]
        public string IconeStatutEcheance
        {
            get
            {
                // Returns the name of an icon resource for the status. Aucun, and any value not
                // listed, gives null, meaning no icon.
                switch (StatutEcheance)
                {
                    case EnumStatutEcheanceContrat.EcritureManuelle:
                        return "IconeEcritureManuelle";

                    case EnumStatutEcheanceContrat.EcritureAutomatique:
                        return "IconeEcritureAutomatique";

                    case EnumStatutEcheanceContrat.Aucun:
                    default:
                        return null;
                }
            }
        }
        #endregion StatutEcheanceModifiable

        /// <summary>
        /// Verifie si la TVA doit être calculée
        /// </summary>
        public RightType CalculerTVA
        {
            get
            {
                // A line that is not yet attached to a contract gets ReadOnly. Every TVA decision
                // in this class compares against Update, so ReadOnly means the TVA is not
                // computed.
                if (Contrat != null)
                {
                    // Combines the folder's GereTVA setting, whether the contract's TVA is
                    // recoverable (the negation of TVANonRecuperable) and the contract's asset
                    // type.
                    return ContratRules.CalculerTVA(Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).GereTVA,
                    !Contrat.TVANonRecuperable, Contrat.TypeBien);
                }
                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Verifie si l'échéance est vide
        /// </summary>
        public bool EcheanceVide => !DateFacture.HasValue && !DateDebutPeriode.HasValue && !DateFinPeriode.HasValue;

        #region Prorpieté calculées pour savoir si l'entité est comptabilisé etc.
        /// <summary>
        /// Obtient une valeur qui indique si l’échéance est supprimable.
        /// </summary>
        [DependOn(nameof(EstComptabilisee))]
        [DependOn(nameof(EstCloseExercice))]
        [DependOn(nameof(EstViseeModule))]
        [DependOn(nameof(EstViseeEntite))]
        public bool EstPossibleSupprimer
        {
            get
            {
                BusinessResult result = null;
                // Deletion is judged on posting status, closed year and both visas. The reason
                // placed in result is not returned, only the boolean.
                return EcheanceContratRules.EstPossibleSupprimerEcheance(EstComptabilisee, EstCloseExercice, EstViseeModule, EstViseeEntite, ref result);
            }
        }

        ///<summary>
        ///Obtient une valeur qui indique si l'exercice de l'échéance est close.
        /// </summary>
        [DependOn(nameof(DateFacture))]
        public bool EstCloseExercice
        {
            get
            {
                BusinessResult result = null;
                // The rules decide whether the year is open from DateFacture, the contract's
                // open-creation-year flag, the module's last closed year end, the contract's
                // Provenance and the module's ExerciceMoulinetteClos, and the answer is inverted
                // here. Contrat, ModuleSaisie and Contrat.Provenance are read without a null
                // check, so all three must be set before this flag is read.
                bool estOuvert = EcheanceContratRules.EstExerciceEcheanceOuvert(DateFacture, Contrat.ExerciceCreationOuvert, ModuleSaisie.DateFinDernierExerciceClos, Contrat.Provenance.Value, ModuleSaisie.ExerciceMoulinetteClos,
                    ref result);
                return !estOuvert;
            }
        }

        ///<summary>
        ///Obtient une valeur qui indique si l’échéance est comptabilisée.
        /// </summary>
        [DependOn(nameof(StatutEcheance))]
        public bool EstComptabilisee => StatutEcheance == EnumStatutEcheanceContrat.EcritureManuelle || StatutEcheance == EnumStatutEcheanceContrat.EcritureAutomatique;

        ///<summary>
        ///Obtient une valeur qui indique si l’entité est visée.
        /// </summary>
        [DependOn(nameof(DateFacture))]
        public bool EstViseeEntite
        {
            get
            {
                BusinessResult result = null;
                // Compares the invoice date with the contract's DateFinExerciceVisa, which
                // requires the line to have a parent contract.
                return EcheanceContratRules.EstViseeEntite(DateFacture, Contrat.DateFinExerciceVisa, ref result);
            }
        }

        ///<summary>
        ///Obtient une valeur qui indique si le module est visé.
        /// </summary>
        [DependOn(nameof(DateFacture))]
        public bool EstViseeModule
        {
            get
            {
                BusinessResult result = null;
                // Compares the invoice date with the module's DateFinExerciceVisaModule, which
                // requires the module to be a SaisieContratModule.
                return EcheanceContratRules.EstViseeModule(DateFacture, ModuleSaisie.DateFinExerciceVisaModule, ref result);
            }
        }
        #endregion

        /// <summary>
        /// Méthode permettant de comparer les dates des échéances
        /// </summary>
        /// <param name="other">Autre écheances</param>
        public int CompareTo(EcheanceContratVisuelView other)
        {
            // A null other sorts before this line, following the usual IComparable convention.
            if (other == null)
            {
                return 1;
            }

            // The ordering is delegated to the rules, which receive the invoice date and both
            // period dates of each line.
            return EcheanceContratRules.ComparerEcheances(
                DateFacture,
                DateDebutPeriode,
                DateFinPeriode,
                other.DateFacture,
                other.DateDebutPeriode,
                other.DateFinPeriode);
        }

        /// <summary>
        /// Permet de verifier l'échéance
        /// </summary>
        /// <param name="br">BusinessResult de la verificaion</param>
        public void Verifier(DateTime? dateRealisation, bool TVACalculee, out BusinessResult br)
        {
            // The out parameter starts at null. Each check writes into the shared local result,
            // and that result is merged into br under the matching field before the next check
            // runs.
            br = null;
            BusinessResult result = null;

            EcheanceContratRules.VerifierDateFacture(DateFacture, dateRealisation, ref result);
            ViewHelper.MergeViolations(ref br, ref result, this, DateFactureProperty, true);

            EcheanceContratRules.VerifierDateDebutPeriode(DateDebutPeriode, dateRealisation, ref result);
            ViewHelper.MergeViolations(ref br, ref result, this, DateDebutPeriodeProperty, true);

            EcheanceContratRules.VerifierDateFinPeriode(DateFinPeriode, dateRealisation, ref result);
            ViewHelper.MergeViolations(ref br, ref result, this, DateFinPeriodeProperty, true);

            // Here the range check is only a Warning, whereas the interactive date handlers run it
            // at Error level. It is filed under DateFinPeriode, while those handlers file it under
            // DateDebutPeriode.
            EcheanceContratRules.VerifierDateDebutEtFinPeriode(DateDebutPeriode, DateFinPeriode, BusinessViolationLevel.Warning, ref result);
            ViewHelper.MergeViolations(ref br, ref result, this, DateFinPeriodeProperty, true);

            EcheanceContratRules.VerifierMontantLoyer(MontantLoyer, ref result);
            ViewHelper.MergeViolations(ref br, ref result, this, MontantLoyerProperty, true);

            EcheanceContratRules.VerifierMontantPrestationAnnexe(MontantPrestationAnnexe, ref result);
            ViewHelper.MergeViolations(ref br, ref result, this, MontantPrestationAnnexeProperty, true);

            // Uses the TVACalculee argument rather than this line's CalculerTVA, so the caller
            // decides how the TVA is judged.
            EcheanceContratRules.VerifierMontantTVA(MontantTVA, TVACalculee, ref result);
            ViewHelper.MergeViolations(ref br, ref result, this, MontantTVAProperty, true);

            EcheanceContratRules.VerifierMontantAssurance(MontantAssurance, ref result);
            ViewHelper.MergeViolations(ref br, ref result, this, MontantAssuranceProperty, true);
        }

        #region EntityProperties

        /// <summary>
        /// Filled with a new Guid by the SetDefaultValues handler when the entity is created.
        /// </summary>
        public Guid? Id
        {
            get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la date de facturation.
        /// </summary>
        public DateTime? DateFacture
        {
            get
            {
                return GetValue(DateFactureProperty);
            }
            set
            {
                SetValue(DateFactureProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la date de début de période de l'échéance
        /// </summary>
        public DateTime? DateDebutPeriode
        {
            get
            {
                return GetValue(DateDebutPeriodeProperty);
            }
            set
            {
                SetValue(DateDebutPeriodeProperty, value);
            }
        }

        /// <summary>
        ///  Obtient ou définit la date de fin de période de l'échéance
        /// </summary>
        public DateTime? DateFinPeriode
        {
            get
            {
                return GetValue(DateFinPeriodeProperty);
            }
            set
            {
                SetValue(DateFinPeriodeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le montant du loyer
        /// </summary>
        public decimal MontantLoyer
        {
            get
            {
                return GetValue(MontantLoyerProperty);
            }
            set
            {
                SetValue(MontantLoyerProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le montant des prestations annexes
        /// </summary>
        public decimal MontantPrestationAnnexe
        {
            get
            {
                return GetValue(MontantPrestationAnnexeProperty);
            }
            set
            {
                SetValue(MontantPrestationAnnexeProperty, value);
            }
        }

        public decimal MontantAssurance
        {
            get
            {
                return GetValue(MontantAssuranceProperty);
            }
            set
            {
                SetValue(MontantAssuranceProperty, value);
            }
        }

        /// <summary>
        /// Nullable, unlike the other three amounts. An edit that clears it is turned into 0 by its
        /// Changing handler.
        /// </summary>
        public decimal? MontantTVA
        {
            get
            {
                return GetValue(MontantTVAProperty);
            }
            set
            {
                SetValue(MontantTVAProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le statut de l'échéance
        /// </summary>
        public EnumStatutEcheanceContrat StatutEcheance
        {
            get
            {
                return GetValue(StatutEcheanceProperty);
            }
            set
            {
                SetValue(StatutEcheanceProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le numéro d’ordre de l’échéance
        /// </summary>
        public int NumeroOrdre
        {
            // The stored order of the line. A DateFacture change asks the contract to refresh
            // order numbers through RafraichirNumeroOrdre.
            get
            {
                return GetValue(NumeroOrdreProperty);
            }
            set
            {
                SetValue(NumeroOrdreProperty, value);
            }
        }

        /// <summary>
        /// Instance-level descriptor whose Initialized, SetDefaultValues and Validating events are
        /// subscribed in the static constructor.
        /// </summary>
        public static readonly EntityInstanceProperty<EcheanceContratVisuel, EcheanceContratVisuelView> EcheanceContratVisuelViewInstance = new EntityInstanceProperty<EcheanceContratVisuel, EcheanceContratVisuelView>();

        /// <summary>
        /// Each descriptor's name string is what the Changing handlers pass through .Name to
        /// MergeViolations, so that violations are filed under that field.
        /// </summary>
        public static readonly EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, Guid?> IdProperty = new EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, Guid?>("Id");

        public static readonly EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, DateTime?> DateFactureProperty = new EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, DateTime?>("DateFacture");

        public static readonly EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, DateTime?> DateDebutPeriodeProperty = new EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, DateTime?>("DateDebutPeriode");

        public static readonly EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, DateTime?> DateFinPeriodeProperty = new EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, DateTime?>("DateFinPeriode");

        public static readonly EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, decimal> MontantLoyerProperty = new EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, decimal>("MontantLoyer");

        public static readonly EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, decimal> MontantPrestationAnnexeProperty = new EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, decimal>("MontantPrestationAnnexe");

        public static readonly EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, decimal> MontantAssuranceProperty = new EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, decimal>("MontantAssurance");

        public static readonly EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, decimal?> MontantTVAProperty = new EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, decimal?>("MontantTVA");

        public static readonly EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, EnumStatutEcheanceContrat> StatutEcheanceProperty = new EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, EnumStatutEcheanceContrat>("StatutEcheance");

        public static readonly EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, int> NumeroOrdreProperty = new EntityValueProperty<EcheanceContratVisuel, EcheanceContratVisuelView, int>("NumeroOrdre");

        #endregion EntityProperties
    }
}
