/*
 * Extends the generated balance-entry view with display values, running debit and credit totals,
 * and the validation that ties each balance line to an account. The constructor attaches handlers
 * to property descriptors: changes to line amounts and deletions of lines adjust TotalDebit and
 * TotalCredit by difference, and the Initialized handler (for any trigger except Load) sets the
 * line sort order and recomputes the totals. A piece date change resolves the exercise and its
 * period, and an exercise id change clears the cached Exercice. On validation, the shared rules
 * run first, then each line in turn until one fails: account number required, account loaded or
 * created, account cache invalidated, amounts rounded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies.SaisieBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies.SaisieBalance
{
    public partial class SaisieBalanceUIView
    {
        /// <summary>
        /// Computed from EstLectureSeule by the DroitSaisie getter, so it has no stored value of
        /// its own.
        /// </summary>
        public static readonly ViewValueProperty<SaisieBalanceUIView, RightType> DroitSaisieProperty = new ViewValueProperty<SaisieBalanceUIView, RightType>("DroitSaisie");
        public static readonly ViewValueProperty<SaisieBalanceUIView, Visibility> EstQuantitesVisiblesProperty = new ViewValueProperty<SaisieBalanceUIView, Visibility>("EstQuantitesVisibles");
        public static readonly ViewValueProperty<SaisieBalanceUIView, string> SoldeProperty = new ViewValueProperty<SaisieBalanceUIView, string>("Solde");
        /// <summary>
        /// Both totals are stored view values that the handlers below keep up to date; the static
        /// constructor also passes them to the amount configuration helper.
        /// </summary>
        public static readonly ViewValueProperty<SaisieBalanceUIView, decimal> TotalCreditProperty = new ViewValueProperty<SaisieBalanceUIView, decimal>("TotalCredit", ViewPropertyOptions.None);
        public static readonly ViewValueProperty<SaisieBalanceUIView, decimal> TotalDebitProperty = new ViewValueProperty<SaisieBalanceUIView, decimal>("TotalDebit", ViewPropertyOptions.None);
        public static readonly ViewValueProperty<SaisieBalanceUIView, string> CommentaireResumeProperty = new ViewValueProperty<SaisieBalanceUIView, string>("CommentaireResume");
        #region Initialisation
        /// <summary>
        /// Runs once per type, before any instance exists, so both total descriptors are configured
        /// before a view first reads or writes them.
        /// </summary>
        static SaisieBalanceUIView()
        {
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant(TotalCreditProperty);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant(TotalDebitProperty);
        }

        /// <summary>
        /// Constructeur de la vue
        /// </summary>
        public SaisieBalanceUIView() 
        {
            // The handlers hooked here are instance methods on descriptors declared as static
            // fields; inside them, this supplies the providers, identifiers and totals, and
            // e.EntityView is the entity being edited.
            LigneBalanceUIView.NumeroCompteProperty.Changed += NumeroCompteProperty_Changed;
         
            SaisieBalanceUIViewInstance.Validating += SaisieBalanceUIViewInstance_Validating;
            SaisieBalanceUIViewInstance.Initialized += SaisieBalanceUIViewInstance_Initialized;
            SaisieBalanceClassiqueUIView.DatePieceProperty.Changing += DatePieceProperty_Changing;
            SaisieBalanceClassiqueUIView.DatePieceProperty.Changed += DatePieceProperty_Changed;
            LigneBalanceUIView.CumulCreditProperty.Changed += CumulCreditProperty_Changed;
            LigneBalanceUIView.CumulDebitProperty.Changed += CumulDebitProperty_Changed;
            LigneBalanceUIView.LibelleCompteProperty.Changing += LibelleCompteProperty_Changing;
            LigneProperty.DeleteItems += LigneProperty_DeleteItems;
            ExerciceIdProperty.Changed += ExerciceIdProperty_Changed;
        }
        #endregion


        #region Provideurs
        /// <summary>
        /// Le provider CompteProvider
        /// </summary>
        public CompteDataProvider CompteProvider
        {
            // Resolved through Module.InstanceFor on every access rather than kept in a field, as
            // are the three providers below.
            get { return Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
        }

        /// <summary>
        /// Le provider PeriodeProvider
        /// </summary>
        public PeriodeDataProvider PeriodeProvider
        {
            get { return Module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description); }
        }

        /// <summary>
        /// Le provider ExerciceProvider
        /// </summary>
        public ExerciceDataProvider ExerciceProvider
        {
            get { return Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }

        /// <summary>
        /// Le provider JournalProvider
        /// </summary>
        public JournalDataProvider JournalProvider
        {
            get { return Module.InstanceFor<JournalDataProvider>(JournalDataProvider.Description); }
        }

        /// <summary>
        /// Supplies the decimal count used to round amounts and the account number and tiers
        /// radical sizes used to check and create accounts.
        /// </summary>
        ContextDossierCourant DossierContexte
        {
            get
            {
                return Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            }
        }
        #endregion

        #region PROPRIETES D EXTENSION

        /// <summary>
        /// Cache for the Exercice property; ExerciceIdProperty_Changed resets it to null so that
        /// the next read loads the exercise for the new id.
        /// </summary>
        private Exercice _exercice;

        /// <summary>
        /// Récupérer l'exercice en cours (mise en cache dans la vue)
        /// </summary>
        public Exercice Exercice
        {
            get
            {
                // Loads lazily, and only when ExerciceId is set. If loading fails,
                // ChargerExerciceBalance returns null and the field stays null, so the next read
                // tries the load again.
                if (_exercice == null && !GuidHelper.IsNullOrEmpty(ExerciceId))
                {
                    // Charger l'exercice en cours
                    _exercice = ChargerExerciceBalance();
                }
                return _exercice;
            }
        }

        [DependOn("EstLectureSeule")]
        public RightType DroitSaisie
        {
            get
            {
                // A null EstLectureSeule counts as editable: only an explicit true gives ReadOnly.
                if (EstLectureSeule.HasValue && EstLectureSeule.Value)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        [DependOn("SaisieQuantites")]
        public Visibility EstQuantitesVisibles
        {
            get
            {
                // Reads SaisieQuantites.Value directly, so SaisieQuantites must have a value
                // whenever this getter is evaluated.
                return BoolToVisibility(this.SaisieQuantites.Value);
            }
        }

        [DependOn("TotalCredit")]
        [DependOn("TotalDebit")]
        public string Solde
        {
            get
            {
                // The number format is built from the integer-part amount format with the
                // dossier's rounding decimal count added, wrapped as a composite format
                // placeholder {0:...}.
                string formatNegatif = "{0:" + FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, (int)ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant) + "}";
                // The displayed text is the localized label, then " : ", then the formatted
                // amount, and finally a D or C suffix added below.
                string formatPositif = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Consultations.Balances.SaisieBalanceControl.Solde", Thread.CurrentThread.CurrentUICulture) + " : " + formatNegatif;
                decimal solde;
                if (Ligne != null)
                {
                    // The sign picks the suffix and the amount is shown as an absolute value. For
                    // example, TotalDebit 300 and TotalCredit 100 give 200 followed by D, while
                    // TotalDebit 1500 and TotalCredit 2000 give -500, which is negated and shown
                    // as 500 followed by C. A zero balance shows D.
                    solde = TotalDebit - TotalCredit;
                    if (solde >= 0)
                    {
                        formatPositif += " D ";
                    }
                    else if (solde < 0)
                    {
                        formatPositif += " C ";
                        solde = solde * -1;
                    }

                    return string.Format(Thread.CurrentThread.CurrentUICulture, formatPositif, solde);
                }
                else
                {
                    // With no line collection, a zero balance is shown with the debit suffix.
                    return string.Format(Thread.CurrentThread.CurrentUICulture, formatPositif + " D ", 0);
                }
            }
        }

        /// <summary>
        /// Total des lignes de la balance
        /// </summary>
        public decimal TotalCredit
        {
            // Maintained by the Cumul*Property_Changed and DeleteItems handlers; the DataTotal
            // sums registered in InitialiserDataTotal use the same names, "TotalCredit" and
            // "TotalDebit".
            get { return GetValue(TotalCreditProperty); }
            set { SetValue(TotalCreditProperty, value); }
        }

        /// <summary>
        /// Total des lignes de la balance
        /// </summary>
        public decimal TotalDebit
        {
            get { return GetValue(TotalDebitProperty); }
            set { SetValue(TotalDebitProperty, value); }
        }


        /// <summary>
        /// Shortens comments longer than 30 characters to their first 30 followed by "...", so a
        /// 45-character comment becomes 33 characters. A comment of exactly 30 characters, an empty
        /// string or null is returned unchanged.
        /// </summary>
        public string CommentaireResume
        {
            get
            {
                return (!string.IsNullOrEmpty(Commentaire) && Commentaire.Length > 30) ? string.Concat(Commentaire.Substring(0, 30), "...") : Commentaire;
            }
        }

        #endregion

        #region SaisieBalanceUIViewInstance_Initialized

        /// <summary>
        /// Charger l'exercice de la balance
        /// </summary>
        private Exercice ChargerExerciceBalance()
        {
            // Returns null on every failure path. An empty ExerciceId reports an error without
            // calling the provider, and a successful load with no value is turned into an
            // ExerciceNonTrouve error. Errors are reported through CheckBusinessResult, not
            // thrown.
            Exercice exercice = null;
            BusinessResult<Exercice> result = new BusinessResult<Exercice>();
            if (GuidHelper.IsNullOrEmpty(ExerciceId))
            {
                result.AddError(BusinessErrorKindsCompta.Common.CodeExerciceIntrouvable, ExerciceCodes.IdentifiantExerciceIntrouvable);
                this.CheckBusinessResult(result);
                return exercice;
            }

            result = ExerciceProvider.ChargerExercice(this.DossierId, this.ExerciceId);
            if (result.IsSuccess)
            {
                if (result.Value == null)
                {
                    result.AddError(BusinessErrorKindsCompta.Common.CodeExerciceIntrouvable, ExerciceCodes.ExerciceNonTrouve);
                }
                else
                {
                    exercice = result.Value;
                }
            }
            this.CheckBusinessResult(result);
            return exercice;
        }

        /// <summary>
        /// Clears the cached exercise so that Exercice reloads it for the new identifier.
        /// </summary>
        private void ExerciceIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<SaisieBalanceUI, SaisieBalanceUIView, Guid> e)
        {
            this._exercice = null;
        }

        /// <summary>
        /// Rejects an empty or whitespace account label before it is stored, and passes the line's
        /// account number as the message argument.
        /// </summary>
        void LibelleCompteProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<LigneBalanceUI, LigneBalanceUIView, string> e)
        {
            if (String.IsNullOrWhiteSpace(e.ProposedValue))
            {
                e.BusinessResult.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "Common.Balances.Erreurs.LibelleCompteObligatoire", e.EntityView.NumeroCompte);
            }
        }

        /// <summary>
        /// Méthode à appeler lorsque des lignes de la collection <see cref="Ligne"/> sont supprimées.
        /// </summary>
        private void LigneProperty_DeleteItems(object sender, DeleteItemsEventArgs<LigneBalanceUIView> e)
        {
            // Pour les lignes supprimées, soustraire leurs valeurs de la balance.
            foreach (var ligneBalanceUIView in e.DeleteItems)
            {
                // Removes each deleted line's amounts from the running totals, counting null
                // amounts as zero. For example, TotalDebit 1000 minus a deleted line with
                // CumulDebit 200 and a null CumulCredit gives 800, and TotalCredit is unchanged.
                TotalDebit -= ligneBalanceUIView.CumulDebit.GetValueOrDefault(0);
                TotalCredit -= ligneBalanceUIView.CumulCredit.GetValueOrDefault(0);
            }
        }


        /// <summary>
        /// Only a non-null date is handled; clearing the date leaves ExerciceId and PeriodeId as
        /// they were. If no exercise contains the date, nothing changes either.
        /// </summary>
        private void DatePieceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<SaisieBalanceClassiqueUI, SaisieBalanceClassiqueUIView, DateTime?> e)
        {
            if (e.CurrentValue.HasValue)
            {
                var exercice = ExerciceProvider.ChargerExerciceParDate(this.DossierId, e.CurrentValue.Value);
                if (this.CheckBusinessResult(exercice) && exercice.Value != null)
                {
                    // Must be set before the period lookup, which reads this.ExerciceId. Assigning
                    // it also raises ExerciceIdProperty_Changed, which clears the cached exercise.
                    this.ExerciceId = exercice.Value.Id;

                    // Only the period returned by ChargerPeriodeExerciceHorsSituation is applied;
                    // on failure or a null result, PeriodeId keeps its previous value.
                    var periode = PeriodeProvider.ChargerPeriodeExerciceHorsSituation(this.DossierId, this.ExerciceId);
                    if (this.CheckBusinessResult(periode) && (periode.Value != null))
                    {
                        this.PeriodeId = periode.Value.Id;
                    }
                }             
            }
        }

        /// <summary>
        /// Traitement à faire lorsque l'on remplace une ligne de la collection <see cref="Ligne"/> par une autre.
        /// </summary>
        /// <remarks>
        /// On se charge de mettre à jour les propriétés de <see cref="TotalDebit"/>
        /// </remarks>
        private void CumulDebitProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneBalanceUI, LigneBalanceUIView, decimal?> e)
        {
            // On se charge de mettre à jour le total en tenant en compte l'ancienne ligne.
            TotalDebit = TotalDebit - e.OldValue.GetValueOrDefault(0) + e.CurrentValue.GetValueOrDefault(0);
        }

        /// <summary>
        /// Traitement à faire lorsque l'on remplace une ligne de la collection <see cref="Ligne"/> par une autre.
        /// </summary>
        /// <remarks>
        /// On se charge de mettre à jour les propriétés de <see cref="TotalCredit"/>
        /// </remarks>
        private void CumulCreditProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneBalanceUI, LigneBalanceUIView, decimal?> e)
        {
            // On se charge de mettre à jour le total en tenant en compte l'ancienne ligne.
            TotalCredit = TotalCredit - e.OldValue.GetValueOrDefault(0) + e.CurrentValue.GetValueOrDefault(0);
        }

        /// <summary>
        /// Traitement à faire avant le calcul de la date de piece
        /// </summary>
        private void DatePieceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<SaisieBalanceClassiqueUI, SaisieBalanceClassiqueUIView, DateTime?> e)
        {
            // Only proposed non-null dates are checked, so clearing the date passes without
            // verification.
            if (e.ProposedValue.HasValue)
            {       
                // vérifie la pertinence date pièce par rapport à la période utilisée par la ligne de journal       
                BusinessResult<bool> result = SaisieBalanceUIRules.VerifierDatePiece(
                        e.ProposedValue.Value,
                        e.CurrentValue,
                        e.EntityView.JournalId,                        
                        this.UpdatingEntity.Ligne,
                        this.ExerciceProvider,
                        this.JournalProvider,
                        this.UpdatingEntity.DossierId);

                // The rule's violations are added to the event's own result, so they are reported
                // against the proposed date.
                e.BusinessResult.Merge(result);
            }
        }
        
        /// <summary>
        /// Handles initialization of the instance property; sorting and totals are set up only when
        /// the trigger is not Load.
        /// </summary>
        private void SaisieBalanceUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<SaisieBalanceUI, SaisieBalanceUIView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }

            // Six keys are added in order: account number first, then label, debit, credit and the
            // two quantities, each one breaking ties left by the keys before it.
            e.EntityView.Ligne.SortDescriptions.Add(new SortDescription(LigneBalanceUIView.NumeroCompteProperty.Name, ListSortDirection.Ascending));
            e.EntityView.Ligne.SortDescriptions.Add(new SortDescription(LigneBalanceUIView.LibelleCompteProperty.Name, ListSortDirection.Ascending));
            e.EntityView.Ligne.SortDescriptions.Add(new SortDescription(LigneBalanceUIView.CumulDebitProperty.Name, ListSortDirection.Ascending));
            e.EntityView.Ligne.SortDescriptions.Add(new SortDescription(LigneBalanceUIView.CumulCreditProperty.Name, ListSortDirection.Ascending));
            e.EntityView.Ligne.SortDescriptions.Add(new SortDescription(LigneBalanceUIView.Quantite1Property.Name, ListSortDirection.Ascending));
            e.EntityView.Ligne.SortDescriptions.Add(new SortDescription(LigneBalanceUIView.Quantite2Property.Name, ListSortDirection.Ascending));

            InitialiserDataTotal(e.EntityView);
        }

        /// <summary>
        /// Does nothing when the view or its line list is null.
        /// </summary>
        private static void InitialiserDataTotal(SaisieBalanceUIView saisiebalance)
        {
            if (saisiebalance != null && saisiebalance.Ligne != null)
            {
                // Initialisation des variables qui devront être sommées
                if (!saisiebalance.Ligne.DataTotal.IsInitialized)
                {
                    // Sums are registered only on the first call; later calls skip registration
                    // and call RemoveDataTotalSelectedItems instead.
                    saisiebalance.Ligne.DataTotal.AddSum("TotalCredit", LigneBalanceUIView.CumulCreditProperty.Name);
                    saisiebalance.Ligne.DataTotal.AddSum("TotalDebit", LigneBalanceUIView.CumulDebitProperty.Name);
                }
                else
                {
                    saisiebalance.Ligne.RemoveDataTotalSelectedItems();
                }

                // On (re)calcule les totaux
                saisiebalance.Ligne.InitTotals();
            }
        }
        #endregion

        #region SaisieBalanceUIViewInstance_Validating

        /// <summary>
        /// Loads the standard account list for the dossier and merges that load's result into br.
        /// It then checks the line's account number against the list using the dossier's account
        /// number size.
        /// </summary>
        private void VerifierCompteAcceptableParEtalon(LigneBalanceUIView ligne, BusinessResult br)
        {
            BusinessResult<IEnumerable<CompteEtalon>> resultListeCompteEtalon = this.CompteProvider.ChargerListeCompteEtalon(this.DossierId);
            br.Merge(resultListeCompteEtalon);
            if (resultListeCompteEtalon.IsSuccess && resultListeCompteEtalon.Value != null)
            {
                BusinessResult compteTrouve = CompteRules.RechercherCompteEtalon(ligne.NumeroCompte, resultListeCompteEtalon.Value, true, (int)DossierContexte.TailleNumeroCompte);

                foreach (Lanlavik.Data.Internal.BusinessViolation violation in compteTrouve.Violations)
                {
                    // Each violation from the search is added again with the line as its target,
                    // keeping its kind and message.
                    br.AddError(() => ligne, violation.ErrorKind, violation.Message);
                }
            }
        }

        /// <summary>
        /// Reports the missing account number against the line itself.
        /// </summary>
        private static void VerifierNumeroCompteLigneBalanceEstRenseigne(LigneBalanceUIView ligne, BusinessResult br)
        {
            if (string.IsNullOrWhiteSpace(ligne.NumeroCompte))
            {
                br.AddError(()=>ligne, BusinessErrorKindsCompta.Common.DonneeObligatoire, "Common.Balances.Erreurs.NumeroCompteObligatoire");
            }
        }

        /// <summary>
        /// Unlike the number check, this error is added without a target and uses the account
        /// number as its message argument.
        /// </summary>
        private static void VerifierLibelleCompteLigneBalanceEstRenseigne(LigneBalanceUIView ligne, Lanlavik.Data.BusinessResult br)
        {
            if (string.IsNullOrWhiteSpace(ligne.LibelleCompte))
            {
                br.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "Common.Balances.Erreurs.LibelleCompteObligatoire", ligne.NumeroCompte);
            }
        }

        /// <summary>
        /// Rounds each amount to the dossier's rounding decimal count; null amounts are left null.
        /// </summary>
        private void ArrondirMontantLigneBalance(LigneBalanceUIView ligne)
        {
            if (ligne.CumulCredit.HasValue)
            {
                ligne.CumulCredit = ligne.CumulCredit.ArrondirMontant((int)DossierContexte.NombreDecimalesArrondiMontant);
            }
            if (ligne.CumulDebit.HasValue)
            {
                ligne.CumulDebit = ligne.CumulDebit.ArrondirMontant((int)DossierContexte.NombreDecimalesArrondiMontant);
            }
        }

        /// <summary>
        /// Checks the label first and stops on failure, so the standard account check only runs for
        /// a labelled line.
        /// </summary>
        private void VerifierCompteAvantCreation(LigneBalanceUIView ligne, Lanlavik.Data.BusinessResult br)
        {
            VerifierLibelleCompteLigneBalanceEstRenseigne(ligne, br);
            if (!br.IsSuccess)
            {
                return;
            }
            VerifierCompteAcceptableParEtalon(ligne, br);
        }

        /// <summary>
        /// Asks the account service to create the account from the line's number and label, using
        /// the dossier's sizes. Reading this.Exercice for the closed-exercise flag may trigger the
        /// lazy exercise load.
        /// </summary>
        private void CreerNouveauCompteLigneBalance(LigneBalanceUIView ligne, Lanlavik.Data.BusinessResult br)
        {
            br.Merge(
                    ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteService>.Instance.CreerNouveauCompte(
                        this.DossierId,
                        this.ExerciceId,
                        ligne.NumeroCompte,
                        false,
                        this.DossierContexte.TailleNumeroCompte,
                        (int)this.DossierContexte.TailleRadicalTiers,
                        ligne.LibelleCompte,
                        ExerciceRules.EstExerciceClos(this.Exercice)));
        }
        /// <summary>
        /// Returns null when the load fails; the failure is merged into br.
        /// </summary>
        private Compte ChargerCompteLigneBalance(string numeroCompte, Lanlavik.Data.BusinessResult br)
        {
            Compte compte = null;
            BusinessResult<Compte> result = this.CompteProvider.ChargerCompteParNumero(this.DossierId, this.ExerciceId, numeroCompte);
            br.Merge(result);
            if (result.IsSuccess)
            {
                compte = result.Value;
            }
            return compte;
        }

        /// <summary>
        /// A failure made of exactly one "account does not exist" violation is not merged, so br
        /// stays successful and null is returned; the caller treats that as the signal to create
        /// the account. Any other failure is merged into br.
        /// </summary>
        private Compte ChargerCptOuCreerCptDepuisEtalon(LigneBalanceUIView ligne, Lanlavik.Data.BusinessResult br)
        {
            Compte compte = null;
            var compteResult = CompteProvider.ChargerCreerCompteParNumero(this.DossierId, this.ExerciceId, ligne.NumeroCompte, this.DossierContexte.TailleNumeroCompte);
            if (compteResult.IsSuccess)
            {
                compte = compteResult.Value;
            }
            else if (!ViolationIndiqueCompteAbsentDossierEtEtalon(compteResult.Violations))
            {
                br.Merge(compteResult);
            }
            return compte;
        }

        /// <summary>
        /// Verifies, creates, then reloads the account, and returns null as soon as one step leaves
        /// br failed.
        /// </summary>
        private Compte CreerCompteAbsentDossierEtEtalon(LigneBalanceUIView ligne, Lanlavik.Data.BusinessResult br)
        {
            Compte compte = null;
            VerifierCompteAvantCreation(ligne, br);
            if (!br.IsSuccess)
            {
                return compte;
            }
            CreerNouveauCompteLigneBalance(ligne, br);
            if (!br.IsSuccess)
            {
                return compte;
            }
       
            compte = this.ChargerCompteLigneBalance(ligne.NumeroCompte, br);
            return compte;
        }

        /// <summary>
        /// True only when the collection holds exactly one violation whose first resource id is
        /// CompteInexistant.
        /// </summary>
        private static bool ViolationIndiqueCompteAbsentDossierEtEtalon(RuleViolationCollection violations)
        {
            return violations.HasOnlyOneElement() && violations[0].IdResource[0] == ComptesErrorsCodes.CompteInexistant;
        }

        /// <summary>
        /// A successful lookup that returns null means the account is unknown, so the creation path
        /// runs; any other failure returns at once.
        /// </summary>
        private Compte CreerCompteLigneBalanceSiNecessaire(LigneBalanceUIView ligne, Lanlavik.Data.BusinessResult br)
        {
            Compte compte = null;
            compte = this.ChargerCptOuCreerCptDepuisEtalon(ligne, br);
            if (!br.IsSuccess)
            {
                return compte;
            }
            if (compte == null)
            {
                compte = this.CreerCompteAbsentDossierEtEtalon(ligne, br);
            }
            return compte;
        }

        /// <summary>
        /// Fills only empty values, so a label or account id the user already has on the line is
        /// kept.
        /// </summary>
        private static void MajInfoCompteLigneBalanceSuiteCreationCompte(LigneBalanceUIView ligne, Compte compte)
        {
            if (GuidHelper.IsNullOrEmpty(ligne.CompteId))
            {
                ligne.SetValueWithoutEdit(LigneBalanceUIView.CompteIdProperty, compte.Id);
            }
            if (EnumerableHelper.IsNullOrEmpty(ligne.LibelleCompte))
            {
                ligne.SetValueWithoutEdit(LigneBalanceUIView.LibelleCompteProperty, compte.CompteInfosExercice.Libelle);
            }
        }

        /// <summary>
        /// The account cache is invalidated before the line is updated; the line is updated even if
        /// invalidation added errors to br.
        /// </summary>
        private void MajSuiteCreationCompteLigneBalance(LigneBalanceUIView ligne, Compte compte, Lanlavik.Data.BusinessResult br)
        {
            br.Merge(InvaliderCacheCompte());
            MajInfoCompteLigneBalanceSuiteCreationCompte(ligne, compte);
        }

        /// <summary>
        /// Returns at once when the account number is empty, leaving the rest of the account
        /// handling undone.
        /// </summary>
        private void ValiderCompteLigneBalance(LigneBalanceUIView ligne, Lanlavik.Data.BusinessResult br)
        {
            VerifierNumeroCompteLigneBalanceEstRenseigne(ligne, br);
            if (!br.IsSuccess)
            {
                return;
            }
            Compte compte = this.CreerCompteLigneBalanceSiNecessaire(ligne, br);
            // The cache and line update runs only when br is still successful and the line has no
            // CompteId. NumeroCompteProperty_Changed clears CompteId whenever it cannot resolve
            // the number.
            if (br.IsSuccess && GuidHelper.IsNullOrEmpty(ligne.CompteId))
            {
                this.MajSuiteCreationCompteLigneBalance(ligne, compte, br);
            }
        }

        /// <summary>
        /// Amounts are rounded only after the line's account has been validated successfully.
        /// </summary>
        private void ValiderLigneBalanceSaisie(LigneBalanceUIView ligne, Lanlavik.Data.BusinessResult br)
        {
            ValiderCompteLigneBalance(ligne, br);

            if (br.IsSuccess)
            {
                ArrondirMontantLigneBalance(ligne);
            }
        }
        /// <summary>
        /// All lines share one result, and the loop stops at the first line that leaves it failed,
        /// so later lines are neither validated nor rounded.
        /// </summary>
        private void ValiderLignesBalance(ListView<LigneBalanceUIView> lignes, Lanlavik.Data.BusinessResult br)
        {
            foreach (var ligne in lignes)
            {
                this.ValiderLigneBalanceSaisie(ligne, br);
                if (!br.IsSuccess)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// The shared balance rules run on the updating entity first, and lines are validated only
        /// when those rules pass.
        /// </summary>
        private void SaisieBalanceUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<SaisieBalanceUI, SaisieBalanceUIView> e)
        {
            Wait.ShowWaitStatus();
            
            e.BusinessResult.Merge(SaisieBalanceUIRules.VerifierSaisieBalance(e.EntityView.UpdatingEntity));


            if (!e.BusinessResult.IsSuccess)
            {
                return;
            }
          

            ValiderLignesBalance(e.EntityView.Ligne, e.BusinessResult);
        }

        /// <summary>
        /// Invalidates the account cache for every open exercise of the dossier; if the exercise
        /// list fails to load, its error is returned and nothing is invalidated.
        /// </summary>
        private BusinessResult InvaliderCacheCompteExerciceOuvert()
        {
            BusinessResult res = new BusinessResult();
            BusinessResult<List<Exercice>> exerciceResult = this.ExerciceProvider.ChargerListeExerciceOuvert(this.DossierId);
            res.Merge(exerciceResult);
            if (res.IsSuccess && exerciceResult.Value != null)
            {
                foreach (var ex in exerciceResult.Value)
                {
                    this.CompteProvider.InvaliderCache(this.DossierId, ex.Id);
                }
            }
            return res;
        }
        /// <summary>
        /// For an active exercise, the caches of all open exercises are cleared; otherwise only the
        /// balance's own exercise is cleared, and the result stays successful.
        /// </summary>
        private BusinessResult InvaliderCacheCompte()
        {
            BusinessResult res = new BusinessResult();
            if (ExerciceRules.EstExerciceActif(this.Exercice))
            {
                res = InvaliderCacheCompteExerciceOuvert();
            }
            else
            {
                this.CompteProvider.InvaliderCache(this.DossierId, this.ExerciceId);
            }
            return res;
        }

        /// <summary>
        /// Looks up the account in the exercise of the entity's period, not in ExerciceId. When the
        /// account is found, its label overwrites the line's label and its id is copied onto the
        /// line. When the period or the account is not found, CompteId is set to empty, which later
        /// makes validation load or create the account.
        /// </summary>
        private void NumeroCompteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneBalanceUI, LigneBalanceUIView, string> e)
        {
            BusinessResult<Periode> periode = this.PeriodeProvider.ChargerPeriodeParId(UpdatingEntity.DossierId, UpdatingEntity.PeriodeId);
            if (this.CheckBusinessResult(periode) && periode.Value != null)
            {
                BusinessResult<Compte> compte = this.CompteProvider.ChargerCompteParNumero(UpdatingEntity.DossierId, periode.Value.ExerciceId, e.EntityView.NumeroCompte);
                if (this.CheckBusinessResult(compte) && compte.Value != null)
                {
                    e.EntityView.LibelleCompte = compte.Value.CompteInfosExercice.Libelle;
                    e.EntityView.CompteId = compte.Value.Id;
                }
                else
                {
                    e.EntityView.CompteId = System.Guid.Empty;
                }
            }
            else
            {
                e.EntityView.CompteId = System.Guid.Empty;
            }
        }

        #endregion
    }
}
