/*
 * Computes the derived values that the loan entry view exposes for binding: the constant
 * instalment amount, the total of capital releases, the overall cost of the schedule, and many
 * Visibility and RightType values that show, hide or lock parts of the form. Each computed
 * property carries DependOnAttribute entries that name the properties, collection counts or item
 * fields it reads. The constant instalment is either computed or kept as a user-forced value in
 * MontantVersementForceProperty, and MontantForce switches between the two. Some visibilities also
 * read the loan preferences from ManagerPreferenceEmprunt. Two methods return the module's last
 * visa and raise ApresReportDansEcheancier.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt {
    using System;
    using System.Windows;
    using System.Linq;
    using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.ComptaGenerale.Common.Visa;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Rights;
    using Lanlavik.Compta.MoteurComptable.Emprunt;

    
    public partial class EmpruntSaisieVisuelView : EntityViewBase<EntitiesVisuel.EmpruntSaisieVisuel>, IGedInterop, IEmpruntVisaExercice {
        
        /// <summary>
        /// In automatic mode (MontantForce false) the getter recomputes the instalment on every
        /// read. In forced mode it returns the stored forced value, and computes and stores that
        /// value first if none is stored yet.
        /// </summary>
        [DependOnAttribute("ModeAmortissement")]
        [DependOnAttribute("Periodicite")]
        [DependOnAttribute("TypePaiementInterets")]
        [DependOnAttribute("MontantEmprunte")]
        [DependOnAttribute("NombrePeriodes")]
        [DependOnAttribute("TauxInterets.Count")]
        [DependOnAttribute("TauxInterets[AnyItems].Taux")]
        [DependOnAttribute("NombrePeriodesDiffere")]
        [DependOnAttribute("MontantForce")]
        public decimal? MontantVersementConstant {
            get {
                decimal? result;
                EnumPeriodiciteEmprunt? periodicite;
                int? nombrePeriodes;
                decimal? montant;
                int? periodesDiffere;
                int periodesAmorties;
                // Automatic branch: result stays null unless every input checked below is present.
                if (!this.MontantForce) {
                    result = default(decimal?);
                    // Computed only for constant amortisation with at least one interest rate
                    // line, and only when periodicity, period count, borrowed amount and the first
                    // rate are all set. Only TauxInterets[0] is used, even when there are several
                    // rate lines. A null mode fails the comparison and leaves the result null.
                    if ((((EnumModeAmortissementEmprunt?)ModeAmortissement == EnumModeAmortissementEmprunt.Constant) && (this.TauxInterets.Count > 0))) {
                        periodicite = Periodicite;
                        if (periodicite.HasValue) {
                            nombrePeriodes = NombrePeriodes;
                            if (nombrePeriodes.HasValue) {
                                montant = MontantEmprunte;
                                if (montant.HasValue) {
                                    // montant is reused here only as a null check on the first
                                    // rate; the borrowed amount is read again when the formula is
                                    // called.
                                    montant = this.TauxInterets[0].Taux;
                                    if (montant.HasValue) {
                                        // Deferred periods are subtracted so the capital is spread
                                        // over the amortised periods only. Example: 120 periods
                                        // with 12 deferred gives 108; a null deferral count keeps
                                        // all 120.
                                        periodesDiffere = CaracteristiquesEmpruntExterneRules.CalculerNombrePeriodesDiffere(this.TypeDiffere, this.DateRealisation, this.Date1ereEcheanceCapital, Periodicite, this.TypePaiementInterets);
                                        nombrePeriodes = NombrePeriodes;
                                        periodesAmorties = nombrePeriodes.Value;
                                        if ((periodesDiffere.HasValue == true)) {
                                            periodesAmorties = (periodesAmorties-periodesDiffere.Value);
                                        }
                                        periodicite = Periodicite;
                                        // Always rounded to 2 decimals with RoundOff, independent
                                        // of the dossier decimal setting that CoutGlobal uses.
                                        result = Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, CaracteristiquesEmpruntExterneRules.CalculerMontantVersementConstant(periodicite.Value, TypePaiementInterets, periodesAmorties, (MontantEmprunte).Value, (this.TauxInterets[0].Taux).Value), 2);
                                    }
                                }
                            }
                        }
                    }
                    // This read writes a value: it clears the forced amount, so a later switch to
                    // forced mode starts from a fresh computation.
                    this.SetValue(MontantVersementForceProperty, default(decimal?));
                    return result;
                }
                // Forced mode: a stored value, whether set through the setter or seeded below, is
                // returned as is.
                montant = this.GetValue(MontantVersementForceProperty);
                if ((montant.HasValue == false)) {
                    // Same conditions and formula as the automatic branch. Here the result is
                    // stored, so later reads return it unchanged until the setter replaces it. If
                    // inputs are missing, null is stored and returned.
                    if ((((EnumModeAmortissementEmprunt?)ModeAmortissement == EnumModeAmortissementEmprunt.Constant) && (this.TauxInterets.Count > 0))) {
                        periodicite = Periodicite;
                        if (periodicite.HasValue) {
                            nombrePeriodes = NombrePeriodes;
                            if (nombrePeriodes.HasValue) {
                                montant = MontantEmprunte;
                                if (montant.HasValue) {
                                    montant = this.TauxInterets[0].Taux;
                                    if (montant.HasValue) {
                                        periodesDiffere = CaracteristiquesEmpruntExterneRules.CalculerNombrePeriodesDiffere(this.TypeDiffere, this.DateRealisation, this.Date1ereEcheanceCapital, Periodicite, this.TypePaiementInterets);
                                        nombrePeriodes = NombrePeriodes;
                                        periodesAmorties = nombrePeriodes.Value;
                                        if ((periodesDiffere.HasValue == true)) {
                                            periodesAmorties = (periodesAmorties-periodesDiffere.Value);
                                        }
                                        periodicite = Periodicite;
                                        montant = Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, CaracteristiquesEmpruntExterneRules.CalculerMontantVersementConstant(periodicite.Value, TypePaiementInterets, periodesAmorties, (MontantEmprunte).Value, (this.TauxInterets[0].Taux).Value), 2);
                                    }
                                }
                            }
                        }
                    }
                    this.SetValue(MontantVersementForceProperty, montant);
                }
                result = montant;
                return result;
            }
            set {
                // A value assigned while MontantForce is false is discarded and the stored value
                // cleared, so user input is kept only in forced mode.
                if (MontantForce) {
                    this.SetValue(MontantVersementForceProperty, value);
                    return;
                }
                this.SetValue(MontantVersementForceProperty, default(decimal?));
            }
        }
        
        /// <summary>
        /// The step (palier) box is editable only for constant amortisation on a loan that can
        /// still be modified; otherwise it is hidden.
        /// </summary>
        [DependOnAttribute("ModeAmortissement")]
        [DependOnAttribute("EstEmpruntNonModifiable")]
        public Lanlavik.Rights.RightType AccessibliteCasePalier
 {
            get {
                // A null ModeAmortissement compares unequal to Constant, so it also hides the box.
                if ((((EnumModeAmortissementEmprunt?)ModeAmortissement != EnumModeAmortissementEmprunt.Constant) 
                            || this.EstEmpruntNonModifiable)) {
                    return Lanlavik.Rights.RightType.Hidden;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        /// <summary>
        /// Offered only when the first capital due date falls on the last day of its month, for
        /// example 28 Feb 2023 or 30 Apr. With no date it is hidden. The body reads
        /// Date1ereEcheanceCapital, and the dependency listed is the same date.
        /// </summary>
        [DependOnAttribute("Date1ereEcheanceCapital")]
        public Lanlavik.Rights.RightType AccessibilitePaiementDernierJourMois
 {
            get {
                if (Date1ereEcheanceCapital.HasValue) {
                    // DaysInMonth accounts for leap years: the 28th of February qualifies only in
                    // a non-leap year, and the 29th in a leap year.
                    if ((Date1ereEcheanceCapital.Value.Day == DateTime.DaysInMonth(Date1ereEcheanceCapital.Value.Year, Date1ereEcheanceCapital.Value.Month))) {
                        return Lanlavik.Rights.RightType.Update;
                    }
                }
                return Lanlavik.Rights.RightType.Hidden;
            }
        }
        
        /// <summary>
        /// The sum starts at 0, not null, so a null list, an empty list, or lines with no amount
        /// all yield 0. Example: amounts 1000, none and 500 give 1500.
        /// </summary>
        [DependOnAttribute("DeblocagesCapital.Count")]
        [DependOnAttribute("DeblocagesCapital[AnyItems].Montant")]
        public decimal? CumulDeblocagesCapital {
            get {
                decimal? result = ((decimal?)(0m));
                if ((this.DeblocagesCapital != null)) {
                    foreach (DeblocageCapitalSaisieVisuelView deblocage in this.DeblocagesCapital) {
                        if (deblocage.Montant.HasValue) {
                            result = (result+(deblocage.Montant).Value);
                        }
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// Plain stored value with no dependency attributes; it changes only when assigned.
        /// </summary>
        public decimal? CapitalRestantDeblocage {
            get {
                return this.GetValue(CapitalRestantDeblocageProperty);
            }
            set {
                this.SetValue(CapitalRestantDeblocageProperty, value);
            }
        }
        
        /// <summary>
        /// Total cost of the loan, built from the schedule lines and the file fees.
        /// </summary>
        [DependOnAttribute("FraisDossier")]
        [DependOnAttribute("Echeancier[AnyItems].MontantCapital")]
        [DependOnAttribute("Echeancier[AnyItems].MontantInterets")]
        [DependOnAttribute("Echeancier[AnyItems].MontantAssurance")]
        [DependOnAttribute("Echeancier[AnyItems].MontantAutresFrais")]
        [DependOnAttribute("Echeancier.Count")]
        public decimal? CoutGlobal {
            get {
                decimal? result;
                result = default(decimal?);
                // The decimal count comes from the current dossier context. It is applied to each
                // schedule amount, to the file fees and to the final result.
                int arrondirMontantDecimals = this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).NombreDecimalesArrondiMontant;
                // Without a schedule the cost is null, even when FraisDossier is set.
                if ((this.Echeancier != null)) {
                    decimal coutTotalCapital = default(decimal);
                    decimal coutTotalInteret = default(decimal);
                    decimal coutTotalAssurance = default(decimal);
                    decimal coutTotalAutreFrais = default(decimal);
                    // Each amount is rounded before it is added, so each total is a sum of rounded
                    // lines rather than a rounded sum. A line with a null amount adds nothing to
                    // that total.
                    foreach (EcheanceSaisieVisuelView echeanceVisu in this.Echeancier) {
                        if (echeanceVisu.MontantCapital.HasValue) {
                            coutTotalCapital = (coutTotalCapital+echeanceVisu.MontantCapital.Value.ArrondirMontant(arrondirMontantDecimals));
                        }
                        if (echeanceVisu.MontantInterets.HasValue) {
                            coutTotalInteret = (coutTotalInteret+echeanceVisu.MontantInterets.Value.ArrondirMontant(arrondirMontantDecimals));
                        }
                        if (echeanceVisu.MontantAssurance.HasValue) {
                            coutTotalAssurance = (coutTotalAssurance+echeanceVisu.MontantAssurance.Value.ArrondirMontant(arrondirMontantDecimals));
                        }
                        if (echeanceVisu.MontantAutresFrais.HasValue) {
                            coutTotalAutreFrais = (coutTotalAutreFrais+echeanceVisu.MontantAutresFrais.Value.ArrondirMontant(arrondirMontantDecimals));
                        }
                    }
                    decimal fraisDossier = default(decimal);
                    // Missing file fees count as 0.
                    if (FraisDossier.HasValue) {
                        fraisDossier = FraisDossier.Value.ArrondirMontant(arrondirMontantDecimals);
                    }
                    // CaracteristiquesEmpruntRules combines the four totals and the fees, and the
                    // result is then rounded once more with the same decimal count.
                    result = CaracteristiquesEmpruntRules.CalculerCoutGlobalEmprunt(coutTotalCapital, coutTotalInteret, coutTotalAssurance, coutTotalAutreFrais, fraisDossier);
                    result = result.Value.ArrondirMontant(arrondirMontantDecimals);
                }
                return result;
            }
        }
        
        /// <summary>
        /// Shows the capital and interest tabs when any one of the five management options is on.
        /// </summary>
        [DependOnAttribute("GestionDiffere")]
        [DependOnAttribute("GestionPaliers")]
        [DependOnAttribute("GestionDeblocagesCapital")]
        [DependOnAttribute("GestionInteretsMultiples")]
        [DependOnAttribute("GestionDetailsInterets")]
        public System.Windows.Visibility VisibiliteOngletsCapitalInterets
 {
            get {
                return this.BoolToVisibility((this.GestionDiffere || this.GestionPaliers || this.GestionDeblocagesCapital || this.GestionInteretsMultiples || this.GestionDetailsInterets));
            }
        }
        
        /// <summary>
        /// Each group visibility from here down to VisibiliteDeblocagesCapital passes one
        /// management flag to BoolToVisibility.
        /// </summary>
        [DependOnAttribute("GestionInteretsMultiples")]
        public System.Windows.Visibility VisibiliteGroupeInteretsMultiples
 {
            get {
                return this.BoolToVisibility(this.GestionInteretsMultiples);
            }
        }
        
        [DependOnAttribute("GestionDetailsInterets")]
        public System.Windows.Visibility VisibiliteGroupeDetailsInterets
 {
            get {
                return this.BoolToVisibility(this.GestionDetailsInterets);
            }
        }
        
        [DependOnAttribute("GestionDiffere")]
        public System.Windows.Visibility VisibiliteGroupeDiffere
 {
            get {
                return this.BoolToVisibility(this.GestionDiffere);
            }
        }
        
        [DependOnAttribute("GestionPaliers")]
        public System.Windows.Visibility VisibiliteGroupePaliers
 {
            get {
                return this.BoolToVisibility(this.GestionPaliers);
            }
        }
        
        [DependOnAttribute("GestionDeblocagesCapital")]
        public System.Windows.Visibility VisibiliteDeblocagesCapital
 {
            get {
                return this.BoolToVisibility(this.GestionDeblocagesCapital);
            }
        }
        
        /// <summary>
        /// Including insurance in the constant instalment is offered only in constant amortisation;
        /// a null mode compares unequal and hides the option.
        /// </summary>
        [DependOnAttribute("ModeAmortissement")]
        public Lanlavik.Rights.RightType AccessibiliteInclusionAssuranceVersementConstant
 {
            get {
                if ((ModeAmortissement != EnumModeAmortissementEmprunt.Constant)) {
                    return Lanlavik.Rights.RightType.Hidden;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        /// <summary>
        /// Once insurance is included in the constant instalment, its own periodicity is hidden;
        /// the payment type below follows the same rule.
        /// </summary>
        [DependOnAttribute("InclusionAssuranceVersementConstant")]
        public Lanlavik.Rights.RightType AccessibilitePeriodiciteAssurances
 {
            get {
                if (InclusionAssuranceVersementConstant) {
                    return Lanlavik.Rights.RightType.Hidden;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        [DependOnAttribute("InclusionAssuranceVersementConstant")]
        public Lanlavik.Rights.RightType AccessibiliteTypePaiementAssurances
 {
            get {
                if (InclusionAssuranceVersementConstant) {
                    return Lanlavik.Rights.RightType.Hidden;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        /// <summary>
        /// Hidden only when both periodicities are set and the insurance one has a lower enum value
        /// than the loan one. If either is null, the field stays editable.
        /// </summary>
        [DependOnAttribute("Periodicite")]
        [DependOnAttribute("PeriodiciteAssurance")]
        public Lanlavik.Rights.RightType AccessibiliteJourPaiementAssurance
 {
            get {
                bool disabled = false;
                if (Periodicite.HasValue) {
                    if (PeriodiciteAssurance.HasValue) {
                        disabled = (PeriodiciteAssurance.Value<Periodicite.Value);
                    }
                }
                if (disabled) {
                    return Lanlavik.Rights.RightType.Hidden;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        /// <summary>
        /// Same rule as the insurance inclusion, applied to other fees.
        /// </summary>
        [DependOnAttribute("ModeAmortissement")]
        public Lanlavik.Rights.RightType AccessibiliteInclusionAutresFraisVersementConstant
 {
            get {
                if ((ModeAmortissement != EnumModeAmortissementEmprunt.Constant)) {
                    return Lanlavik.Rights.RightType.Hidden;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        /// <summary>
        /// Hidden once other fees are included in the constant instalment; the fee payment type
        /// below follows the same rule.
        /// </summary>
        [DependOnAttribute("InclusionAutresFraisVersementConstant")]
        public Lanlavik.Rights.RightType AccessibilitePeriodiciteAutresFrais
 {
            get {
                if (InclusionAutresFraisVersementConstant) {
                    return Lanlavik.Rights.RightType.Hidden;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        [DependOnAttribute("InclusionAutresFraisVersementConstant")]
        public Lanlavik.Rights.RightType AccessibiliteTypePaiementAutresFrais
 {
            get {
                if (InclusionAutresFraisVersementConstant) {
                    return Lanlavik.Rights.RightType.Hidden;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        /// <summary>
        /// Same comparison as for insurance: hidden only when both periodicities are set and the
        /// fee periodicity is the lower enum value.
        /// </summary>
        [DependOnAttribute("Periodicite")]
        [DependOnAttribute("PeriodiciteAutresFrais")]
        public Lanlavik.Rights.RightType AccessibiliteJourPaiementAutresFrais
 {
            get {
                bool disabled = false;
                if (Periodicite.HasValue) {
                    if (PeriodiciteAutresFrais.HasValue) {
                        disabled = (PeriodiciteAutresFrais.Value<Periodicite.Value);
                    }
                }
                if (disabled) {
                    return Lanlavik.Rights.RightType.Hidden;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        /// <summary>
        /// Rate and amount exclude each other across lines. The rate is hidden when no line has a
        /// rate and at least one has an amount. Example: one line with amount 50 and no rate hides
        /// it; adding a line with rate 1.2 shows it again. A null or empty list keeps it editable.
        /// </summary>
        [DependOnAttribute("TauxAssurances.Count")]
        [DependOnAttribute("TauxAssurances[AnyItems].Taux")]
        public Lanlavik.Rights.RightType AccessibiliteTauxAssurance
 {
            get {
                bool disabled = false;
                if (((this.TauxAssurances != null) 
                            && (this.TauxAssurances.Count > 0))) {
                    disabled = (!this.TauxAssurances.Any(ta => ta.Taux.HasValue) && this.TauxAssurances.Any(ta => ta.Montant.HasValue));
                }
                if (disabled) {
                    return Lanlavik.Rights.RightType.Hidden;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        /// <summary>
        /// Mirror of the rate rule: the amount is hidden when no line has an amount and at least
        /// one has a rate.
        /// </summary>
        [DependOnAttribute("TauxAssurances.Count")]
        [DependOnAttribute("TauxAssurances[AnyItems].Montant")]
        [DependOnAttribute("TauxAssurances[AnyItems].Taux")]
        public Lanlavik.Rights.RightType AccessibiliteMontantAssurance
 {
            get {
                bool disabled = false;
                if (((this.TauxAssurances != null) 
                            && (this.TauxAssurances.Count > 0))) {
                    disabled = (!this.TauxAssurances.Any(ta => ta.Montant.HasValue) && this.TauxAssurances.Any(ta => ta.Taux.HasValue));
                }
                if (disabled) {
                    return Lanlavik.Rights.RightType.Hidden;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        /// <summary>
        /// Same exclusion for other fees: the rate is hidden when only amounts are filled in.
        /// </summary>
        [DependOnAttribute("TauxAutresFrais.Count")]
        [DependOnAttribute("TauxAutresFrais[AnyItems].Montant")]
        [DependOnAttribute("TauxAutresFrais[AnyItems].Taux")]
        public Lanlavik.Rights.RightType AccessibiliteTauxAutresFrais
 {
            get {
                bool disabled = false;
                if (((this.TauxAutresFrais != null) 
                            && (this.TauxAutresFrais.Count > 0))) {
                    disabled = (!this.TauxAutresFrais.Any(ta => ta.Taux.HasValue) && this.TauxAutresFrais.Any(ta => ta.Montant.HasValue));
                }
                if (disabled) {
                    return Lanlavik.Rights.RightType.Hidden;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        /// <summary>
        /// The fee amount is hidden when only rates are filled in; with both or neither present it
        /// stays editable.
        /// </summary>
        [DependOnAttribute("TauxAutresFrais.Count")]
        [DependOnAttribute("TauxAutresFrais[AnyItems].Taux")]
        [DependOnAttribute("TauxAutresFrais[AnyItems].Montant")]
        public Lanlavik.Rights.RightType AccessibiliteMontantAutresFrais
 {
            get {
                bool disabled = false;
                if (((this.TauxAutresFrais != null) 
                            && (this.TauxAutresFrais.Count > 0))) {
                    disabled = (!this.TauxAutresFrais.Any(ta => ta.Montant.HasValue) && this.TauxAutresFrais.Any(ta => ta.Taux.HasValue));
                }
                if (disabled) {
                    return Lanlavik.Rights.RightType.Hidden;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        /// <summary>
        /// The GestionAss preference is checked first and overrides the entity flag. Its Value is
        /// read directly, so the preference must hold a value.
        /// </summary>
        [DependOnAttribute("GestionAssurances")]
        public System.Windows.Visibility VisibiliteAssurances
 {
            get {
                if (!ManagerPreferenceEmprunt.Instance.EntitePreference.GestionAss.Value) {
                    return System.Windows.Visibility.Collapsed;
                }
                return this.BoolToVisibility(this.GestionAssurances);
            }
        }
        
        /// <summary>
        /// Same pattern with the GestionFrais preference gating the other-fees section.
        /// </summary>
        [DependOnAttribute("GestionAutresFrais")]
        public System.Windows.Visibility VisibiliteAutresFrais
 {
            get {
                if (!ManagerPreferenceEmprunt.Instance.EntitePreference.GestionFrais.Value) {
                    return System.Windows.Visibility.Collapsed;
                }
                return this.BoolToVisibility(this.GestionAutresFrais);
            }
        }
        
        /// <summary>
        /// Collapsed only when both preferences are off. If either preference is on, the tab
        /// follows the entity flags, so with only the fees preference on, the tab still shows when
        /// GestionAssurances alone is set.
        /// </summary>
        [DependOnAttribute("GestionAssurances")]
        [DependOnAttribute("GestionAutresFrais")]
        public System.Windows.Visibility VisibiliteOngletAssurancesAutresFrais
 {
            get {
                if ((!ManagerPreferenceEmprunt.Instance.EntitePreference.GestionAss.Value && !ManagerPreferenceEmprunt.Instance.EntitePreference.GestionFrais.Value)) {
                    return System.Windows.Visibility.Collapsed;
                }
                return this.BoolToVisibility((this.GestionAssurances || this.GestionAutresFrais));
            }
        }
        
        /// <summary>
        /// The commitments tab depends only on the entity flag; no preference is read.
        /// </summary>
        [DependOnAttribute("GestionEngagements")]
        public System.Windows.Visibility VisibiliteOngletEngagements
 {
            get {
                return this.BoolToVisibility(this.GestionEngagements);
            }
        }
        
        /// <summary>
        /// The column header is the resource text unless TypeAutresFrais holds a non-empty name,
        /// which replaces it.
        /// </summary>
        [DependOnAttribute("GestionAutresFrais")]
        [DependOnAttribute("TypeAutresFrais")]
        public string LibelleColonneAutresFrais {
            get {
                string libelle = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntControl.AutresFrais");
                
                if (!string.IsNullOrEmpty(this.TypeAutresFrais)) {
                    libelle = this.TypeAutresFrais;
                }
                
                return libelle;
            }
        }
        
        [DependOnAttribute("MontantEmprunte")]
        [DependOnAttribute("NombrePeriodes")]
        [DependOnAttribute("Periodicite")]
        public decimal? TauxEffectifGlobal {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// The interest column shows when either multiple rates or interest details are managed.
        /// </summary>
        [DependOnAttribute("GestionInteretsMultiples")]
        [DependOnAttribute("GestionDetailsInterets")]
        public System.Windows.Visibility VisibiliteColonneInterets {
            get {
                return this.BoolToVisibility((this.GestionInteretsMultiples || this.GestionDetailsInterets));
            }
        }
        
        /// <summary>
        /// The capital column uses the capital-related subset of the flags that drive the capital
        /// and interest tabs.
        /// </summary>
        [DependOnAttribute("GestionDiffere")]
        [DependOnAttribute("GestionPaliers")]
        [DependOnAttribute("GestionDeblocagesCapital")]
        public System.Windows.Visibility VisibiliteColonneCapital {
            get {
                return this.BoolToVisibility((this.GestionDiffere || this.GestionPaliers || this.GestionDeblocagesCapital));
            }
        }

        /// <summary>
        /// Module must implement IVisaModule. Otherwise the as cast yields null and reading
        /// DernierVisaModule throws a NullReferenceException.
        /// </summary>
        public VisaModule ObtenirDernierVisaModule() {
            return (this.Module as IVisaModule).DernierVisaModule;
        }
        
        /// <summary>
        /// Raises ApresReportDansEcheancier with this view as sender only when a handler is
        /// attached; with none attached the call does nothing.
        /// </summary>
        public void TraitementApresReportDansEcheancier() {
            if ((this.ApresReportDansEcheancier != null)) {
                this.ApresReportDansEcheancier(this, EventArgs.Empty);
            }
        }
    }
}
