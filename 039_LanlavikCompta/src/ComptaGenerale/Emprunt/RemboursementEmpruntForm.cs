/*
 * Records the repayment of one instalment of a loan through a modal dialog. The user picks a loan
 * and one of its instalments through two lookups, whose filters are set by the two overloads of
 * RemboursementEmpruntForm_Initialize. When OK is clicked, the DialogButtonClick handler runs a
 * chain of checks: selection, repayment mode, dates, the adjustment gap, and locks from visas and
 * closed exercises. It then updates the instalment (date, order number, amounts, status),
 * recalculates the schedule when needed and saves the loan. ShowModal seeds the module from the
 * entry data and, on OK, builds four labelled movements for the caller. Preference functions
 * allocated in the constructor are released when the form closes, or at once if the constructor's
 * setup throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Echeancier;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Liste;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Lookups;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Logique d'interaction pour RemboursementEmpruntForm.xaml
    /// </summary>
	public partial class RemboursementEmpruntForm : UIForm
	{
		/// <summary>
		/// Labels of standard loan accounts, keyed by account number. The dictionary stays null
		/// until GetLibelleCompte reaches its last fallback, and is then reused for the life of the
		/// form.
		/// </summary>
		private Dictionary<string, string> DictionnaireComptesStandards;

		/// <summary>
        /// Initialise la classe <see cref="RemboursementEmpruntForm" />.
        /// </summary>
        static RemboursementEmpruntForm()
        {
            // The command is created once for the type, because the field is static readonly and
            // can only be assigned here. Both of its handlers are defined at the end of the class.
            ModifierEmpruntCommand = new RoutedCommand("ModifierEmpruntCommand", typeof(Action));
        }

        /// <summary>
        /// Gives the form a new module. The Module property and both lookup handlers read it
        /// through InternalModule, so the constructor calls this before it subscribes any handler.
        /// </summary>
        private void InitializeModule()
        {
            this.Module = new RemboursementEmpruntModule();
        }

		/// <summary>
        /// Obtient ou définit le module
        /// </summary>
        /// <value>Le module.</value>
        public RemboursementEmpruntModule Module
        {
            // The getter casts whatever the base class holds in InternalModule. It returns null
            // when nothing has been set, and throws InvalidCastException if another module type
            // was stored there.
            get { return (RemboursementEmpruntModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        /// <summary>
        /// initialise une nouvelle instance de la classe <see cref="RemboursementEmpruntForm" />.
        /// </summary>
        public RemboursementEmpruntForm()
        {
            // InitializeComponent must run first, because the named lookups xEcheanceEmpruntLookup
            // and xEmpruntLookup used as dictionary keys below are created by it.
            this.InitializeComponent();

			// Allocation happens before the try block. If it throws, there is nothing to release.
			// Once it succeeds, it is paired with exactly one release: either in the catch below
			// or in the Closed handler.
			ManagerPreferenceEmprunt.AllouerFonctions();

			try
			{
				this.InitializeModule();

				// Both subscriptions use the name RemboursementEmpruntForm_Initialize. Overload
				// resolution picks the method whose event-args type fits each event:
				// ListeEcheanceEmpruntParams for the instalment lookup and ListeEmpruntParams for
				// the loan lookup.
				EcheanceEmpruntLookupModule.LookupEvents[xEcheanceEmpruntLookup].Initialize += this.RemboursementEmpruntForm_Initialize;
				EmpruntLookupModule.LookupEvents[xEmpruntLookup].Initialize += this.RemboursementEmpruntForm_Initialize;
				this.DialogButtonClick += this.RemboursementEmpruntForm_DialogButtonClick;
				this.Closed += this.RemboursementEmpruntForm_Closed;
			}
			catch (Exception)
			{
				// Releases the preference functions if the setup after allocation fails, because
				// the Closed handler would never be attached. The bare throw then rethrows with
				// the original stack trace.
				ManagerPreferenceEmprunt.DesallouerFonctions();
				throw;
			}
        }

		/// <summary>
		/// Restricts the loan lookup to classic loans whose repayment is still in progress. A fresh
		/// single-item category list replaces any categories already in the parameters each time
		/// the lookup initialises.
		/// </summary>
		private void RemboursementEmpruntForm_Initialize(object sender, InitializeLookupModuleEventArgs<ListeEmpruntParams> e)
		{
			List<EnumCategorieEmprunt> categories = new List<EnumCategorieEmprunt>();
			categories.Add(EnumCategorieEmprunt.EmpruntClassique);
			e.Params.Categories = categories;
			e.Params.StadeRemboursement = EnumStadeRemboursementEmprunt.Encours;
		}

		/// <summary>
		/// The release that matches the allocation in the constructor, once the window has closed.
		/// </summary>
		private void RemboursementEmpruntForm_Closed(object sender, EventArgs e)
		{
			ManagerPreferenceEmprunt.DesallouerFonctions();
		}

		/// <summary>
		/// Only the OK action is handled; any other action leaves e unchanged. Each check that
		/// fails shows its violations, sets e.DialogResult to Cancel and returns, so later checks
		/// and the save are skipped. The instalment is changed only after every check has passed.
		/// </summary>
		private void RemboursementEmpruntForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
		{
            RemboursementEmpruntVisuel currentEntity = this.Module.CurrentEntity;
			if (e.Action == DialogHostFlags.OK)
			{
				// Si le check des saisies n'est pas ok, alors une erreur est levée et l'affichage annulé
				BusinessResult businessResult = new BusinessResult();
				// Read once here. Its exercise identifier is used further down, to decide whether
				// the n exercise is closed.
				ContextDossierCourant contexteDossierCourant = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);

				// A loan counts as missing when the reference is null or its Id is a null or empty
				// Guid.
				if (currentEntity.Emprunt == null || GuidHelper.IsNullOrEmpty(currentEntity.Emprunt.Id))
				{
					businessResult.Violations.Add(
						BusinessErrorKindsCompta.Emprunts.EmpruntNonSelectionne,
						BusinessViolationLevel.Error,
						EmpruntsErrorsCodes.EmpruntNonSelectionne);
					Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(businessResult);
					e.DialogResult = DialogResult.Cancel;
					return;
				}
				else
				{
                    // Same test for the instalment. It runs only after a loan is known to be
                    // selected.
                    if (currentEntity.EcheanceARembourser == null || GuidHelper.IsNullOrEmpty(currentEntity.EcheanceARembourser.Id))
                    {
                        businessResult.Violations.Add(
                            BusinessErrorKindsCompta.Emprunts.EcheanceNonSelectionnee,
                            BusinessViolationLevel.Error,
                            EmpruntsErrorsCodes.EcheanceNonSelectionnee);
                        Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(businessResult);
                        e.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    else
                    {
                        // Loans repaid in Global mode are refused here. Only
                        // instalment-by-instalment repayments go further.
                        if (this.Module.CurrentEntity.Emprunt.CriteresRemboursement.ModeRemboursement == EnumModeRemboursementEmprunt.Global)
                        {
                            businessResult.Violations.Add(
                                BusinessErrorKindsCompta.Emprunts.EmpruntRemboursementGlobal,
                                BusinessViolationLevel.Error,
                                EmpruntsErrorsCodes.EmpruntRemboursementGlobal);
                            Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(businessResult);
                            e.DialogResult = DialogResult.Cancel;
                            return;
                        }
                        else
                        {
                            // Refuses a repayment dated before the loan's realisation date. A
                            // repayment on that exact date passes.
                            if (this.Module.CurrentEntity.DateRemboursement.IsLessThan(this.Module.CurrentEntity.Emprunt.CriteresCalculEcheancier.CriteresSimples.DateRealisation))
                            {
                                businessResult.Violations.Add(
                                    BusinessErrorKindsCompta.Emprunts.DatePieceAvantDateRealisation,
                                    BusinessViolationLevel.Error,
                                    EmpruntsErrorsCodes.DatePieceAvantDateRealisation);
                                Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(businessResult);
                                e.DialogResult = DialogResult.Cancel;
                                return;
                            }
                            else
                            {
                                // Vérifier que l'écart total ne dépasse pas le montant maximum d'ajustement
                                if (ManagerPreferenceEmprunt.Instance.EntitePreference.MontantMaxiAjusteRembt.HasValue
                                    && this.Module.CurrentItem.EcartTotal.HasValue
                                    && this.Module.CurrentItem.EcartTotal.Value > ManagerPreferenceEmprunt.Instance.EntitePreference.MontantMaxiAjusteRembt.Value)
                                {
                                    // Reached only when a maximum adjustment is set in the
                                    // preferences, the total gap has a value, and the gap is
                                    // strictly greater than that maximum. For example, with a
                                    // maximum of 5.00 a gap of 7.50 is refused, while a gap of
                                    // exactly 5.00 is accepted.
                                    businessResult.Violations.Add(
                                        BusinessErrorKindsCompta.Emprunts.EcartTropImportant,
                                        BusinessViolationLevel.Error,
                                        EmpruntsErrorsCodes.EcartTropImportant);
                                    Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(businessResult);
                                    e.DialogResult = DialogResult.Cancel;
                                    return;
                                }

                                // Vérifier si l'emprunt est modifiable suivant le visa
                                VisaEntite dernierVisaEmprunt = ServiceProviderHelper<IVisaEmpruntService>.Instance.ChargerDernierVisaEmprunt(this.Module.CurrentEntity.Emprunt.Id,
                                                                                                                                              EntreeComptaUIContext.DefaultContext.DossierId,
                                                                                                                                              out businessResult);
                                // The out parameter replaces businessResult, so only the visa
                                // service's violations are tested here. A null visa with no
                                // violations means the loan has never been given a visa.
                                if (businessResult.HasViolations())
                                {
                                    Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(businessResult);
                                    e.DialogResult = DialogResult.Cancel;
                                    return;
                                }

                                DateTime? visaEmprunt = null;

                                if (dernierVisaEmprunt != null)
                                {
                                    visaEmprunt = dernierVisaEmprunt.DateReference;
                                }

                                // Same lookup for the latest visa of the whole module in the
                                // current dossier. As above, a null result means no visa.
                                VisaModule dernierVisaModule = ServiceProviderHelper<IVisaEmpruntService>.Instance.ChargerDernierVisaModule(EntreeComptaUIContext.DefaultContext.DossierId, out businessResult);
                                if (businessResult.HasViolations())
                                {
                                    Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(businessResult);
                                    e.DialogResult = DialogResult.Cancel;
                                    return;
                                }

                                DateTime? visaModule = null;

                                if (dernierVisaModule != null)
                                {
                                    visaModule = dernierVisaModule.DateReference;
                                }

                                // Stays null when the dossier has no closed or archived exercise.
                                // It is passed as-is to the lock and recalculation rules below.
                                DateTime? dateFinDernierExerciceClos = null;
                                // Lit le dernier exercice clos
                                BusinessResult<Exercice> dernierExoClosBR = this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
                                                                                    .ChargerDernierExerciceClosOuArchive(EntreeComptaUIContext.DefaultContext.DossierId);

                                // This result type carries its own violations, separate from
                                // businessResult.
                                if (dernierExoClosBR.HasViolations())
                                {
                                    Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(dernierExoClosBR);
                                    e.DialogResult = DialogResult.Cancel;
                                    return;
                                }

                                if (dernierExoClosBR.Value != null)
                                {
                                    dateFinDernierExerciceClos = dernierExoClosBR.Value.DtFin;
                                }

                                // Loads the exercise the loan belongs to. Its closed or archived
                                // state is computed right after, before the variable is reused.
                                BusinessResult<Exercice> exerciceEmprunt = this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, this.Module.CurrentEntity.Emprunt.ExerciceId);
                                if (exerciceEmprunt.HasViolations())
                                {
                                    Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(exerciceEmprunt);
                                    e.DialogResult = DialogResult.Cancel;
                                    return;
                                }

                                // True si l'exercice de l'échéance en cours est clos ou archivé
                                bool estExerciceClosOuArchive = exerciceEmprunt.Value != null && ExerciceRules.EstExerciceClosOuArchive(exerciceEmprunt.Value);

                                // Left null when the context has no contract-processing exercise
                                // identifier. Otherwise it is true or false according to whether
                                // that exercise is closed or archived.
                                bool? estExoNClos = null;
                                // Recherche si le dernier exercice clos est l'exercice n ou avant
                                if (contexteDossierCourant.IdentifiantExerciceMoulinetteEmpruntContrat != null)
                                {
                                    // This reuses exerciceEmprunt for another exercise. That is
                                    // harmless only because estExerciceClosOuArchive has already
                                    // been computed from the loan's own exercise.
                                    exerciceEmprunt = this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, contexteDossierCourant.IdentifiantExerciceMoulinetteEmpruntContrat.Value);
                                    if (exerciceEmprunt.HasViolations())
                                    {
                                        Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(exerciceEmprunt);
                                        e.DialogResult = DialogResult.Cancel;
                                        return;
                                    }
                                    estExoNClos = exerciceEmprunt.Value != null && ExerciceRules.EstExerciceClosOuArchive(exerciceEmprunt.Value);
                                }
                                // The modifiability rule combines the loan's origin, category,
                                // simulation flag, a fixed false for centralised dossiers, the two
                                // visa flags and the two closed-exercise flags. Categorie.Value
                                // and Simulation.Value throw InvalidOperationException if those
                                // nullables are empty.
                                bool empruntModifiable = EmpruntRules.VerifierEmpruntModifiable(
                                    this.Module.CurrentEntity.Emprunt.Provenance, // provenance emprunt
                                    this.Module.CurrentEntity.Emprunt.Description.Categorie.Value, // catégorie 
                                    this.Module.CurrentEntity.Emprunt.Description.Simulation.Value, // simulation de l'emprunt
                                    false, // alimentation des dossiers centralisés
                                    dernierVisaEmprunt != null, // l'emprunt est visé
                                    dernierVisaModule != null, // le module est visé
                                    estExerciceClosOuArchive, // true si l'exercice de l'emprunt est clos ou archivé
                                    estExoNClos, // true si le dernier exercice clos clos ou archivé est n (en fonction du dossier)
                                    out businessResult);

                                // Violations from the rule stop the save. Otherwise
                                // empruntModifiable feeds the lock check, the capital
                                // recalculation and the recalculation date below.
                                if (businessResult.HasViolations())
                                {
                                    Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(businessResult);
                                    e.DialogResult = DialogResult.Cancel;
                                    return;
                                }

                                // The lock type comes from the instalment's original date, its due
                                // date and status, the modifiability result, the end date of the
                                // last closed exercise, and the two visa reference dates (null
                                // when there is no visa). DateOrigine.Value and DateEcheance.Value
                                // must be set.
                                EnumTypeVerrouillageEcheanceEmprunt typeVerrouillage = EcheancierComptaRules.VerifierVerrouillageEcheance(
                                    this.Module.CurrentEntity.EcheanceARembourser.EcheanceComptable.DateOrigine.Value,
                                    this.Module.CurrentEntity.EcheanceARembourser.ComplementsEcheances.DateEcheance.Value,
                                    this.Module.CurrentEntity.EcheanceARembourser.ComplementsEcheances.Statut,
                                    empruntModifiable, //modifiable,
                                    dateFinDernierExerciceClos, //dateFinExoClos,
                                    dernierVisaEmprunt != null ? dernierVisaEmprunt.DateReference : (DateTime?)null, //dateReferenceVisaEmprunt,
                                    dernierVisaModule != null ? dernierVisaModule.DateReference : (DateTime?)null);//dateReferenceVisaModule)

                                // A locked instalment can still be marked as paid, but only
                                // without any difference. For example, a capital gap of 0 with an
                                // interest gap of 0.30 is refused, while all four gaps at 0 go
                                // through.
                                if (typeVerrouillage == EnumTypeVerrouillageEcheanceEmprunt.Verrouillee)
                                {
                                    if (this.Module.CurrentItem.EcartCapital != 0
                                        || this.Module.CurrentItem.EcartInterets != 0
                                        || this.Module.CurrentItem.EcartAssurance != 0
                                        || this.Module.CurrentItem.EcartFrais != 0)
                                    {
                                        businessResult.Violations.Add(
                                            BusinessErrorKindsCompta.Emprunts.EcheanceNonModifiable,
                                            BusinessViolationLevel.Error,
                                            EmpruntsErrorsCodes.EcheanceNonModifiable);
                                        Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(businessResult);
                                        e.DialogResult = DialogResult.Cancel;
                                        return;
                                    }
                                }

                                /* La date de l'échéance à rembourser est différente de la date du remboursement :
                                 * il y a donc un déplacement d'échéance ce qui implique
                                 * que l'échéance aura le num 1 s'il n'en existe pas déjà une avec cette date
                                 * ou bien le plus grand num dans celles qui existent déjà avec la date de remboursement + 1
                                 */
                                DateTime? ancienneDateEcheance = this.Module.CurrentEntity.EcheanceARembourser.ComplementsEcheances.DateEcheance;
                                // The original due date and amounts are captured before the steps
                                // below overwrite them. They decide later whether the schedule
                                // must be recalculated.
                                decimal? ancienMontantCapital = this.Module.CurrentEntity.EcheanceARembourser.EcheanceComptable.MontantCapital;
                                decimal? ancienMontantInteret = this.Module.CurrentEntity.EcheanceARembourser.EcheanceComptable.MontantInterets;
                                decimal? ancienMontantAssurance = this.Module.CurrentEntity.EcheanceARembourser.EcheanceComptable.MontantAssurance;
                                decimal? ancienMontantAutresFrais = this.Module.CurrentEntity.EcheanceARembourser.EcheanceComptable.MontantAutresFrais;
                                // The repayment date differs from the due date, so the instalment
                                // is moved to the repayment date.
                                if (!this.Module.CurrentEntity.EcheanceARembourser.ComplementsEcheances.DateEcheance.IsEqualTo(this.Module.CurrentEntity.DateRemboursement))
                                {
                                    // The original date follows the move only when it still
                                    // equalled the due date, meaning the instalment had not been
                                    // moved before. An earlier original date is kept.
                                    if (this.Module.CurrentEntity.EcheanceARembourser.ComplementsEcheances.DateEcheance.IsEqualTo(this.Module.CurrentEntity.EcheanceARembourser.EcheanceComptable.DateOrigine.Value))
                                    {
                                        this.Module.CurrentEntity.EcheanceARembourser.EcheanceComptable.DateOrigine = this.Module.CurrentEntity.DateRemboursement;
                                    }
                                    this.Module.CurrentEntity.EcheanceARembourser.ComplementsEcheances.DateEcheance = this.Module.CurrentEntity.DateRemboursement;

                                    // On cherche dans l'échéancier la date la plus avancée des échéances dont la date d'échéance est la date de remboursement, on ajoute 1 au numéro d'ordre de cette échéance pour touver le numéro d'ordre de l'échéance
                                    EcheanceEmprunt echeanceMax = this.Module.CurrentEntity.Emprunt.Echeancier.FindLast(ech => ech.ComplementsEcheances.DateEcheance.Value.IsEqualTo(this.Module.CurrentEntity.DateRemboursement) && (!ech.Id.IsEqual(this.Module.CurrentEntity.EcheanceARembourser.Id)));
                                    // FindLast returns the last match in list order, skipping the
                                    // moved instalment itself. For example, if the schedule holds
                                    // instalments numbered 1 and then 2 on the repayment date, the
                                    // moved one gets 3; with no match it gets 1.
                                    if (echeanceMax == null)
                                    {
                                        this.Module.CurrentEntity.EcheanceARembourser.EcheanceComptable.NumeroOrdre = 1;
                                    }
                                    else
                                    {
                                        this.Module.CurrentEntity.EcheanceARembourser.EcheanceComptable.NumeroOrdre = echeanceMax.EcheanceComptable.NumeroOrdre + 1;
                                    }

                                    // The schedule is sorted first and renumbered second, after
                                    // the date and order number have changed, so the numbering
                                    // reflects the new position.
                                    EcheancierComptaRules.TrierEcheancier(this.Module.CurrentEntity.Emprunt.Echeancier);
                                    EcheancierComptaRules.RenumeroterEcheancier(this.Module.CurrentEntity.Emprunt.Echeancier);
                                }

                                // Report des montants remboursés sur l'échéance
                                if (ancienMontantCapital != this.Module.CurrentEntity.MontantCapitalRembourse)
                                    this.Module.CurrentEntity.EcheanceARembourser.EcheanceComptable.MontantCapital = this.Module.CurrentEntity.MontantCapitalRembourse;
                                // Same copy-if-different pattern for interest, insurance and fees.
                                // Comparing nullables treats two nulls as equal and a null against
                                // a value as different, so an amount cleared on screen is written
                                // through as null.
                                if (ancienMontantInteret != this.Module.CurrentEntity.MontantInteretRembourse)
                                    this.Module.CurrentEntity.EcheanceARembourser.EcheanceComptable.MontantInterets = this.Module.CurrentEntity.MontantInteretRembourse;
                                if (ancienMontantAssurance != this.Module.CurrentEntity.MontantAssuranceRembourse)
                                    this.Module.CurrentEntity.EcheanceARembourser.EcheanceComptable.MontantAssurance = this.Module.CurrentEntity.MontantAssuranceRembourse;
                                if (ancienMontantAutresFrais != this.Module.CurrentEntity.MontantFraisRembourse)
                                    this.Module.CurrentEntity.EcheanceARembourser.EcheanceComptable.MontantAutresFrais = this.Module.CurrentEntity.MontantFraisRembourse;
                                // The instalment is marked paid whether or not any date or amount
                                // changed.
                                this.Module.CurrentEntity.EcheanceARembourser.ComplementsEcheances.Statut = EnumStatutEcheanceEmprunt.Payee;

                                // Si on déplace l'échéance (dateEcheance différente de dateRemboursement) ou que le montant du capital remboursé est différent de celui de l'échéance
                                if (!ancienneDateEcheance.IsEqualTo(this.Module.CurrentEntity.DateRemboursement)
                                    || ancienMontantCapital != this.Module.CurrentEntity.MontantCapitalRembourse)
                                {
                                    // Runs when the instalment was moved or its capital changed.
                                    // The base is the borrowed amount. When release management is
                                    // explicitly true, the base becomes the first initial capital
                                    // derived from the capital releases; null or false keeps the
                                    // borrowed amount.
                                    decimal montantCapitalARembourser = this.Module.CurrentEntity.Emprunt.CriteresCalculEcheancier.CriteresSimples.MontantEmprunte;
                                    bool? gestionDeblocages = null;
                                    if (this.Module.CurrentEntity.Emprunt.CriteresCalculEcheancier.CriteresSimples.GestionDeblocages != null)
                                    {
                                        gestionDeblocages = this.Module.CurrentEntity.Emprunt.CriteresCalculEcheancier.CriteresSimples.GestionDeblocages;
                                        if (gestionDeblocages == true)
                                        {
                                            montantCapitalARembourser = EmpruntRules.Obtenir1erMontantCapitalInitial(
                                                                                      montantCapitalARembourser,
                                                                                      this.Module.CurrentEntity.Emprunt.CriteresCalculEcheancier.DeblocagesCapital);
                                        }
                                    }

                                    // The whole schedule list is replaced by the one returned from
                                    // the capital recalculation. This uses the same modifiability,
                                    // closing date and visa reference dates as the lock check.
                                    this.Module.CurrentEntity.Emprunt.Echeancier =
                                        EcheancierComptaRules.RecalculCapitalInitialEcheancier(this.Module.CurrentEntity.Emprunt.Echeancier,
                                                                                               montantCapitalARembourser,
                                                                                               empruntModifiable,
                                                                                               this.Module.CurrentEntity.Emprunt.CriteresCalculEcheancier.CriteresSimples.CapitalisationFinDiffere,
                                                                                               dateFinDernierExerciceClos,
                                                                                               dernierVisaEmprunt != null ? dernierVisaEmprunt.DateReference : (DateTime?)null,
                                                                                               dernierVisaModule != null ? dernierVisaModule.DateReference : (DateTime?)null);
                                }

                                // Changement de montant de capital -> capital restant du sur les suivantes à recalculer
                                if (ancienMontantCapital != this.Module.CurrentEntity.MontantCapitalRembourse)
                                {
                                    // Filled by ObtenirDateRecalcul, from the moved or kept due
                                    // date and order number of the repaid instalment. When it
                                    // returns no date, the later instalments are left as they are.
                                    DateTime? dateRecalcul;
                                    int? numeroOrdre;
                                    EcheancierComptaRules.ObtenirDateRecalcul(this.Module.CurrentEntity.Emprunt.Echeancier,
                                                                              this.Module.CurrentEntity.EcheanceARembourser.ComplementsEcheances.DateEcheance.Value,
                                                                              this.Module.CurrentEntity.EcheanceARembourser.EcheanceComptable.NumeroOrdre.Value,
                                                                              empruntModifiable,
                                                                              dateFinDernierExerciceClos,
                                                                              dernierVisaEmprunt != null ? dernierVisaEmprunt.DateReference : (DateTime?)null,
                                                                              dernierVisaModule != null ? dernierVisaModule.DateReference : (DateTime?)null,
                                                                              out dateRecalcul, // date à partir de laquelle recalculer
                                                                              out numeroOrdre); // numéro d'ordre dans l'échéancier

                                    // Recalculates from the returned date and order number. The
                                    // loan's calculation criteria are first converted by
                                    // ValoriserEmpruntComptable, and the dossier's rounding
                                    // decimal count is cast to int.
                                    if (dateRecalcul != null)
                                    {
                                        CriteresCalculEcheancierEmpruntComptable criteresCalculEcheancierMiseAJourComptable = (new ValoriserEmpruntComptable()).ValoriserCriteresCalculEcheancierEmpruntComptable(this.Module.CurrentEntity.Emprunt.CriteresCalculEcheancier);
                                        this.Module.CurrentEntity.Emprunt.Echeancier =
                                                        EcheancierComptaRules.RecalculEcheancier(
                                                                               criteresCalculEcheancierMiseAJourComptable,
                                                                               this.Module.CurrentEntity.Emprunt.Echeancier,
                                                                               dateRecalcul.Value,
                                                                               numeroOrdre.Value,
                                                                               (int)this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                                    }
                                }

                                // Saves the loan with all its criteria, passing the realisation
                                // date from the entity captured at the start of the handler. Save
                                // violations cancel the dialog. On success e.DialogResult is not
                                // touched, so the OK stands.
                                ServiceProviderHelper<IEmpruntService>.Instance
                                    .EnregistrerEmpruntAvecObjet(this.Module.CurrentEntity.Emprunt, null, null, currentEntity.Emprunt.CriteresCalculEcheancier.CriteresSimples.DateRealisation, EnumCriteresEtendueEmprunt.TousCriteres, out businessResult);
                                if (businessResult.HasViolations())
                                {
                                    Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(businessResult);
                                    e.DialogResult = DialogResult.Cancel;
                                    return;
                                }
                            }
                        }
                    }
                }
			}
		}

        /// <summary>
        /// Initialiser la lookup de l'échéance à rembourser
        /// </summary>
        private void RemboursementEmpruntForm_Initialize(Object sender, InitializeLookupModuleEventArgs<ListeEcheanceEmpruntParams> e)
        {
            // With no loan selected, the instalment lookup parameters are left unchanged.
            if (Module.CurrentEntity.Emprunt != null)
            {
                //récupérer les échéances de l'emprunt et les statuts A Payer et Ramenées
                e.Params.Echeances = Module.CurrentEntity.Emprunt.Echeancier;
                // Sorts by due date into a new list when there are instalments, so the loan's own
                // schedule is not reordered. OrderBy is stable, so instalments with the same date
                // keep their schedule order. A null or empty schedule is passed on as the loan's
                // own reference.
                if (!EnumerableHelper.IsNullOrEmpty(e.Params.Echeances))
                {
                    e.Params.Echeances = e.Params.Echeances.OrderBy(ech => ech.ComplementsEcheances.DateEcheance).ToList();
                }

                // Only instalments still to pay or brought back are offered for repayment.
                List<EnumStatutEcheanceEmprunt> statuts = new List<EnumStatutEcheanceEmprunt>();
                statuts.Add(EnumStatutEcheanceEmprunt.APayer);
                statuts.Add(EnumStatutEcheanceEmprunt.Ramenee);
                e.Params.Statuts = statuts;
            }
        }

		#region Method ShowModal
		/// <summary>
		///  Affiche la fenetre dialogue
		/// </summary>
        /// <param name="entree">Les infos contenant les mouvements de contrepartie</param>
        /// <param name="sortie">Les infos contenant les mouvements de contrepartie après remboursement emprunt</param>
        public DialogResult ShowModal(InfoAlimentationEcriture entree, out InfoAlimentationEcriture sortie)
		{
            // sortie stays null on every path except a confirmed OK.
            sortie = null;

            // With no movement in the entry data the dialog is never shown, and Abort tells the
            // caller nothing was done.
            if (entree.ListeInfoAlimentationMouvement.Count <= 0)
            {
                return DialogResult.Abort;
            }

            // Initialisation à partir des infos d'alimentation d'écritures
            this.Module.Initialiser(entree);
		    // Validation, instalment update and saving all run inside DialogButtonClick while the
		    // dialog is open, before ShowDialog returns.
		    DialogResult dr = ShowDialog(DialogHostButton.OK | DialogHostButton.Cancel);

            if (dr == DialogResult.OK)
            {
                // Piece number for the movements, taken from the loan number. If the number is
                // null it stays empty. A number of 8 characters or fewer is kept whole, and a
                // longer one keeps only its last 8, so "CONTRAT123456789" gives "23456789".
                string numPiece = string.Empty;
                if (this.Module.CurrentEntity.Emprunt.Description.Numero != null)
                {
                    //récupération des 8 derniers caractères du contrat
                    numPiece = this.Module.CurrentEntity.Emprunt.Description.Numero;
                    if (numPiece.Length > 8)
                    {
                        numPiece = numPiece.Substring(numPiece.Length - 8); // on garde les derniers caractères
                    }
                }

                // The output holds four movements in a fixed order: capital, interest, insurance,
                // fees. Each takes its account from the loan's account set, a label from
                // GetLibelleCompte, its amount and the shared piece number.
                sortie = new InfoAlimentationEcriture();
                sortie.ListeInfoAlimentationMouvement = new List<InfoAlimentationMouvement>();

                InfoAlimentationMouvement infoMouvementCapital = new InfoAlimentationMouvement();
                infoMouvementCapital.Compte = this.Module.CurrentEntity.CptEmprunt.CompteCapital;
                infoMouvementCapital.Libelle = GetLibelleCompte(infoMouvementCapital.Compte);
                // A null amount becomes zero, so the capital movement is added even when nothing
                // was entered.
                if (this.Module.CurrentEntity.MontantCapitalRembourse.HasValue)
                {
                    infoMouvementCapital.Montant = this.Module.CurrentEntity.MontantCapitalRembourse.Value;
                }
                else
                {
                    infoMouvementCapital.Montant = decimal.Zero;
                }
                infoMouvementCapital.Numero = numPiece;
                sortie.ListeInfoAlimentationMouvement.Add(infoMouvementCapital);

                InfoAlimentationMouvement infoMouvementInterets = new InfoAlimentationMouvement();
                infoMouvementInterets.Compte = this.Module.CurrentEntity.CptEmprunt.CompteChgeInteret;
                infoMouvementInterets.Libelle = GetLibelleCompte(infoMouvementInterets.Compte);
                // Same rule for interest: a missing amount is sent as zero rather than leaving the
                // movement out.
                if (this.Module.CurrentEntity.MontantInteretRembourse.HasValue)
                {
                    infoMouvementInterets.Montant = this.Module.CurrentEntity.MontantInteretRembourse.Value;
                }
                else
                {
                    infoMouvementInterets.Montant = decimal.Zero;
                }
                infoMouvementInterets.Numero = numPiece;
                sortie.ListeInfoAlimentationMouvement.Add(infoMouvementInterets);

                InfoAlimentationMouvement infoMouvementAssurance = new InfoAlimentationMouvement();
                infoMouvementAssurance.Compte = this.Module.CurrentEntity.CptEmprunt.CompteChgeAssurance;
                infoMouvementAssurance.Libelle = GetLibelleCompte(infoMouvementAssurance.Compte);
                // Same zero default for the insurance amount.
                if (this.Module.CurrentEntity.MontantAssuranceRembourse.HasValue)
                {
                    infoMouvementAssurance.Montant = this.Module.CurrentEntity.MontantAssuranceRembourse.Value;
                }
                else
                {
                    infoMouvementAssurance.Montant = decimal.Zero;
                }
                infoMouvementAssurance.Numero = numPiece;
                sortie.ListeInfoAlimentationMouvement.Add(infoMouvementAssurance);

                InfoAlimentationMouvement infoMouvementFrais = new InfoAlimentationMouvement();
                infoMouvementFrais.Compte = this.Module.CurrentEntity.CptEmprunt.CompteChgeFrais;
                infoMouvementFrais.Libelle = this.GetLibelleCompte(infoMouvementFrais.Compte);
                // Same zero default for fees. This fourth movement closes the list.
                if (this.Module.CurrentEntity.MontantFraisRembourse.HasValue)
                {
                    infoMouvementFrais.Montant = this.Module.CurrentEntity.MontantFraisRembourse.Value;
                }
                else
                {
                    infoMouvementFrais.Montant = decimal.Zero;
                }
                infoMouvementFrais.Numero = numPiece;
                sortie.ListeInfoAlimentationMouvement.Add(infoMouvementFrais);

            }

		    // Returns the dialog result unchanged. The movements exist only for OK.
		    return dr;
		}

        /// <summary>
        /// récupérer le libellé du compte en fonction du numéro du compte donné
        /// </summary>
        /// <param name="numeroCompte">Numéro du compte à afficher</param>
        private String GetLibelleCompte(String numeroCompte)
        {

            // The label lookup runs in three tiers. First the account in the current dossier and
            // default exercise; then the reference account sized by TailleNumeroCompte; then the
            // standard loan radicals dictionary; and finally an empty string. A tier is skipped
            // when CheckBusinessResult rejects its result, when no value is returned, or when the
            // label is empty.
            BusinessResult<Compte> compte = this.Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description)
                                                 .ChargerCompteParNumero(
                                                 this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                                                 this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id,
                                                 numeroCompte);

            if (this.Module.CheckBusinessResult(compte) && (compte.Value != null) && (!EnumerableHelper.IsNullOrEmpty(compte.Value.CompteInfosExercice.Libelle)))
            {
                return compte.Value.CompteInfosExercice.Libelle;
            }
            else
            {
                // Second tier. The reference account is loaded for the dossier without its
                // preferences, using the dossier's account number length cast to int.
                BusinessResult<CompteEtalon> compteEtalon = this.Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description)
                                     .ChargerCompteEtalon(
                                        this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                                        numeroCompte,
                                        false,//chargerPreference
                                        (int)this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);

                if (this.Module.CheckBusinessResult(compteEtalon) && (compteEtalon.Value != null) && (!EnumerableHelper.IsNullOrEmpty(compteEtalon.Value.Libelle)))
                {
                    return compteEtalon.Value.Libelle;
                }
                else
                {
                    // The standard-account dictionary is loaded only on the first call that falls
                    // this far, then reused. If loading reports violations, ThrowBusinessResult is
                    // called.
                    if (DictionnaireComptesStandards == null)
                    {
                        BusinessResult result;
                        CompteEmpruntAdaptateur.ChargerListeRadicalEmpruntStandard(Module, out DictionnaireComptesStandards, out result);
                        if (result.HasViolations())
                            Module.ThrowBusinessResult(result);
                    }
                    string libelleCompte;
                    // Needs an exact key match on the account number. An unknown number yields an
                    // empty label.
                    if (DictionnaireComptesStandards.TryGetValue(numeroCompte, out libelleCompte))
                        return libelleCompte;
                    return string.Empty;
                }

            }

        }
        #endregion

        #region Propriétés Dépendance

        /// <summary>
		/// Gestion du modification d'un emprunt
		/// </summary>
		public static readonly RoutedCommand ModifierEmpruntCommand;

		#endregion

		#region Handlers de commande
		/// <summary>
		/// Always enabled, whether or not a schedule line is selected.
		/// </summary>
		private void ModifierEmpruntCommandCanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
		{
			// Lors de la saisie du remboursement, le bouton de modification de l'emprunt doit toujours pouvoir se lancer 
			// quel que soit le contexte, son activation ne dépend plus de la sélection d'une ligne de l'échéancier
			e.CanExecute = true;
		}

        /// <summary>
        /// Opens the loan modification window from the repayment form and then resynchronises the
        /// module with what it changed. The parameter object carries the loan, both visas and the
        /// analytic exercise in, and the modified loan, the three change flags and the visas back
        /// out.
        /// </summary>
        private void ModifierEmpruntCommandExecuted(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            // Composition du paramètre
            ParametreModificationEmpruntPourFenetreRemboursement param = new ParametreModificationEmpruntPourFenetreRemboursement();
            param.Emprunt = this.Module.CurrentEntity.Emprunt;
            param.VisaEmprunt = this.Module.DernierVisaEmprunt;
            param.VisaModule = this.Module.DernierVisaModule;
            param.ExerciceAnalytiqueId = this.Module.ExerciceAnalytiqueId;

            //Affichage de la fenêtre de modification
            UIFormProxy<ModificationEmpruntFormProxy>.Instance.ShowModalePourFenetreRemboursement(param);
            // The modal updates param in place. The module is re-initialised from the returned
            // loan and flags, and the visas are copied back because the modification window may
            // have changed them.
            Module.Initialiser(param.Emprunt, param.EmpruntHorsEcheancierEstModifie, param.CompteEmpruntEstModifie, param.EcheancierEstModifie);
            Module.DernierVisaEmprunt = param.VisaEmprunt;
            Module.DernierVisaModule = param.VisaModule;
            if (param.EmpruntHorsEcheancierEstModifie || param.CompteEmpruntEstModifie || param.EcheancierEstModifie)
            {
                // The loan data provider's cache is cleared only when one of the three flags
                // reports a change, so that later loads see the modified loan.
                Module.InstanceFor<EmpruntDataProvider>(EmpruntDataProvider.Description).ClearCache();
            }
        }
        
        #endregion
    }
}
