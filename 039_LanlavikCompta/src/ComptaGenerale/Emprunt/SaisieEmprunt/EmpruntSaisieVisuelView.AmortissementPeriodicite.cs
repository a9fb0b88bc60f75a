/*
 * Property-change handlers for the loan entry view validate proposed values through the rules
 * classes before a change and adjust dependent fields after it. The Changing handlers record
 * problems in the event's BusinessResult, while the Changed handlers propagate the new value to
 * related settings: tiers, insurance and other-fee periodicities, the deferral count and the first
 * interest line. Every Changed handler here ends by setting RecalculEcheancierNecessaire, so any
 * change to amortisation mode, period count or periodicity marks the schedule as needing
 * recalculation.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
    using Lanlavik.Compta.MoteurComptable.Emprunt;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;

    public partial class EmpruntSaisieVisuelView : EntityViewBase<EmpruntSaisieVisuel>, IGedInterop, IEmpruntVisaExercice
    {
        private static void ModeAmortissementProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumModeAmortissementEmprunt> e)
        {
            // Only the constant mode keeps tiers and the inclusion of insurance and other fees in
            // the constant payment, so any other mode switches all three off.
            if (e.CurrentValue != EnumModeAmortissementEmprunt.Constant)
            {
                if (e.EntityView.GestionPaliers)
                {
                    e.EntityView.GestionPaliers = false;
                }

                e.EntityView.InclusionAssuranceVersementConstant = false;
                e.EntityView.InclusionAutresFraisVersementConstant = false;
            }

            // Set for every mode, including Constant, since the mode alone changes the schedule.
            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        private static void TauxInitialProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, decimal?> e)
        {
            EmpruntRulesVisuel.VerifierTauxInitial(e.ProposedValue, e.EntityView, e.BusinessResult);
        }

        private static void DateRealisationPropertyChanging(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> e)
        {
            EmpruntRulesVisuel.VerifierDateRealisation(e.ProposedValue, e.EntityView.Simulation, e.EntityView, e.BusinessResult);
        }

        private static void NombrePeriodesProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?> e)
        {
            EmpruntRulesVisuel.VerifierNombrePeriodes(e.ProposedValue, e.EntityView, e.BusinessResult);
        }

        private static void NombrePeriodesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?> e)
        {
            // Clearing the period count leaves the tiers untouched but still flags the schedule.
            if (e.CurrentValue.HasValue)
            {
                EmpruntRulesVisuel.MAJPaliers(e.EntityView);
            }

            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        private static void PeriodiciteProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?> e)
        {
            BusinessResult result;
            // The deferral check is run against the proposed periodicity together with the current
            // dates, deferral type and period count, so an incompatible combination is caught
            // before the value is applied.
            CaracteristiquesEmpruntExterneRules.VerifierNombrePeriodesDiffere(e.EntityView.TypeDiffere, e.EntityView.DateRealisation, e.EntityView.Date1ereEcheanceCapital, e.ProposedValue, e.EntityView.TypePaiementInterets, e.EntityView.NombrePeriodes, out result);
            // The external rule returns its own result, so its violations are merged onto the
            // Periodicite property of this entity, where the view reports them.
            e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[PeriodiciteProperty.Name].Violations.Merge(result.AllViolations());
        }

        private static void PeriodiciteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?> e)
        {
            DateTime? date1ereEcheanceCapital;
            int num2;
            if (e.CurrentValue.HasValue)
            {
                // A first capital due date is only proposed when none exists and a realisation
                // date is known; for example, if the rule yields 4 periods per year, 12 / 4 = 3
                // months after the realisation date.
                if (e.EntityView.Date1ereEcheanceCapital == null)
                {
                    date1ereEcheanceCapital = e.EntityView.DateRealisation;
                    if (date1ereEcheanceCapital.HasValue)
                    {
                        date1ereEcheanceCapital = e.EntityView.DateRealisation;
                        DateTime dateRealisation = date1ereEcheanceCapital.Value;
                        e.EntityView.Date1ereEcheanceCapital = new DateTime?(dateRealisation.AddMonths(12 / CaracteristiquesEmpruntExterneRules.CalculerNombreDePeriodesParAn(e.CurrentValue.Value)));
                    }
                }

                // The state is present only while the recomputed deferral count is assigned;
                // finally removes it even if the calculation throws.
                e.EntityView.Module.States.Include(AnnulEvnmNbPeriodeDiffere);
                try
                {
                    e.EntityView.NombrePeriodesDiffere = CaracteristiquesEmpruntExterneRules.CalculerNombrePeriodesDiffere(e.EntityView.TypeDiffere, e.EntityView.DateRealisation, e.EntityView.Date1ereEcheanceCapital, e.CurrentValue, e.EntityView.TypePaiementInterets);
                }
                finally
                {
                    e.EntityView.Module.States.Exclude(AnnulEvnmNbPeriodeDiffere);
                }

                if (e.EntityView.GestionPaliers)
                {
                    // The first tier's date is the anchor, so the loop starts at index 1 and each
                    // date is rebuilt from the previous tier's date and length. Multiplying before
                    // dividing keeps integer precision: 6 periods at 4 per year gives 6 * 12 / 4 =
                    // 18 months.
                    for (num2 = 1; num2 < e.EntityView.Paliers.Count; num2++)
                    {
                        e.EntityView.Paliers[num2].BeginEdit();
                        PalierSaisieVisuelView view = e.EntityView.Paliers[num2];
                        date1ereEcheanceCapital = e.EntityView.Paliers[num2 - 1].Date;
                        DateTime time2 = date1ereEcheanceCapital.Value;
                        view.Date = new DateTime?(time2.AddMonths(e.EntityView.Paliers[num2 - 1].NombrePeriodesPalier * 12 / CaracteristiquesEmpruntExterneRules.CalculerNombreDePeriodesParAn(e.CurrentValue.Value)));
                    }
                }

                // Insurance periodicity follows the loan periodicity when insurance is included in
                // the constant payment, or when the loan value is lower in the enum's ordering
                // than the current insurance periodicity.
                if (e.EntityView.GestionAssurances && (e.EntityView.InclusionAssuranceVersementConstant || (e.EntityView.PeriodiciteAssurance.HasValue && (e.CurrentValue.Value < e.EntityView.PeriodiciteAssurance.Value))))
                {
                    e.EntityView.PeriodiciteAssurance = new EnumPeriodiciteEmprunt?(e.CurrentValue.Value);
                }

                // Same alignment rule as for insurance, applied to other fees.
                if (e.EntityView.GestionAutresFrais && (e.EntityView.InclusionAutresFraisVersementConstant || (e.EntityView.PeriodiciteAutresFrais.HasValue && (e.CurrentValue.Value < e.EntityView.PeriodiciteAutresFrais.Value))))
                {
                    e.EntityView.PeriodiciteAutresFrais = new EnumPeriodiciteEmprunt?(e.CurrentValue.Value);
                }

                // The default first interest line needs both an initial rate and a realisation
                // date; it is written into the first entry of TauxInterets, then all properties
                // are raised so the view refreshes.
                if (e.EntityView.TauxInitial.HasValue)
                {
                    date1ereEcheanceCapital = e.EntityView.DateRealisation;
                    if (date1ereEcheanceCapital.HasValue)
                    {
                        EmpruntRulesVisuel.ObtenirValeursParDefaut1ereLigneInterets(e.EntityView.TauxInterets[0], e.EntityView.DateRealisation, e.EntityView.TauxInitial);
                        e.EntityView.RaisePropertiesChanged();
                    }
                }
            }

            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        /// <summary>
        /// Stale violations on the characteristics-tab realisation date are cleared first, so only
        /// the shared check below can report new ones.
        /// </summary>
        private static void DateRealisationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> e)
        {
            DateRealisationOngletCaracteristiquesProperty.ClearViolations(e.EntityView);
            DateRealisationPropertyChanging(sender, e);
        }
    }
}
