/*
 * Handles property changes on the loan entry view. The Changing handlers check a proposed value
 * and either merge violations into the event or cancel the change and throw them. The Changed
 * handlers copy the new value into dependent fields, or set up or empty the matching option group,
 * and every one of them sets RecalculEcheancierNecessaire. Two Module.States flags turn checks off
 * while they are active: AnnulEvnmDate1ereEcheanceCapital for the first capital due date and
 * AnnulEvnmNbPeriodeDiffere for the deferral period count. Handlers that write
 * NombrePeriodesDiffere themselves turn the second flag on around the write, so its Changing check
 * does not fire on their own update.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Data;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    public partial class EmpruntSaisieVisuelView : EntityViewBase<EmpruntSaisieVisuel>, IGedInterop, IEmpruntVisaExercice
    {

        /// <summary>
        /// Checks a proposed first capital due date. It does nothing when the value is cleared or
        /// the suppression flag is active. Violations are merged rather than thrown, so the change
        /// is not cancelled here.
        /// </summary>
        private static void Date1ereEcheanceCapitalProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> e)
        {
            if (e.ProposedValue.HasValue
                && !e.EntityView.Module.States.IsActive(AnnulEvnmDate1ereEcheanceCapital))
            {
                BusinessResult vViolations;
                // The check against the realisation date runs only when that date is known.
                if (e.EntityView.DateRealisation.HasValue)
                {
                    BusinessResult vDebutViolations;
                    CaracteristiquesEmpruntRules.VerifierDatePremierEcheanceCapital(e.ProposedValue.Value, e.EntityView.DateRealisation.Value, out vDebutViolations);
                    e.BusinessResult.Merge(vDebutViolations);
                }

                // This check runs even when DateRealisation is null, because the nullable value is
                // passed through as it is.
                CaracteristiquesEmpruntExterneRules.VerifierNombrePeriodesDiffere(e.EntityView.TypeDiffere, e.EntityView.DateRealisation, e.ProposedValue, e.EntityView.Periodicite, e.EntityView.TypePaiementInterets, e.EntityView.NombrePeriodes, out vViolations);
                e.BusinessResult.Merge(vViolations);

                if (e.EntityView.GestionPaliers)
                {
                    BusinessResult vPalierResult = new BusinessResult();
                    // Starts at index 1, so the first tier's date is never compared. It breaks at
                    // the first tier whose date falls on or before the proposed date, so at most
                    // one violation is added. For example, with three tiers where only the last is
                    // on or before the proposed date, one error is recorded.
                    for (int i = 1; i < e.EntityView.Paliers.Count; i++)
                    {
                        // The comparison uses DateOnly, so a tier on the same day as the proposed
                        // date counts as not later and is rejected.
                        if (DateHelper.IsLessThanOrEqualTo(e.EntityView.Paliers[i].Date, new DateTime?(e.ProposedValue.Value), DateComparisonType.DateOnly))
                        {
                            vPalierResult.Violations.Add(BusinessErrorKindsCompta.Emprunts.Date1ereEcheanceCapitalIncorrectInferieureDatePalier, BusinessViolationLevel.Error, EmpruntsErrorsCodes.Date1ereEcheanceCapitalIncorrectInferieureDatePalier);
                            break;
                        }
                    }

                    e.BusinessResult.Merge(vPalierResult);
                }

            }
        }

        /// <summary>
        /// Runs after the first capital due date changes. It updates the dependent fields, then
        /// always clears the property's violations and flags the schedule for rebuilding, even when
        /// the date was cleared.
        /// </summary>
        private static void Date1ereEcheanceCapitalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> e)
        {
            if (e.CurrentValue.HasValue
                && !e.EntityView.Module.States.IsActive(AnnulEvnmDate1ereEcheanceCapital))
            {
                // The capital date is copied to the first interest date when no interest date
                // exists yet, or when interest is paid at period end. In the second case any
                // existing interest date is overwritten.
                if (!e.EntityView.Date1ereEcheanceInterets.HasValue
                 || (e.EntityView.TypePaiementInterets == EnumTypePaiementEmprunt.FinPeriode && e.EntityView.Date1ereEcheanceInterets.HasValue))
                {
                    e.EntityView.Date1ereEcheanceInterets = e.CurrentValue.Value;
                }

                EmpruntRulesVisuel.MAJPaliers(e.EntityView);

                if (e.EntityView.GestionDiffere)
                {
                    // The flag stops NombrePeriodesDiffereProperty_Changing from checking the
                    // computed value. The finally block clears the flag even if the calculation
                    // throws, so later entries by the user are still checked.
                    e.EntityView.Module.States.Include(AnnulEvnmNbPeriodeDiffere);

                    try
                    {
                        e.EntityView.NombrePeriodesDiffere = CaracteristiquesEmpruntExterneRules.CalculerNombrePeriodesDiffere(e.EntityView.TypeDiffere, e.EntityView.DateRealisation, e.CurrentValue, e.EntityView.Periodicite, e.EntityView.TypePaiementInterets);
                    }
                    finally
                    {
                        e.EntityView.Module.States.Exclude(AnnulEvnmNbPeriodeDiffere);
                    }
                }
            }
            Date1ereEcheanceCapitalProperty.ClearViolations(e.EntityView);
            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        /// <summary>
        /// Runs on a toggle in either direction. If the characteristics group has violations, the
        /// toggle is cancelled and the violations are thrown.
        /// </summary>
        private static void GestionGroupeDonneeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> e)
        {
            BusinessResult vViolations = new BusinessResult();
            vViolations = EmpruntRulesVisuel.VerifierGroupeCaracteristiques(e.EntityView);

            if (vViolations.HasViolations())
            {
                // The cancellation is recorded before the result is thrown.
                e.CancelValue = true;
                e.EntityView.ThrowBusinessResult(vViolations);
            }

        }

        /// <summary>
        /// Turning deferral off empties the deferral group, and the suppression flag keeps the
        /// count's Changing check from running meanwhile. Turning it on also switches on interest
        /// details.
        /// </summary>
        private static void GestionDiffereProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> e)
        {
            if (!e.CurrentValue)
            {
                e.EntityView.Module.States.Include(AnnulEvnmNbPeriodeDiffere);

                try
                {
                    EmpruntRulesVisuel.ViderGroupeDiffere(e.EntityView);
                }
                finally
                {
                    e.EntityView.Module.States.Exclude(AnnulEvnmNbPeriodeDiffere);
                }
            }
            else
            {
                e.EntityView.GestionDetailsInterets = true;
            }

            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        /// <summary>
        /// Turning the option on sets up the release group, and turning it off empties it. The
        /// tier, insurance and other-fees handlers below follow the same pattern.
        /// </summary>
        private static void GestionDeblocagesCapitalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> e)
        {
            if (e.CurrentValue)
            {
                EmpruntRulesVisuel.InitialiserGroupeDeblocage(e.EntityView);
            }
            else
            {
                EmpruntRulesVisuel.ViderGroupeDeblocage(e.EntityView);
            }

            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        private static void GestionPaliersProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> e)
        {
            if (e.CurrentValue)
            {
                EmpruntRulesVisuel.InitialiserGroupePalier(e.EntityView);
            }
            else
            {
                EmpruntRulesVisuel.ViderGroupePalier(e.EntityView);
            }

            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        /// <summary>
        /// Only the off transition does anything beyond the recalculation flag; turning it on adds
        /// no rows.
        /// </summary>
        private static void GestionInteretsMultiplesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> e)
        {
            if (!e.CurrentValue)
            {
                EmpruntRulesVisuel.ViderGroupeTauxMultiple(e.EntityView);
            }

            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        /// <summary>
        /// Turning details off empties the extra-information group. This can also follow from
        /// GestionDiffereProperty_Changed, which only ever sets this property to true.
        /// </summary>
        private static void GestionDetailsInteretsProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> e)
        {

            if (!e.CurrentValue)
            {
                EmpruntRulesVisuel.ViderGroupeInfosComplementaires(e.EntityView);
            }
            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        private static void GestionAssurancesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> e)
        {
            if (e.CurrentValue)
            {
                EmpruntRulesVisuel.InitialiserGroupeAssurance(e.EntityView);
            }
            else
            {
                EmpruntRulesVisuel.ViderGroupeAssurance(e.EntityView);
            }

            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        private static void GestionAutresFraisProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> e)
        {
            if (e.CurrentValue)
            {
                EmpruntRulesVisuel.InitialiserGroupeAutresFrais(e.EntityView);
            }
            else
            {
                EmpruntRulesVisuel.ViderGroupeAutresFrais(e.EntityView);
            }

            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        /// <summary>
        /// A forced payment amount changes no other field here and only marks the schedule as
        /// stale.
        /// </summary>
        private static void MontantVersementForceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> e)
        {
            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        /// <summary>
        /// Checks the deferral period count against NombrePeriodes, unless the value is null or
        /// another handler has set the suppression flag.
        /// </summary>
        private static void NombrePeriodesDiffereProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?> e)
        {
            if (e.ProposedValue.HasValue
                && !e.EntityView.Module.States.IsActive(AnnulEvnmNbPeriodeDiffere))
            {
                BusinessResult vViolations;
                CaracteristiquesEmpruntExterneRules.VerifierNombrePeriodesDiffere(e.EntityView.NombrePeriodes, e.ProposedValue, out vViolations);

                if (vViolations.HasViolations())
                {
                    // Unlike the group toggle, this handler throws before setting CancelValue.
                    e.EntityView.ThrowBusinessResult(vViolations);
                    e.CancelValue = true;
                }
            }
        }
    }
}
