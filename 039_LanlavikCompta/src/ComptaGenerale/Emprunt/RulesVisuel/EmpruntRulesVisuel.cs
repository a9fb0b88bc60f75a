/*
 * Static rules behind the loan entry screen. They reset and fill the optional groups of an
 * `EmpruntSaisieVisuelView`, check single fields and whole groups, and compute the repayment
 * schedule into the view. Optional groups are deferral, steps, capital releases, several interest
 * rates, insurance and other fees, and resets copy values from a default loan that is loaded once
 * and cached in a static field. Field checks run a business rule into a local `BusinessResult` and
 * move its violations onto the matching property of the view's entity in the caller's result, so
 * errors show next to the field. `ValiderEmprunt` runs the group checks in a fixed order and stops
 * after the first group that reports violations. `CalculerEcheancier` commits the view's pending
 * edit, rebuilds the schedule lines, then numbers and sorts them and refreshes the module totals.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Echeancier;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel
{
    public static class EmpruntRulesVisuel
    {
        #region Constantes

        /// <summary>
        /// Number of decimal places used for interest rates; the getter always returns 5.
        /// </summary>
        public static int NbDecimalTauxInterets
        {
            get { return 5; }
        }

        /// <summary>
        /// Number of decimal places used for other-fees rates; the getter always returns 5, the
        /// same as for interest rates.
        /// </summary>
        public static int NbDecimalTauxAutreInterets
        {
            get { return 5; }
        }

        #endregion

        #region Membres Privés

        /// <summary>
        /// Filled on the first call to EmpruntParDefaut and never reset in this class, so the first
        /// default loan loaded is shared by every later call, whatever context those calls pass.
        /// </summary>
        private static EmpruntSaisieVisuel _empruntParDefaut;

        #endregion

        #region Méthodes Publiques

        /// <summary>
        /// Loads the default loan through EmpruntAdaptateur with extended criteria on the first
        /// call only; later calls return the cached instance without reading the context.
        /// Violations reported by the adapter become an ArgumentException that carries the first
        /// violation's message.
        /// </summary>
        public static EmpruntSaisieVisuel EmpruntParDefaut(IObjectProvider contexte)
        {
            if (_empruntParDefaut == null)
            {
                var adaptateur = new EmpruntAdaptateur();
                _empruntParDefaut = adaptateur.ObtenirEmpruntParDefaut(EnumCriteresEtendueEmprunt.CriteresEtendus, contexte, out BusinessResult br);
                if (br.HasViolations())
                    throw new ArgumentException(br.AllViolations()[0].Message);
            }
            return _empruntParDefaut;
        }
        /// <summary>
        /// Puts the deferral type, the deferral period count and the end-of-deferral capitalisation
        /// back to the default loan's values. Each read goes through EmpruntParDefaut, which
        /// returns the cached instance after the first load.
        /// </summary>
        public static void ViderGroupeDiffere(EmpruntSaisieVisuelView emprunt)
        {
            emprunt.TypeDiffere = EmpruntParDefaut(emprunt.Module).TypeDiffere;
            emprunt.NombrePeriodesDiffere = EmpruntParDefaut(emprunt.Module).NombrePeriodesDiffere;
            emprunt.CapitalisationFinDiffere = EmpruntParDefaut(emprunt.Module).CapitalisationFinDiffere;
        }

        public static void ViderGroupePalier(EmpruntSaisieVisuelView emprunt)
        {
            // Any pending row edit is cancelled before the list is emptied, so no half-edited step
            // row remains; Clear is skipped when the list is already empty.
            emprunt.Paliers.CancelEdit();
            if (emprunt.Paliers.Count > 0)
                emprunt.Paliers.Clear();
        }

        public static void ViderGroupeDeblocage(EmpruntSaisieVisuelView emprunt)
        {
            // Same pattern as the step group: the pending edit is cancelled first, then all
            // release rows are removed if there are any.
            emprunt.DeblocagesCapital.CancelEdit();
            if (emprunt.DeblocagesCapital.Count > 0)
                emprunt.DeblocagesCapital.Clear();
        }

        /// <summary>
        /// Keeps only the first interest rate row. With 0 or 1 rows nothing happens.
        /// </summary>
        public static void ViderGroupeTauxMultiple(EmpruntSaisieVisuelView emprunt)
        {
            var nbTaux = emprunt.TauxInterets.Count;
            if (nbTaux > 1)
            {
                for (var i = 1; i < nbTaux; i++)
                {
                    // Index 1 is always removed because each removal shifts the later rows down.
                    // With 3 rows the loop runs twice, removing the original rows 1 and then 2,
                    // and row 0 stays.
                    emprunt.TauxInterets.RemoveAt(1);
                }
            }
        }

        public static void ViderGroupeInfosComplementaires(EmpruntSaisieVisuelView emprunt)
        {
            // The interest payment type and the end-of-month flag come from the default loan, but
            // the first interest due date is aligned on the loan's first capital due date rather
            // than on a default.
            emprunt.TypePaiementInterets = EmpruntParDefaut(emprunt.Module).TypePaiementInterets;
            emprunt.Date1ereEcheanceInterets = emprunt.Date1ereEcheanceCapital;
            emprunt.PaiementFinMois = EmpruntParDefaut(emprunt.Module).PaiementFinMois;
        }

        public static void ViderGroupeAssurance(EmpruntSaisieVisuelView emprunt)
        {
            // Every scalar insurance field is reset from the default loan before the rate rows are
            // cancelled and cleared.
            emprunt.TypePaiementAssurance = EmpruntParDefaut(emprunt.Module).TypePaiementAssurance;
            emprunt.InclusionAssuranceVersementConstant = EmpruntParDefaut(emprunt.Module).InclusionAssuranceVersementConstant;
            emprunt.Date1ereEcheanceAssurance = EmpruntParDefaut(emprunt.Module).Date1ereEcheanceAssurance;
            emprunt.JourPaiementAssurance = EmpruntParDefaut(emprunt.Module).JourPaiementAssurance;
            emprunt.BaseCalculAssurance = EmpruntParDefaut(emprunt.Module).BaseCalculAssurance;
            emprunt.TauxAssurances.CancelEdit();
            if (emprunt.TauxAssurances.Count > 0)
                emprunt.TauxAssurances.Clear();
        }

        public static void ViderGroupeAutresFrais(EmpruntSaisieVisuelView emprunt)
        {
            // Mirrors the insurance reset for the other-fees group: scalar fields come from the
            // default loan, then the fee rate rows are cancelled and cleared.
            emprunt.TypeAutresFrais = EmpruntParDefaut(emprunt.Module).TypeAutresFrais;
            emprunt.TypePaiementAutresFrais = EmpruntParDefaut(emprunt.Module).TypePaiementAutresFrais;
            emprunt.InclusionAutresFraisVersementConstant = EmpruntParDefaut(emprunt.Module).InclusionAutresFraisVersementConstant;
            emprunt.Date1ereEcheanceAutresFrais = EmpruntParDefaut(emprunt.Module).Date1ereEcheanceAutresFrais;
            emprunt.JourPaiementAutresFrais = EmpruntParDefaut(emprunt.Module).JourPaiementAutresFrais;
            emprunt.BaseCalculAutresFrais = EmpruntParDefaut(emprunt.Module).BaseCalculAutresFrais;
            emprunt.TauxAutresFrais.CancelEdit();
            if (emprunt.TauxAutresFrais.Count > 0)
                emprunt.TauxAutresFrais.Clear();
        }

        public static void InitialiserGroupePalier(EmpruntSaisieVisuelView emprunt)
        {
            // A row is added only when the list is empty, so calling this again never creates a
            // second default row.
            if (emprunt.Paliers.Count == 0)
            {
                var indexPremiere = emprunt.Paliers.Add(new PalierSaisieVisuelView());
                // Add returns the new row's index; ending its edit at once commits the empty row
                // into the list.
                emprunt.Paliers[indexPremiere].EndEdit();
            }
        }

        public static void InitialiserGroupeDeblocage(EmpruntSaisieVisuelView emprunt)
        {
            if (emprunt.DeblocagesCapital.Count == 0)
            {
                // When the parent view is the loan entry module, its release totals are
                // initialised before the first release row is added.
                if (emprunt.ParentView is SaisieEmpruntModule saisieEmpruntModware)
                    saisieEmpruntModware.InitialiserDataTotalDeblocage();
                
                emprunt.DeblocagesCapital.Add(new DeblocageCapitalSaisieVisuelView());
                // Index 0 is the row just added, because the list was empty before the Add.
                emprunt.DeblocagesCapital[0].EndEdit();
            }
        }

        public static void InitialiserGroupeAssurance(EmpruntSaisieVisuelView emprunt)
        {
            // Periodicity and first due date are copied from the loan only when the loan value is
            // set; otherwise the current insurance values stay as they are.
            if (emprunt.Periodicite.HasValue)
                emprunt.PeriodiciteAssurance = emprunt.Periodicite.Value;
            if (emprunt.Date1ereEcheanceInterets.HasValue)
                emprunt.Date1ereEcheanceAssurance = emprunt.Date1ereEcheanceInterets.Value;
        }

        public static void InitialiserGroupeAutresFrais(EmpruntSaisieVisuelView emprunt)
        {
            // Same defaulting as the insurance group: loan periodicity and first interest due date
            // are copied into the other-fees fields when present.
            if (emprunt.Periodicite.HasValue)
                emprunt.PeriodiciteAutresFrais = emprunt.Periodicite.Value;
            if (emprunt.Date1ereEcheanceInterets.HasValue)
                emprunt.Date1ereEcheanceAutresFrais = emprunt.Date1ereEcheanceInterets.Value;
        }

        /// <summary>
        /// Keeps the steps consistent with the loan: the first step may follow the first capital
        /// due date, and the last step takes whatever periods remain. Nothing is done when steps
        /// are off or the list is null or empty.
        /// </summary>
        public static void MAJPaliers(EmpruntSaisieVisuelView emprunt)
        {
            if (emprunt.GestionPaliers
                && emprunt.Paliers != null
                && emprunt.Paliers.Count > 0)
            {
                // The first step's date is moved to the first capital due date when there is a
                // single step, or when the second step starts after that due date.
                if (emprunt.Paliers.Count == 1
                    || (emprunt.Paliers[1].Date.IsGreaterThan(emprunt.Date1ereEcheanceCapital)))
                {
                    emprunt.Paliers[0].BeginEdit();
                    emprunt.Paliers[0].Date = emprunt.Date1ereEcheanceCapital;
                }

                // Sums the periods of every step except the last, which is derived below from what
                // is left.
                var nbPeriodesPalierDejaCalculees = 0;
                if (emprunt.Paliers.Count > 1)
                {
                    for (var i = 0; i < emprunt.Paliers.Count - 1; i++)
                    {
                        nbPeriodesPalierDejaCalculees += emprunt.Paliers[i].NombrePeriodesPalier;
                    }
                }
                // Last step periods = loan periods − deferral periods − earlier steps. Example:
                // 120 periods, 12 deferred, earlier steps 24 and 36 give 120 − 12 − 60 = 48.
                // Missing loan or deferral counts count as 0, so the result can be zero or
                // negative. The count check in VerifierNombrePeriodes covers only the earlier
                // steps.
                emprunt.Paliers[emprunt.Paliers.Count - 1].BeginEdit();
                emprunt.Paliers[emprunt.Paliers.Count - 1].NombrePeriodesPalier =
                    (emprunt.NombrePeriodes.GetValueOrDefault(0) -
                    emprunt.NombrePeriodesDiffere.GetValueOrDefault(0)) - nbPeriodesPalierDejaCalculees;
            }
        }

        /// <summary>
        /// Every interest rate row starts as editable (RightType.Update).
        /// </summary>
        public static void InitialiserAccesTauxInteretsMultiples(DateTime? dateDerniereEcheanceVerrouilleeHorsReport, EmpruntSaisieVisuelView vueEmprunt)
        {
            foreach (TauxSaisieVisuelView tauxVueCourante in vueEmprunt.TauxInterets)
            {
                tauxVueCourante.EstTauxLectureSeule = RightType.Update;

                // Only outside creation mode, and only when the periodicity and the row date are
                // known, is the row checked against the last locked due date. A row that
                // EmpruntRules.VerifierTauxEmpruntModifiable refuses is set to RightType.Hidden.
                if (vueEmprunt.Periodicite != null && tauxVueCourante.Date != null && !vueEmprunt.ModeCreation)
                {
                    if (EmpruntRules.VerifierTauxEmpruntModifiable(dateDerniereEcheanceVerrouilleeHorsReport, vueEmprunt.Periodicite.Value, tauxVueCourante.Date.Value) == false)
                    {
                        tauxVueCourante.EstTauxLectureSeule = RightType.Hidden;
                    }
                }
            }
        }

        /// <summary>
        /// Stores on the view the latest due date among schedule lines locked with capital paid or
        /// with added remaining capital. Lines with no date are skipped, and the result is null
        /// when no line qualifies.
        /// </summary>
        public static void InitialiserDateDerniereEcheanceVerrouilleeHorsReport(EmpruntSaisieVisuelView vueEmprunt)
        {
            DateTime? dateDerniereEcheanceVerrouilleeHorsReport = null;
            foreach (EcheanceSaisieVisuelView echeanceCourante in vueEmprunt.Echeancier)
            {
                if (echeanceCourante.DateEcheance != null)
                {
                    if (echeanceCourante.TypeVerrouillage == EnumTypeVerrouillageEcheanceEmprunt.VerrouilleAjoutCapitalRestantAmortir || 
                        echeanceCourante.TypeVerrouillage == EnumTypeVerrouillageEcheanceEmprunt.VerrouilleCapitalPaye)
                    {
                        // Takes the first qualifying date found, then replaces it only with a
                        // strictly later one.
                        if ((dateDerniereEcheanceVerrouilleeHorsReport != null && dateDerniereEcheanceVerrouilleeHorsReport.Value.IsLessThan(echeanceCourante.DateEcheance))
                            || dateDerniereEcheanceVerrouilleeHorsReport == null)
                        {
                            dateDerniereEcheanceVerrouilleeHorsReport = echeanceCourante.DateEcheance;
                        }
                    }
                }
            }
            vueEmprunt.DateDerniereEcheanceVerrouilleeHorsReport = dateDerniereEcheanceVerrouilleeHorsReport;
        }

        /// <summary>
        /// Deletion is refused with a single error when the loan is flagged not modifiable;
        /// otherwise the returned result is empty.
        /// </summary>
        public static void AutoriserSuppressionEmprunt(EmpruntSaisieVisuelView emprunt, out BusinessResult br)
        {
            br = new BusinessResult();
            if (emprunt.EstEmpruntNonModifiable)
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.SuppressionEmpruntInterditeVisa, BusinessViolationLevel.Error, EmpruntsErrorsCodes.SuppressionEmpruntInterditeVisa);
        }

        /// <summary>
        /// A null number is not checked. Otherwise the rule's violations are merged onto the
        /// NumeroOrdre property of the view's entity in the caller's result.
        /// </summary>
        public static void VerifierNumeroOrdre(int? numeroOrdre, EmpruntSaisieVisuelView vueEmprunt, BusinessResult br)
        {
            if (numeroOrdre.HasValue)
            {
                CaracteristiquesEmpruntRules.VerifierNumeroOrdre(numeroOrdre.Value, out BusinessResult br1);
                if (br1.HasViolations())
                    br.EntitiesRef[vueEmprunt.Entity].PropertiesRef[EmpruntSaisieVisuelView.NumeroOrdreProperty.Name].Violations.Merge(br1.AllViolations());
            }
        }

        public static void VerifierMontantEmprunte(decimal? montantEmprunte, EmpruntSaisieVisuelView vueEmprunt, BusinessResult br)
        {
            if (montantEmprunte.HasValue)
            {
                // The dossier's currency decimals are read from the module context so each release
                // amount is rounded the same way as other amounts.
                var nbDecimalesCurrency = vueEmprunt.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description)
                    .NombreDecimalesArrondiMontant;
                // Total of the releases, each rounded, with rows lacking an amount skipped.
                // Example with 2 decimals: 1000.004 and 500.006 give 1000.00 + 500.01 = 1500.01.
                // The rule then compares the borrowed amount with this total.
                var montantTotalDeblocages = 0M;
                if (vueEmprunt.DeblocagesCapital != null)
                    foreach (var deblocage in vueEmprunt.DeblocagesCapital)
                    {
                        if (deblocage.Montant.HasValue)
                            montantTotalDeblocages += deblocage.Montant.Value.ArrondirMontant(nbDecimalesCurrency);
                    }

                CaracteristiquesEmpruntRules.VerifierMontantEmprunte(montantEmprunte.Value, montantTotalDeblocages, out BusinessResult br1);
                if (br1.HasViolations())
                    br.EntitiesRef[vueEmprunt.Entity].PropertiesRef[EmpruntSaisieVisuelView.MontantEmprunteProperty.Name].Violations.Merge(br1.AllViolations());
            }
        }

        /// <summary>
        /// An empty or null number is not checked. Otherwise the loan service is asked which loan
        /// in the current dossier already uses the number.
        /// </summary>
        public static void VerifierNumero(string numero, EmpruntSaisieVisuelView vueEmprunt, BusinessResult br)
        {
            if (string.IsNullOrEmpty(numero) == false)
            {
                BusinessResult br1 = null;
                var idEmpruntEnConflit = ServiceProviderHelper<IEmpruntService>.Instance.VerifierUniciteNumeroEmprunt(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, numero, out br1);
                // Violations from the service call are merged as they are, at result level rather
                // than on the Numero field, and the conflict test is then skipped.
                if (br1 != null && br1.HasViolations())
                    br.Merge(br1);
                else
                {
                    if (idEmpruntEnConflit.HasValue)
                    {
                        // A conflict with this loan's own id is ignored, so saving an existing
                        // loan under its unchanged number passes.
                        if (!idEmpruntEnConflit.Value.Equals(vueEmprunt.Id))
                            br.EntitiesRef[vueEmprunt.Entity].PropertiesRef[EmpruntSaisieVisuelView.NumeroProperty.Name].Violations.
                                Add(BusinessErrorKindsCompta.Emprunts.NumeroEmpruntUnique, BusinessViolationLevel.Error, 
                                    EmpruntsErrorsCodes.NumeroEmpruntUnique, numero);
                    }
                }
            }
        }

        public static void VerifierCompteEmprunt(Guid? compteEmprunt, EmpruntSaisieVisuelView vueEmprunt, BusinessResult br)
        {
            if (compteEmprunt.HasValue)
            {
                // The lookup result is merged into the caller's result first. The missing-account
                // error is then added only when the whole result is still a success, so earlier
                // violations in br suppress it.
                var cpt = vueEmprunt.CompteEmpruntDataProvider.KeyToEntity(compteEmprunt.Value, out BusinessResult br1);
                br.Merge(br1);
                if (br.IsSuccess && cpt == null)
                    br.EntitiesRef[vueEmprunt.Entity].PropertiesRef[EmpruntSaisieVisuelView.CompteProperty.Name].Violations.
                        Add(BusinessErrorKindsCompta.Emprunts.CompteEmpruntInexistant, BusinessViolationLevel.Error, 
                            EmpruntsErrorsCodes.CompteEmpruntInexistant);
            }
        }


        /// <summary>
        /// A null initial rate is not checked; rate rule violations are attached to the TauxInitial
        /// property.
        /// </summary>
        public static void VerifierTauxInitial(decimal? tauxInitial, EmpruntSaisieVisuelView vueEmprunt, BusinessResult br)
        {
            if (tauxInitial.HasValue)
            {
                TauxEmpruntRules.VerifierTaux(tauxInitial.Value, out BusinessResult br1);
                if (br1.HasViolations())
                    br.EntitiesRef[vueEmprunt.Entity].PropertiesRef[EmpruntSaisieVisuelView.TauxInitialProperty.Name].Violations.Merge(br1.AllViolations());
            }
        }

        /// <summary>
        /// Collects three checks under the NombrePeriodes property: the basic count rule, the
        /// deferral period check (which depends on the dates, periodicity and interest payment
        /// type), and, with steps, the cumulative step check.
        /// </summary>
        public static void VerifierNombrePeriodes(int? nombrePeriodes, EmpruntSaisieVisuelView vueEmprunt, BusinessResult br)
        {
            if (nombrePeriodes.HasValue)
            {
                var br1 = new BusinessResult();
                CaracteristiquesEmpruntRules.VerifierNombrePeriodes(nombrePeriodes.Value, out BusinessResult br2);
                br1.Merge(br2);

                Lanlavik.Compta.MoteurComptable.Emprunt.CaracteristiquesEmpruntExterneRules.VerifierNombrePeriodesDiffere(
                        vueEmprunt.TypeDiffere, vueEmprunt.DateRealisation, vueEmprunt.Date1ereEcheanceCapital,
                        vueEmprunt.Periodicite, vueEmprunt.TypePaiementInterets, nombrePeriodes, out br2);
                br1.Merge(br2);
                if (vueEmprunt.GestionPaliers)
                {
                    var nbTotalPeriodesPalier = 0;
                    // Only the steps before the last are summed, because MAJPaliers derives the
                    // last step from the remainder. The sum and the deferral count (0 when
                    // missing) go to VerifierCumulNombrePeriodesPalier.
                    for (var i = 0; i < vueEmprunt.Paliers.Count - 1; i++)
                    {
                        nbTotalPeriodesPalier += vueEmprunt.Paliers[i].NombrePeriodesPalier;
                    }

                    var nombrePeriodesDiffere = vueEmprunt.NombrePeriodesDiffere.GetValueOrDefault(0);
                    CaracteristiquesEmpruntRules.VerifierCumulNombrePeriodesPalier(nbTotalPeriodesPalier, nombrePeriodes.Value, nombrePeriodesDiffere, out br2);
                    br1.Merge(br2);
                }
                br.EntitiesRef[vueEmprunt.Entity].PropertiesRef[EmpruntSaisieVisuelView.NombrePeriodesProperty.Name].Violations.Merge(br1.AllViolations());
            }
        }

        /// <summary>
        /// A null date is not checked. All the violations gathered below end up on the
        /// DateRealisation property, including those about rate, release and fee rows.
        /// </summary>
        public static void VerifierDateRealisation(DateTime? dateRealisation, bool simulationEmprunt, EmpruntSaisieVisuelView vueEmprunt, BusinessResult br)
        {
            if (dateRealisation.HasValue)
            {
                var br1 = new BusinessResult();
                // The basic rule receives the simulation flag, the end date of the dossier's last
                // fiscal year and the module visa reference date.
                CaracteristiquesEmpruntRules.VerifierDateRealisation(dateRealisation.Value, simulationEmprunt, vueEmprunt.DateFinDernierExerciceDossier, vueEmprunt.DateReferenceVisaModuleEmprunt, out BusinessResult br2);
                br1.Merge(br2);
                if (vueEmprunt.Date1ereEcheanceCapital.HasValue)
                {
                    // A first capital due date equal to DateTime.MinValue is not compared with the
                    // realisation date.
                    if (!DateHelper.IsEqualTo(vueEmprunt.Date1ereEcheanceCapital.Value, DateTime.MinValue))
                    {
                        CaracteristiquesEmpruntRules.VerifierDatePremierEcheanceCapital(vueEmprunt.Date1ereEcheanceCapital.Value, dateRealisation.Value, out br2);
                        br1.Merge(br2);
                    }
                }

                // Rows from index 1 on must fall strictly after the realisation date. Row 0 is
                // skipped because the first-row defaults in this class give it the realisation
                // date itself. The first offending row adds one violation and the loop stops.
                for (var i = 1; i < vueEmprunt.TauxInterets.Count; i++)
                {
                    if (vueEmprunt.TauxInterets[i].Date.IsLessThanOrEqualTo(dateRealisation.Value))
                    {
                        br1.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateRealisationIncorrectInferieureDateTauxInterets,
                            BusinessViolationLevel.Error, 
                            EmpruntsErrorsCodes.DateRealisationIncorrectInferieureDateTauxInterets);
                        break;
                    }
                }

                if (vueEmprunt.GestionDeblocagesCapital)
                {
                    // Release rows are checked only when releases are managed, again from index 1,
                    // with at most one violation.
                    for (var i = 1; i < vueEmprunt.DeblocagesCapital.Count; i++)
                    {
                        if (vueEmprunt.DeblocagesCapital[i].Date.IsLessThanOrEqualTo(dateRealisation.Value))
                        {
                            br1.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateRealisationIncorrectInferieureDateDeblocages,
                                BusinessViolationLevel.Error,
                                EmpruntsErrorsCodes.DateRealisationIncorrectInferieureDateDeblocages);
                            break;
                        }
                    }
                }

                // The deferral check is run again with the new realisation date, because its
                // outcome depends on that date.
                CaracteristiquesEmpruntExterneRules.VerifierNombrePeriodesDiffere(
                        vueEmprunt.TypeDiffere, dateRealisation, vueEmprunt.Date1ereEcheanceCapital,
                        vueEmprunt.Periodicite, vueEmprunt.TypePaiementInterets, vueEmprunt.NombrePeriodes,
                        out br2);
                br1.Merge(br2);

                if (vueEmprunt.GestionAssurances)
                {
                    // Insurance rate rows from index 1 on are checked like the interest rows, only
                    // when insurance is managed.
                    for (var i = 1; i < vueEmprunt.TauxAssurances.Count; i++)
                    {
                        if (vueEmprunt.TauxAssurances[i].Date.IsLessThanOrEqualTo(dateRealisation.Value))
                        {
                            br1.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateRealisationIncorrectInferieureDateTauxAssurance,
                                BusinessViolationLevel.Error, 
                                EmpruntsErrorsCodes.DateRealisationIncorrectInferieureDateTauxAssurance);
                            break;
                        }
                    }
                }

                if (vueEmprunt.GestionAutresFrais)
                {
                    // Other-fees rate rows get the same check as insurance rows, only when other
                    // fees are managed.
                    for (var i = 1; i < vueEmprunt.TauxAutresFrais.Count; i++)
                    {
                        if (vueEmprunt.TauxAutresFrais[i].Date.IsLessThanOrEqualTo(dateRealisation.Value))
                        {
                            br1.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateRealisationIncorrectInferieureDateTauxAutresFrais, 
                                BusinessViolationLevel.Error, 
                                EmpruntsErrorsCodes.DateRealisationIncorrectInferieureDateTauxAutresFrais);
                            break;
                        }
                    }
                }
                br.EntitiesRef[vueEmprunt.Entity].PropertiesRef[EmpruntSaisieVisuelView.DateRealisationProperty.Name].Violations.Merge(br1.AllViolations());
            }
        }

        public static void VerifierDatePalier(EmpruntSaisieVisuelView emprunt, DateTime? datePalier, int indexCourant, out BusinessResult br)
        {
            // Gathers the dates of all steps, the one being checked included, and passes them with
            // the index of the step under check and the first capital due date to the business
            // rule.
            var listPalier = new List<DateTime?>();

            foreach (var palier in emprunt.Paliers)
            {
                listPalier.Add(palier.Date);
            }
            CaracteristiquesEmpruntRules.VerifierDatePalier(datePalier, emprunt.Date1ereEcheanceCapital, listPalier, indexCourant, out br);
        }

        public static void VerifierGroupeAssurance(EmpruntSaisieVisuelView vueEmprunt, out BusinessResult br)
        {
            br = new BusinessResult();
            // The insurance group needs at least one rate row; with none, a single group-level
            // error is added and no row is checked.
            if (vueEmprunt.TauxAssurances.Count > 0)
            {
                // True when any row carries a rate. It decides whether a row with neither rate nor
                // amount is reported as missing a rate or missing an amount.
                var contientUnTaux = !vueEmprunt.TauxAssurances.IsNullOrEmpty() && vueEmprunt.TauxAssurances.Any(ta => ta.Taux.HasValue);
                foreach (var tauxVueCourante in vueEmprunt.TauxAssurances)
                {
                    VerifierCompletudeTauxEtendu(tauxVueCourante.Entity, tauxVueCourante.Date, tauxVueCourante.Taux, tauxVueCourante.Montant, contientUnTaux, out BusinessResult brTaux);
                    br.Merge(brTaux);
                }
            }
            else
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.TauxOuMontantAssuranceObligatoire, 
                    BusinessViolationLevel.Error, EmpruntsErrorsCodes.TauxOuMontantAssuranceObligatoire);
            }
        }

        public static void VerifierGroupeAutresFrais(EmpruntSaisieVisuelView vueEmprunt, out BusinessResult br)
        {
            br = new BusinessResult();
            // Same logic as the insurance group, applied to the other-fees rate rows, with its own
            // group-level error when there are no rows.
            if (vueEmprunt.TauxAutresFrais.Count > 0)
            {
                var contientUnTaux = !vueEmprunt.TauxAutresFrais.IsNullOrEmpty() && vueEmprunt.TauxAutresFrais.Any(ta => ta.Taux.HasValue);
                foreach (var tauxVueCourante in vueEmprunt.TauxAutresFrais)
                {
                    VerifierCompletudeTauxEtendu(tauxVueCourante.Entity, tauxVueCourante.Date, tauxVueCourante.Taux, tauxVueCourante.Montant, contientUnTaux, out BusinessResult brTaux);
                    br.Merge(brTaux);
                }
            }
            else
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.TauxOuMontantAutresFraisObligatoire, BusinessViolationLevel.Error, 
                    EmpruntsErrorsCodes.TauxOuMontantAutresFraisObligatoire);
            }
        }

        /// <summary>
        /// Groups run in order: identification, characteristics, capital and interest, then
        /// insurance and fees. Each group runs only if nothing before it reported a violation, so
        /// the user sees the errors of the first failing group only.
        /// </summary>
        public static void ValiderEmprunt(EmpruntSaisieVisuelView vueEmprunt, out BusinessResult br)
        {
            br = new BusinessResult();
            br.Merge(VerifierGroupeIdentification(vueEmprunt));
            if (br.HasViolations() == false)
            {
                br.Merge(VerifierGroupeCaracteristiques(vueEmprunt));
            }
            if (br.HasViolations() == false)
            {
                br.Merge(VerifierGroupeCapitalEtInteret(vueEmprunt));
            }
            if (br.HasViolations() == false)
            {
                br.Merge(VerifierGroupeAssuranceEtAutresFrais(vueEmprunt));
            }
        }

        public static BusinessResult VerifierGroupeIdentification(EmpruntSaisieVisuelView vue)
        {
            var br = new BusinessResult();
            // Presence checks use literal property names on the identification tab. An account
            // equal to Guid.Empty counts as missing.
            if (!vue.DateRealisation.HasValue)
            {
                br.EntitiesRef[vue.Entity].PropertiesRef["DateRealisation"].Violations.Add(BusinessErrorKindsCompta.Emprunts.DateRealisationAbsente,
                    BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateRealisationAbsente);
            }
            if (!vue.MontantEmprunte.HasValue)
            {
                br.EntitiesRef[vue.Entity].PropertiesRef["MontantEmprunte"].Violations.Add(BusinessErrorKindsCompta.Emprunts.MontantEmprunteAbsent,
                    BusinessViolationLevel.Error, EmpruntsErrorsCodes.MontantEmprunteAbsent);
            }
            if (!vue.Compte.HasValue || vue.Compte.Equals(Guid.Empty))
            {
                br.EntitiesRef[vue.Entity].PropertiesRef["Compte"].Violations.Add(BusinessErrorKindsCompta.Emprunts.CompteEmpruntObligatoire,
                    BusinessViolationLevel.Error, EmpruntsErrorsCodes.CompteEmpruntObligatoire);
            }
            // The detailed field checks run only in creation mode and not during modification in
            // creation. They can add more violations to the same properties as the presence
            // checks.
            if (vue.ModeCreation && !vue.ModeModificationEnCreation)
            {
                VerifierDateRealisation(vue.DateRealisation, vue.Simulation, vue, br);
                VerifierNumero(vue.Numero, vue, br);
                VerifierCompteEmprunt(vue.Compte, vue, br);
                VerifierMontantEmprunte(vue.MontantEmprunte, vue, br);
            }
            return br;
        }

        public static BusinessResult VerifierGroupeCaracteristiques(EmpruntSaisieVisuelView vue)
        {
            var br = new BusinessResult();
            // Realisation date and borrowed amount are checked again under the characteristics tab
            // property names, so their errors also appear on that tab.
            if (vue.DateRealisation == null)
            {
                br.EntitiesRef[vue.Entity].PropertiesRef["DateRealisationOngletCaracteristiques"].Violations.Add(BusinessErrorKindsCompta.Emprunts.DateRealisationAbsente,
                    BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateRealisationAbsente);
            }
            if (vue.MontantEmprunte == null)
            {
                br.EntitiesRef[vue.Entity].PropertiesRef["MontantEmprunteOngletCaracteristiques"].Violations.Add(BusinessErrorKindsCompta.Emprunts.MontantEmprunteAbsent,
                    BusinessViolationLevel.Error, EmpruntsErrorsCodes.MontantEmprunteAbsent);
            }
            if (vue.Periodicite == null)
            {
                br.EntitiesRef[vue.Entity].PropertiesRef["Periodicite"].Violations.Add(BusinessErrorKindsCompta.Emprunts.PeriodiciteObligatoire,
                    BusinessViolationLevel.Error, EmpruntsErrorsCodes.PeriodiciteObligatoire);
            }
            // The period count must be above 0, while an initial rate of 0 is accepted and only a
            // negative rate is refused.
            if (vue.NombrePeriodes == null || vue.NombrePeriodes <= 0)
            {
                br.EntitiesRef[vue.Entity].PropertiesRef["NombrePeriodes"].Violations.Add(BusinessErrorKindsCompta.Emprunts.NombrePeriodesObligatoire,
                    BusinessViolationLevel.Error, EmpruntsErrorsCodes.NombrePeriodesObligatoire);
            }
            if (vue.TauxInitial == null || vue.TauxInitial < 0)
            {
                br.EntitiesRef[vue.Entity].PropertiesRef["TauxInitial"].Violations.Add(BusinessErrorKindsCompta.Emprunts.TauxInteretsObligatoire,
                    BusinessViolationLevel.Error, EmpruntsErrorsCodes.TauxInteretsObligatoire);
            }
            if (vue.Date1ereEcheanceCapital == null)
            {
                br.EntitiesRef[vue.Entity].PropertiesRef["Date1ereEcheanceCapital"].Violations.Add(BusinessErrorKindsCompta.Emprunts.Date1ereEcheanceObligatoire,
                    BusinessViolationLevel.Error, EmpruntsErrorsCodes.Date1ereEcheanceObligatoire);
            }
            return br;
        }

        public static BusinessResult VerifierGroupeCapitalEtInteret(EmpruntSaisieVisuelView vue)
        {
            var br = new BusinessResult();
            // With deferral on, only the error-level violations (AllErrors) of the deferral check
            // are attached, to NombrePeriodesDiffere.
            if (vue.GestionDiffere)
            {
                var br1 = new BusinessResult();
                CaracteristiquesEmpruntExterneRules.VerifierNombrePeriodesDiffere(vue.TypeDiffere, vue.DateRealisation, vue.Date1ereEcheanceCapital,
                    vue.Periodicite, vue.TypePaiementInterets, vue.NombrePeriodes, out br1);
                if (br1.HasViolations())
                {
                    br.EntitiesRef[vue.Entity].PropertiesRef[EmpruntSaisieVisuelView.NombrePeriodesDiffereProperty.Name].Violations
                        .Merge(br1.AllErrors());
                }
            }
            if (vue.GestionPaliers)
            {
                var br1 = new BusinessResult();
                decimal? montantTotalPalier = null;
                // Only the first step's date, at index 0, is checked here.
                if (vue.Paliers != null && vue.Paliers.Count > 0)
                    VerifierDatePalier(vue, vue.Paliers[0].Date, 0,out br1);

                br.Merge(br1);

                // Sums every step amount and compares the total with the borrowed amount. Example:
                // steps of 600 and 400 give 1000 against the loan's amount. This group runs only
                // after identification passed, which requires the borrowed amount.
                foreach (var palier in vue.Paliers)
                {
                    if (montantTotalPalier == null)
                    {
                        montantTotalPalier = palier.Montant.Value;
                    }
                    else
                    {
                        montantTotalPalier = montantTotalPalier + palier.Montant.Value;
                    }
                }
                if (montantTotalPalier != null)
                {
                    CaracteristiquesEmpruntRules.VerifierCumulMontantPalierEmprunt(montantTotalPalier.Value, vue.MontantEmprunte.Value, out br1);
                    br.Merge(br1);
                }
            }
            return br;
        }

        public static BusinessResult VerifierGroupeAssuranceEtAutresFrais(EmpruntSaisieVisuelView vue)
        {
            var br = new BusinessResult();
            BusinessResult br1;
            // The insurance and other-fees groups are checked independently, and both results are
            // merged.
            if (vue.GestionAssurances)
            {
                VerifierGroupeAssurance(vue, out br1);
                br.Merge(br1);
            }
            if (vue.GestionAutresFrais)
            {
                VerifierGroupeAutresFrais(vue, out br1);
                br.Merge(br1);
            }
            return br;
        }

        public static BusinessResult VerifierEcheancier(EmpruntSaisieVisuelView vue)
        {
            var br = new BusinessResult();
            // An empty schedule means it has not been computed; this is reported as a single
            // error.
            if (vue.Echeancier.Count <= 0)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.EcheancierNonCalcule, BusinessViolationLevel.Error, 
                    EmpruntsErrorsCodes.EcheancierNonCalcule);
            }
            return br;
        }

        public static void ModifierCompteBanqueParDefaut(EmpruntSaisieVisuelView vueEmprunt, Guid? idCompteEmprunt, CompteDataProvider cptGeneralDataProvider, CompteEmpruntDataProvider compteEmpruntDataProvider, RadicalEmpruntDataProvider radicalEmpruntDataProvider, out BusinessResult br)
        {
            br = new BusinessResult();
            Compte compteCorrespondance = null;
            string numeroCompteCorrespondance;
            // Without a loan account there is nothing to derive, and the result stays empty.
            if (!idCompteEmprunt.HasValue)
                return;

            // The bank account number is derived from the loan account with the dossier's account
            // number length. The account is then looked up or created, and copied into the
            // CptBanque sub-view.
            numeroCompteCorrespondance = compteEmpruntDataProvider.ObtenirCompteBanque(idCompteEmprunt, vueEmprunt.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, radicalEmpruntDataProvider, out br);
            compteCorrespondance = CreerCompteCorrespondanceSiInexistant(vueEmprunt, idCompteEmprunt, numeroCompteCorrespondance, ObtenirLibelleCompteBanque, cptGeneralDataProvider, compteEmpruntDataProvider, radicalEmpruntDataProvider, vueEmprunt.Module, out br);
            if (br.HasViolations())
                return;

            ModifierVueCompteGeneral(vueEmprunt.CptBanque, compteCorrespondance);
        }

        private static string ObtenirLibelleCompteBanque(RadicalEmpruntStandard radicalEmpruntStandard)
        {
            return radicalEmpruntStandard?.LibelleCompteBanque;
        }

        public static void ModifierCompteAttenteParDefaut(EmpruntSaisieVisuelView vueEmprunt, Guid? idCompteEmprunt, string numeroCompteAttente, CompteDataProvider cptGeneralDataProvider, CompteEmpruntDataProvider compteEmpruntDataProvider, RadicalEmpruntDataProvider radicalEmpruntDataProvider, IObjectProvider contexte, out BusinessResult br)
        {
            // Same flow as the bank account, except that the suspense account number is supplied
            // by the caller and the context is passed in explicitly; the account is copied into
            // CptAttente.
            Compte compteCorrespondance = CreerCompteCorrespondanceSiInexistant(vueEmprunt, idCompteEmprunt, numeroCompteAttente, ObtenirLibelleCompteAttente, cptGeneralDataProvider, compteEmpruntDataProvider, radicalEmpruntDataProvider, contexte, out br);
            if (br.HasViolations())
                return;

            ModifierVueCompteGeneral(vueEmprunt.CptAttente, compteCorrespondance);
        }

        /// <summary>
        /// Remaining capital is the starting total plus the rounded capital of every schedule line,
        /// minus the capital of lines both paid and locked as capital paid. With an empty schedule,
        /// the borrowed amount is used instead of the total.
        /// </summary>
        public static decimal SoldeCapitalARembourser(decimal montantEmprunte, decimal totalCapitalEmprunt, ListView<EcheanceSaisieVisuelView> vueEcheancier, IObjectProvider contexte)
        {
            decimal totalCapitalRembourse = 0M;
            decimal echCapital = 0M;

            if (vueEcheancier.Count > 0)
            {
                foreach (var e in vueEcheancier)
                {
                    if (e.MontantCapital != null)
                    {
                        echCapital = e.MontantCapital.Value.ArrondirMontant(contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                        if (e.Statut == EnumStatutEcheanceEmprunt.Paye && e.TypeVerrouillage == EnumTypeVerrouillageEcheanceEmprunt.VerrouilleCapitalPaye)
                        {
                            if (e.MontantCapital != null)
                            {
                                totalCapitalRembourse += echCapital;
                            }
                        }
                        totalCapitalEmprunt += echCapital;
                    }
                }
            }
            else
            {
                totalCapitalEmprunt = montantEmprunte;
            }

            return (totalCapitalEmprunt - totalCapitalRembourse).ArrondirMontant(contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
        }
        public static bool ObtenirRecalculEcheancierNecessaire(EmpruntSaisieVisuelView vueEmprunt)
        {
            return vueEmprunt.RecalculEcheancierNecessaire;
        }
        public static DateTime ObtenirDateRecalculParDefaut(EmpruntSaisieVisuelView vueEmprunt)
        {
            // Earliest due date among pending lines, or else the first capital due date.
            // DateTime.MinValue is returned when neither exists, or when every pending date is
            // null, since Min ignores nulls and then yields null.
            DateTime? dateRecalculDefaut = null;

            var dateEcheancesAAmortir = vueEmprunt.Echeancier
                .Where(e => e.Statut == EnumStatutEcheanceEmprunt.EnAttente)
                .Select(e => e.DateEcheance);

            if (dateEcheancesAAmortir.Any())
                dateRecalculDefaut = dateEcheancesAAmortir.Min();
            else
                dateRecalculDefaut = vueEmprunt.Date1ereEcheanceCapital;

            return dateRecalculDefaut.GetValueOrDefault();
        }

        /// <summary>
        /// Converts the release rows' updating entities into business releases when there are any.
        /// Otherwise null goes to EmpruntRules, which makes the final computation.
        /// </summary>
        public static decimal Obtenir1erMontantCapitalInitial(decimal montantEmprunte, ListView<DeblocageCapitalSaisieVisuelView> deblocages)
        {
            IEnumerable<DeblocageCapitalEmprunt> listeDeblocagesEmprunt = null;
            if (deblocages.IsNotNullOrEmpty())
                listeDeblocagesEmprunt = EmpruntAdaptateur.ObtenirListeDeblocagesCapital(deblocages.Select(o => o.UpdatingEntity));

            return EmpruntRules.Obtenir1erMontantCapitalInitial(montantEmprunte, listeDeblocagesEmprunt);
        }
        /// <summary>
        /// Returns the end date of the last closed or archived fiscal year. Without one, it returns
        /// the day before the first open year starts (a year starting on the 1st of a month gives
        /// the last day of the previous month). It returns null when neither year exists or a load
        /// fails.
        /// </summary>
        public static BusinessResult<DateTime?> ObtenirDateFinDernierExerciceClos(Guid dossierId, IObjectProvider moduleObjectProvider)
        {
            BusinessResult<DateTime?> br = new BusinessResult<DateTime?>();
            BusinessResult<Exercice> brBase = moduleObjectProvider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerDernierExerciceClosOuArchive(dossierId);
            br.Merge(brBase);
            if (!br.IsSuccess)
            {
                return br;
            }
            if (brBase.Value == null)
            {
                BusinessResult<Exercice> brBase2 = moduleObjectProvider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(dossierId);
                br.Merge(brBase2);
                if (!br.IsSuccess ||
                    brBase2.Value == null)
                {
                    br.Value = null;
                    return br;
                }
                br.Value = brBase2.Value.DtDeb.AddDays(-1.0);
            }
            else
                br.Value = brBase.Value.DtFin;
            return br;
        }
        public static void ValiderSousEntitesEmprunt(EmpruntSaisieVisuelView vue)
        {
            // For each sub-list in edit, the current row is moved to another row and then back to
            // its original position. Position 0 goes to the last row, any other to the first, so
            // the cursor leaves the edited row before returning.
            int positionCourante;
            if (vue.Paliers != null && vue.Paliers.IsEditing)
            {
                positionCourante = vue.Paliers.CurrentPosition;
                if (positionCourante == 0)
                    vue.Paliers.MoveCurrentToLast();
                else
                    vue.Paliers.MoveCurrentToFirst();

                vue.Paliers.MoveCurrentToPosition(positionCourante);
            }
            if (vue.DeblocagesCapital != null && vue.DeblocagesCapital.IsEditing)
            {
                positionCourante = vue.DeblocagesCapital.CurrentPosition;
                if (positionCourante == 0)
                    vue.DeblocagesCapital.MoveCurrentToLast();
                else
                    vue.DeblocagesCapital.MoveCurrentToFirst();

                vue.DeblocagesCapital.MoveCurrentToPosition(positionCourante);
            }
            if (vue.TauxInterets != null && vue.TauxInterets.IsEditing)
            {
                positionCourante = vue.TauxInterets.CurrentPosition;
                if (positionCourante == 0)
                    vue.TauxInterets.MoveCurrentToLast();
                else
                    vue.TauxInterets.MoveCurrentToFirst();

                vue.TauxInterets.MoveCurrentToPosition(positionCourante);
            }
            if (vue.TauxAssurances != null && vue.TauxAssurances.IsEditing)
            {
                positionCourante = vue.TauxAssurances.CurrentPosition;
                if (positionCourante == 0)
                    vue.TauxAssurances.MoveCurrentToLast();
                else
                    vue.TauxAssurances.MoveCurrentToFirst();

                vue.TauxAssurances.MoveCurrentToPosition(positionCourante);
            }
            if (vue.TauxAutresFrais != null && vue.TauxAutresFrais.IsEditing)
            {
                positionCourante = vue.TauxAutresFrais.CurrentPosition;
                if (positionCourante == 0)
                    vue.TauxAutresFrais.MoveCurrentToLast();
                else
                    vue.TauxAutresFrais.MoveCurrentToFirst();

                vue.TauxAutresFrais.MoveCurrentToPosition(positionCourante);
            }
            if (vue.Echeancier != null && vue.Echeancier.IsEditing)
            {
                positionCourante = vue.Echeancier.CurrentPosition;
                if (positionCourante == 0)
                    vue.Echeancier.MoveCurrentToLast();
                else
                    vue.Echeancier.MoveCurrentToFirst();

                vue.Echeancier.MoveCurrentToPosition(positionCourante);
            }
        }

        /// <summary>
        /// Asks the fiscal-year provider which year of the current dossier the realisation date
        /// falls in. Its id is returned only when CheckBusinessResult accepts the result and a year
        /// was found; otherwise the result is null.
        /// </summary>
        public static Guid? ObtenirIdExerciceDeCreation(EmpruntSaisieVisuelView vue, DateTime dateRealisation)
        {
            var filtreExercices = new FiltreExercice();
            filtreExercices.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            
            var brExercice = vue.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).
                ObtenirExerciceCreation(filtreExercices, dateRealisation);
            
            if (vue.CheckBusinessResult(brExercice) && brExercice.Value != null)
                return brExercice.Value.Id;            
            else
                return null;
        }

        private static string ObtenirLibelleCompteAttente(RadicalEmpruntStandard radicalEmpruntStandard)
        {
            return radicalEmpruntStandard?.LibelleCompteAttente;
        }

        /// <summary>
        /// Checks that the account number exists for the current dossier and its default fiscal
        /// year.
        /// </summary>
        private static Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte
            CreerCompteCorrespondanceSiInexistant(EmpruntSaisieVisuelView vueEmprunt, Guid? idCompteEmprunt, string numeroCompte
            , Func<RadicalEmpruntStandard, string> methodeObtenirLibelleCompte
            , CompteDataProvider cptGeneralDataProvider, CompteEmpruntDataProvider compteEmpruntDataProvider
            , RadicalEmpruntDataProvider radicalEmpruntDataProvider, IObjectProvider contexte, out BusinessResult br)
        {
            br = new BusinessResult();

            Compte compte = null;

            FournisseurDonneesParametresGeneraux fournisseurDonneesParametres = contexte.InstanceFor<FournisseurDonneesParametresGeneraux>(FournisseurDonneesParametresGeneraux.Description);
            FournisseurDonneesEcritureEtalons fournisseurDonneesEcritureEtalons = contexte.InstanceFor<FournisseurDonneesEcritureEtalons>(FournisseurDonneesEcritureEtalons.Description);
            BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> brCompte = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.ControlerExistenceCompte(vueEmprunt.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, vueEmprunt.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id, numeroCompte, true, true, true, vueEmprunt.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, fournisseurDonneesParametres, fournisseurDonneesEcritureEtalons);
            compte = brCompte.Value;
            br.Merge(brCompte);
            // When the lookup succeeds but finds no account, the user is asked to confirm creation
            // and a modal account form creates it. If the user declines, null is returned. The
            // returned result holds only the existence check.
            if (brCompte.IsSuccess && brCompte.Value == null)
            {
                if (DialogBox.Confirm("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.Lookups.QuestionCreationCompte", numeroCompte) == System.Windows.MessageBoxResult.OK)
                {
                    brCompte.Value = new ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm().CreerCompteModale(numeroCompte);
                    compte = brCompte.Value;
                }
            }
            return compte;
        }

        /// <summary>
        /// Copies the account number and the fiscal-year label into the account sub-view and resets
        /// its Id to Guid.Empty. Nothing happens when either side is null.
        /// </summary>
        private static void ModifierVueCompteGeneral(CptGeneralVisuelView destination, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte source)
        {
            if (source != null && destination != null)
            {
                destination.BeginEdit();
                destination.Cpt = source.CompteInfosBase.Compte;
                destination.Libelle = source.CompteInfosExercice.Libelle;
                destination.Id = Guid.Empty;
            }
        }

        /// <summary>
        /// A missing date is the only error reported for a row, and the method returns at once. A
        /// row with a date but neither rate nor amount is flagged on Taux if any row of the group
        /// has a rate, and on Montant otherwise.
        /// </summary>
        public static void VerifierCompletudeTauxEtendu(TauxEtenduSaisieVisuel tauxVisuel, DateTime? date, decimal? taux, decimal? montant, Boolean contientTaux, out BusinessResult br)
        {
            br = new BusinessResult();
            if (date == null)
            {
                br.EntitiesRef[tauxVisuel].PropertiesRef[TauxSaisieVisuelView.DateProperty.Name].Violations.Add(BusinessErrorKindsCompta.Emprunts.DateObligatoire,
                    BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateObligatoire);
                return;
            }
            if (taux == null && montant == null)
            {
                if (contientTaux)
                {
                    br.EntitiesRef[tauxVisuel].PropertiesRef[TauxSaisieVisuelView.TauxProperty.Name].Violations.Add(BusinessErrorKindsCompta.Emprunts.TauxObligatoire,
                        BusinessViolationLevel.Error, EmpruntsErrorsCodes.TauxObligatoire);
                }
                else
                {
                    br.EntitiesRef[tauxVisuel].PropertiesRef[TauxEtenduSaisieVisuelView.MontantProperty.Name].Violations.Add(BusinessErrorKindsCompta.Emprunts.MontantObligatoire,
                        BusinessViolationLevel.Error, EmpruntsErrorsCodes.MontantObligatoire);
                }
            }
        }
        /// <summary>
        /// Reports at most one violation: a missing date takes priority over a missing amount, and
        /// nothing is added when both are present.
        /// </summary>
        public static void VerifierPresenceDateMontant(object entite, string nomProprieteDate, string nomProprieteMontant, DateTime? date, decimal? montant,
            out BusinessResult br)
        {
            br = new BusinessResult();
            if (date == null || montant == null)
            {
                if (date == null)
                {
                    br.EntitiesRef[entite].PropertiesRef[nomProprieteDate].Violations.Add(BusinessErrorKindsCompta.Emprunts.DateObligatoire,
                        BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateObligatoire);
                    return;
                }
                if (montant == null)
                {
                    br.EntitiesRef[entite].PropertiesRef[nomProprieteMontant].Violations.Add(BusinessErrorKindsCompta.Emprunts.MontantObligatoire,
                        BusinessViolationLevel.Error, EmpruntsErrorsCodes.MontantObligatoire);
                    return;
                }
            }
        }

        /// <summary>
        /// A step with no date is always editable; a dated step goes through all three lock checks.
        /// </summary>
        public static Boolean EstDateSaisiePalierModifiable(PalierSaisieVisuelView palierSaisieVisuelView)
        {
            var isSaisiePalierModifiable = true;
            var empruntView = palierSaisieVisuelView.ParentView as EmpruntSaisieVisuelView;

            if (palierSaisieVisuelView.Date != null)
                isSaisiePalierModifiable = EstPalierModifiable(empruntView, palierSaisieVisuelView);

            return isSaisiePalierModifiable;
        }

        /// <summary>
        /// A step is editable only if no loan visa, no module visa and no closed creation year
        /// covers its date. Each check blocks dates on or before its reference date.
        /// </summary>
        internal static Boolean EstPalierModifiable(IEmpruntVisaExercice empruntVisaExercice, IDate palierDate)
        {
            return EstPalierModifiableCauseVisaEmprunt(empruntVisaExercice, palierDate) &&
                EstPalierModifiableCauseVisaModule(empruntVisaExercice, palierDate) &&
                EstPalierModifiableCauseClotureExercice(empruntVisaExercice, palierDate);
        }

        internal static Boolean EstPalierModifiableCauseVisaEmprunt(IEmpruntVisaExercice empruntVisaExercice, IDate palierDate)
        {
            // Blocked when the loan has a visa and the step date is on or before the reference
            // date of the loan's last visa.
            if (empruntVisaExercice.VisaEmpruntExiste && palierDate.Date.IsLessThanOrEqualTo(empruntVisaExercice.DernierVisaEntite.DateReference))
                return false;
            return true;
        }

        internal static Boolean EstPalierModifiableCauseVisaModule(IEmpruntVisaExercice empruntVisaExercice, IDate palierDate)
        {
            // Blocked when the module has a visa and the step date is on or before the reference
            // date of the last module visa.
            if (empruntVisaExercice.VisaModuleEmpruntExiste)
            {
                var dernierVisaModule = empruntVisaExercice.ObtenirDernierVisaModule();
                if (palierDate.Date.IsLessThanOrEqualTo(dernierVisaModule.DateReference))
                    return false;
            }
            return true;
        }

        internal static Boolean EstPalierModifiableCauseClotureExercice(IEmpruntVisaExercice empruntVisaExercice, IDate palierDate)
        {
            // Blocked when the creation fiscal year is closed and the step date is on or before
            // its end date; a missing closed flag counts as not closed.
            if (empruntVisaExercice.EstExerciceCreationClos.GetValueOrDefault())
            {
                var exerciceCreationEmprunt = empruntVisaExercice.ObtenirExercice();
                if (exerciceCreationEmprunt != null && palierDate.Date.IsLessThanOrEqualTo(exerciceCreationEmprunt.DtFin))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns only the date-and-amount presence check for the step; the violation is attached
        /// to the step entity's Date or Montant property.
        /// </summary>
        public static BusinessResult VerifierDatePalierEstCorrect(PalierSaisieVisuelView palierSaisieVisuelView,
            string messageId)
        {
            VerifierPresenceDateMontant(palierSaisieVisuelView.Entity, PalierSaisieVisuelView.DateProperty.Name,
                PalierSaisieVisuelView.MontantProperty.Name, palierSaisieVisuelView.Date,
                palierSaisieVisuelView.Montant, out BusinessResult br);
            return br;
        }

        private static void CalculerEtRemplirVueEcheancier(EmpruntSaisieVisuelView vueEmprunt)
        {
            Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt = new Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt();
            // Interest, complementary info and accrued interest are always included; each optional
            // group adds its flags only when it is enabled, so disabled groups do not feed the
            // computation.
            var criteresEtendue = (EnumCriteresEtendueEmprunt.InfosComplementaires | EnumCriteresEtendueEmprunt.TauxInteretEmprunt | EnumCriteresEtendueEmprunt.TauxInteretsformulaires | EnumCriteresEtendueEmprunt.InteretsCourus);
            if (vueEmprunt.GestionAssurances)
                criteresEtendue |= (EnumCriteresEtendueEmprunt.AssuranceEmprunt | EnumCriteresEtendueEmprunt.TauxAssuranceEmprunt);
            if (vueEmprunt.GestionAutresFrais)
                criteresEtendue |= (EnumCriteresEtendueEmprunt.AutresFraisEmprunt | EnumCriteresEtendueEmprunt.TauxAutresFraisEmprunt);
            if (vueEmprunt.GestionDeblocagesCapital)
                criteresEtendue |= EnumCriteresEtendueEmprunt.DeblocagesCapitalEmprunt;
            if (vueEmprunt.GestionPaliers)
                criteresEtendue |= EnumCriteresEtendueEmprunt.PalierEmprunt;

            // The business loan is built from the view's updating entity, converted into
            // accounting criteria and computed with the dossier's amount decimals.
            EmpruntAdaptateur.ValoriserEmpruntMetierAPartirEmpruntVisuel(emprunt, vueEmprunt.UpdatingEntity, criteresEtendue);
            Lanlavik.Compta.MoteurComptable.Emprunt.CriteresCalculEcheancierEmpruntComptable criteres = new ValoriserEmpruntComptable().ValoriserCriteresCalculEcheancierEmpruntComptable(emprunt.CriteresCalculEcheancier);
            List<EcheanceEmprunt> lesEcheances = EcheancierComptaRules.CalculEcheancier(criteres, vueEmprunt.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);

            // When a last closed fiscal year exists, schedule lines due before its end date are
            // marked as repaid.
            if (vueEmprunt.DateFinDernierExerciceClos != null)
            {
                EcheancierComptaRules.RembourserEcheancesAvantDate(lesEcheances, vueEmprunt.DateFinDernierExerciceClos.Value);
            }

            // The view's schedule is emptied before the new lines are added, so lines are not
            // doubled. Each line carries only complementary info and interest rates, and the
            // recalculation flag is cleared at the end.
            EcheancierEmpruntRulesVisuel.ViderEcheancier(vueEmprunt.Echeancier, vueEmprunt.Module as SaisieEmpruntModule);

            foreach (var echeanceMetier in lesEcheances)
            {
                var echeanceVisuelle = new EcheanceSaisieVisuel();

                EmpruntAdaptateur.ValoriserEcheanceVisuelAPartirEcheanceMetier(echeanceVisuelle, echeanceMetier
                    , sousEntites: (EnumCriteresEtendueEmprunt.InfosComplementaires | EnumCriteresEtendueEmprunt.TauxInteretEmprunt));
                vueEmprunt.Echeancier.AddEntity(echeanceVisuelle);
            }
            vueEmprunt.RecalculEcheancierNecessaire = false;
        }

        #endregion

        #region Echeancier

        public static void CalculerEcheancier(EmpruntSaisieVisuelView vue, SaisieEmpruntModule module)
        {
            var calculerEtRemplirVue = true;
            // A view in edit must validate under the current culture before its edit is ended. If
            // validation fails, nothing is computed and the existing schedule is left as it is.
            if (vue.IsEditing)
            {
                if (vue.Validate(CultureInfo.CurrentCulture))
                    vue.EndEdit();
                else
                    calculerEtRemplirVue = false;
            }
            if (calculerEtRemplirVue)
            {
                #region Calcul & Remplissage Vue Echeancier

                CalculerEtRemplirVueEcheancier(vue);

                #endregion

                #region Tri Echeancier

                // The lines are numbered for sorting before the sort is set up, and the module
                // totals are refreshed last, once the schedule is filled.
                EcheancierEmpruntRulesVisuel.NumeroterVueEcheancierPourLeTri(vue.Echeancier);
                EcheancierEmpruntRulesVisuel.InitialiserTriEcheancier(vue.Echeancier);

                #endregion

                module.InitialiserDataTotalEcheancier();
            }
        }


        #endregion

        /// <summary>
        /// Fills the first release row with the realisation date and the borrowed amount, only
        /// where its fields are still empty.
        /// </summary>
        public static void ObtenirValeursParDefaut1ereLigneDeblocage(DeblocageCapitalSaisieVisuelView deblocage, DateTime? dateRealisationEmprunt, decimal? montantEmprunt)
        {
            if (!deblocage.Date.HasValue)
                deblocage.Date = dateRealisationEmprunt;
            if (!deblocage.Montant.HasValue)
                deblocage.Montant = montantEmprunt;
        }

        /// <summary>
        /// The first step takes the first capital due date and the borrowed amount when they are
        /// missing. It takes the loan's period count when its own count is 0 or below.
        /// </summary>
        public static void ObtenirValeursParDefaut1ereLignePalier(Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.PalierSaisieVisuel palierVisuel, PalierSaisieVisuelView vuePalier, DateTime? date1ereEcheanceCapitalEmprunt, int? nombrePeriodesEmprunt, decimal? montantEmprunt)
        {
            if (!palierVisuel.Date.HasValue)
                palierVisuel.Date = date1ereEcheanceCapitalEmprunt;
            if (vuePalier.NombrePeriodesPalier <= 0 && nombrePeriodesEmprunt.HasValue)
                vuePalier.NombrePeriodesPalier = nombrePeriodesEmprunt.Value;
            if (!palierVisuel.Montant.HasValue)
                palierVisuel.Montant = montantEmprunt;
        }

        public static void ObtenirValeursParDefaut1ereLigneInterets(TauxSaisieVisuelView interet, DateTime? dateRealisationEmprunt, decimal? tauxInitialEmprunt)
        {
            // Nothing is done when the row already has the realisation date and the initial rate.
            if (!DateHelper.IsEqualTo(interet.Date, dateRealisationEmprunt) ||
                (interet.Taux != tauxInitialEmprunt))
            {
                if (interet.Module is SaisieEmpruntModule saisieEmpruntModule)
                {
                    // Three module states are included before the row is written and excluded in
                    // the finally block, even if a write throws.
                    saisieEmpruntModule.States.Include(SaisieEmpruntModule.DateSansChangingChanged);
                    saisieEmpruntModule.States.Include(SaisieEmpruntModule.TauxInitialSansChangingChanged);
                    saisieEmpruntModule.States.Include(SaisieEmpruntModule.IdSansChangingChanged);
                }

                try
                {
                    // A row in edit is written through its normal setters. Otherwise
                    // SetValueWithoutEdit writes the values without opening an edit. In both cases
                    // a null or empty Id gets a new Guid.
                    if (interet.IsEditing)
                    {
                        interet.Taux = tauxInitialEmprunt;
                        interet.Date = dateRealisationEmprunt;

                        if (GuidHelper.IsNullOrEmpty(interet.Id))
                            interet.Id = Guid.NewGuid();
                    }
                    else
                    {
                        interet.SetValueWithoutEdit(TauxSaisieVisuelView.TauxProperty, tauxInitialEmprunt);
                        interet.SetValueWithoutEdit(TauxSaisieVisuelView.DateProperty, dateRealisationEmprunt);
                        if (GuidHelper.IsNullOrEmpty(interet.Id))
                            interet.SetValueWithoutEdit(TauxSaisieVisuelView.IdProperty, Guid.NewGuid());
                    }
                }
                finally
                {
                    if (interet.Module is SaisieEmpruntModule moduleSaisieEmprunt)
                    {
                        moduleSaisieEmprunt.States.Exclude(SaisieEmpruntModule.DateSansChangingChanged);
                        // The finally block excludes all three states, so after this method the
                        // date, taux-initial and id states are cleared.
                        moduleSaisieEmprunt.States.Exclude(SaisieEmpruntModule.TauxInitialSansChangingChanged);
                        moduleSaisieEmprunt.States.Exclude(SaisieEmpruntModule.IdSansChangingChanged);
                    }
                }
            }
        }
    }
}
