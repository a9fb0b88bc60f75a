/*
 * Keeps a loan-entry view's deferral, interest-payment, insurance and capital-release fields
 * consistent as the user edits them. Changing handlers check a proposed value with the loan rules
 * and merge any messages into the event's business result, which leaves the value unchanged.
 * Changed handlers derive dependent fields, such as the deferral period count or the first capital
 * and interest due dates, and mark the schedule for recalculation. When a handler writes a field
 * whose own handler would react back, it sets a named module state around the write and clears it
 * in a finally block. Handlers that test that state then skip their logic.
 */
using System;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Rights;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    /// <summary>
    /// Vue EntityView de saisie d'un emprunt
    /// </summary>
    public partial class EmpruntSaisieVisuelView : EntityViewBase<EmpruntSaisieVisuel>, IGedInterop, IEmpruntVisaExercice
    {
        #region événements

        /// <summary>
        /// Runs after the number of deferral periods changes. It rebuilds the tiers and, when the
        /// first capital due date is read-only, recomputes that date from the new count.
        /// </summary>
        private static void NombrePeriodesDiffereProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?> e)
        {
            // The state is active while TypeDiffere or TypePaiementInterets writes this count from
            // its own computation. Skipping here stops that derived write from recomputing the
            // tiers and the capital date it came from.
            if (!e.EntityView.Module.States.IsActive(AnnulEvnmNbPeriodeDiffere))
            {
                // Tiers are refreshed on every user change of the count, including when the
                // capital date is editable and left alone.
                EmpruntRulesVisuel.MAJPaliers(e.EntityView);

                // The date is recomputed only when the user cannot enter it, so it always follows
                // from the count. An editable date is kept as typed.
                if (e.EntityView.EstDate1ereEcheanceCapitalLectureSeule == RightType.ReadOnly)
                {
                    // The new count in e.CurrentValue replaces the view's stored count. Type of
                    // deferral, realisation date, periodicity and interest payment type come from
                    // the view.
                    DateTime? date1ereEcheanceCapital = Lanlavik.Compta.MoteurComptable.Emprunt.CaracteristiquesEmpruntExterneRules.CalculerDate1ereEcheanceCapital(e.EntityView.TypeDiffere,
                                                                                                                                    e.EntityView.DateRealisation,
                                                                                                                                    e.EntityView.Periodicite,
                                                                                                                                    e.CurrentValue,
                                                                                                                                    e.EntityView.TypePaiementInterets);
                    // Nullable Equals treats two nulls as equal, so a null result over a null date
                    // writes nothing and raises no further change.
                    if (!(e.EntityView.Date1ereEcheanceCapital.Equals(date1ereEcheanceCapital)))
                    {
                        // The guard state stays active only for the duration of the write, so
                        // handlers that test it can tell the date came from this computation.
                        e.EntityView.Module.States.Include(AnnulEvnmDate1ereEcheanceCapital);
                        try
                        {
                            e.EntityView.SetValue(Date1ereEcheanceCapitalProperty, date1ereEcheanceCapital);
                        }
                        finally
                        {
                            // Cleared in finally so that an exception from SetValue cannot leave
                            // the state active and silence later date changes.
                            e.EntityView.Module.States.Exclude(AnnulEvnmDate1ereEcheanceCapital);
                        }
                    }
                }
            }
        }

        private static void TypeDiffereProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypeDiffereEmprunt> e)
        {
        }

        /// <summary>
        /// The deferral count is derived from the new deferral type, the dates, the periodicity and
        /// the payment type, and then stored under the guard.
        /// </summary>
        private static void TypeDiffereProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypeDiffereEmprunt> e)
        {
            int? nombrePeriodesDiffere = Lanlavik.Compta.MoteurComptable.Emprunt.CaracteristiquesEmpruntExterneRules.CalculerNombrePeriodesDiffere(e.CurrentValue,
                                                                                                                        e.EntityView.DateRealisation,
                                                                                                                        e.EntityView.Date1ereEcheanceCapital,
                                                                                                                        e.EntityView.Periodicite,
                                                                                                                        e.EntityView.TypePaiementInterets);
            // This guard makes NombrePeriodesDiffereProperty_Changed skip its work for this write.
            // Otherwise the tiers and the first capital date would be recomputed from a count just
            // derived from that same date.
            e.EntityView.Module.States.Include(AnnulEvnmNbPeriodeDiffere);
            try
            {
                e.EntityView.NombrePeriodesDiffere = nombrePeriodesDiffere;
            }
            finally
            {
                e.EntityView.Module.States.Exclude(AnnulEvnmNbPeriodeDiffere);
            }
            // Set after the guarded write so the schedule is flagged even when the count is
            // unchanged.
            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        /// <summary>
        /// Only the schedule depends on capitalisation at the end of the deferral, so it is flagged
        /// for recalculation.
        /// </summary>
        private static void CapitalisationFinDiffereProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> e)
        {
            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        /// <summary>
        /// Validates the proposed interest payment type before it is applied, using the current
        /// total number of periods.
        /// </summary>
        private static void TypePaiementInteretsProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypePaiementEmprunt> e)
        {
            BusinessResult resultInfo;
            // The proposed value stands in for the view's payment type, because the view still
            // holds the old one at this point.
            CaracteristiquesEmpruntExterneRules.VerifierNombrePeriodesDiffere(e.EntityView.TypeDiffere,
                                                                              e.EntityView.DateRealisation,
                                                                              e.EntityView.Date1ereEcheanceCapital,
                                                                              e.EntityView.Periodicite,
                                                                              e.ProposedValue,
                                                                              e.EntityView.NombrePeriodes,
                                                                              out resultInfo);
            // Merging the result into the event lets the framework report or refuse the change
            // without extra code here.
            e.BusinessResult.Merge(resultInfo);
        }

        /// <summary>
        /// Applies a new interest payment type to the dependent fields, in this order: first
        /// interest date, deferral count, then the insurance and other-costs payment types.
        /// </summary>
        private static void TypePaiementInteretsProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypePaiementEmprunt> e)
        {
            // With payment in advance, the first interest falls on the realisation date itself.
            if (e.CurrentValue == EnumTypePaiementEmprunt.Avance)
            {
                e.EntityView.Date1ereEcheanceInterets = e.EntityView.DateRealisation;
            }

            // Same guard as in TypeDiffereProperty_Changed. The count is recomputed with the new
            // payment type without triggering the tier and capital-date logic.
            e.EntityView.Module.States.Include(AnnulEvnmNbPeriodeDiffere);
            try
            {
                e.EntityView.NombrePeriodesDiffere = CaracteristiquesEmpruntExterneRules.CalculerNombrePeriodesDiffere(e.EntityView.TypeDiffere,
                                                                                                e.EntityView.DateRealisation,
                                                                                                e.EntityView.Date1ereEcheanceCapital,
                                                                                                e.EntityView.Periodicite,
                                                                                                e.CurrentValue);
            }
            finally
            {
                e.EntityView.Module.States.Exclude(AnnulEvnmNbPeriodeDiffere);
            }

            // When insurance is included in the constant instalment, its payment type must track
            // the interest payment type.
            if (e.EntityView.InclusionAssuranceVersementConstant)
            {
                e.EntityView.TypePaiementAssurance = e.CurrentValue;
            }

            // The same rule applies to other costs included in the constant instalment.
            if (e.EntityView.InclusionAutresFraisVersementConstant)
            {
                e.EntityView.TypePaiementAutresFrais = e.CurrentValue;
            }

            // Always flagged, whatever branches ran above.
            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        /// <summary>
        /// Validates a proposed first interest date against the realisation date and the first
        /// capital date.
        /// </summary>
        private static void Date1ereEcheanceInteretsProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> e)
        {
            if (e.ProposedValue.HasValue)
            {
                if (e.EntityView.DateRealisation.HasValue)
                {
                    if (e.EntityView.Date1ereEcheanceCapital.HasValue)
                    {
                        // A first capital date equal to DateTime.MinValue is treated like a
                        // missing date, so the check is skipped.
                        if (!(DateHelper.IsEqualTo(e.EntityView.Date1ereEcheanceCapital.Value, DateTime.MinValue)))
                        {
                            BusinessResult cheanceInteretsInfo;
                            // The check uses the view's current interest payment type. If any of
                            // the three dates is missing, the change is accepted without this
                            // check.
                            Lanlavik.Compta.ComptaGenerale.Emprunt.CaracteristiquesEmpruntRules.VerifierDatePremierEcheanceInterets(e.ProposedValue.Value,
                                                                                                                e.EntityView.DateRealisation.Value,
                                                                                                                e.EntityView.Date1ereEcheanceCapital.Value,
                                                                                                                e.EntityView.TypePaiementInterets, out cheanceInteretsInfo);
                            e.BusinessResult.Merge(cheanceInteretsInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When a first interest date is set, the first insurance and other-costs dates are aligned
        /// to it where needed.
        /// </summary>
        private static void Date1ereEcheanceInteretsProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> e)
        {
            if (e.CurrentValue.HasValue)
            {
                if (e.EntityView.GestionAssurances)
                {
                    // The insurance date is set when it is empty. When it is already set, it is
                    // moved only if insurance is paid at period end and its date falls before the
                    // new interest date. For example, an end-of-period insurance date earlier than
                    // the interest date is moved to the interest date, while a later one is kept.
                    if (!(e.EntityView.Date1ereEcheanceAssurance.HasValue) || (e.EntityView.Date1ereEcheanceAssurance.HasValue && (e.EntityView.TypePaiementAssurance == EnumTypePaiementEmprunt.FinPeriode) && (e.EntityView.Date1ereEcheanceAssurance.HasValue && (DateHelper.IsLessThan(e.EntityView.Date1ereEcheanceAssurance.Value, e.CurrentValue.Value)))))
                    {
                        e.EntityView.Date1ereEcheanceAssurance = e.CurrentValue.Value;
                    }
                }

                // Same rule as for insurance, applied to other costs when they are managed.
                if (e.EntityView.GestionAutresFrais)
                {
                    if (!(e.EntityView.Date1ereEcheanceAutresFrais.HasValue) || (e.EntityView.Date1ereEcheanceAutresFrais.HasValue && (e.EntityView.TypePaiementAutresFrais == EnumTypePaiementEmprunt.FinPeriode) && (e.EntityView.Date1ereEcheanceAutresFrais.HasValue && (DateHelper.IsLessThan(e.EntityView.Date1ereEcheanceAutresFrais.Value, e.CurrentValue.Value)))))
                    {
                        e.EntityView.Date1ereEcheanceAutresFrais = e.CurrentValue.Value;
                    }
                }
            }
            // Flagged even when the interest date is cleared to null.
            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        #region Assurance

        /// <summary>
        /// Paying at month end shifts due dates, so the schedule is flagged.
        /// </summary>
        private static void PaiementFinMoisProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> e)
        {
            e.EntityView.RecalculEcheancierNecessaire = true;
        }

        #endregion

        /// <summary>
        /// Fills default values on a newly added capital release line, but only for the first line
        /// (index 0). Later lines are left as added.
        /// </summary>
        private static void DeblocagesCapitalProperty_AddItem(object sender, AddItemEventArgs<DeblocageCapitalSaisieVisuelView> e)
        {
            // Index 0 is the first release, which takes its defaults from the loan.
            if (e.Index == 0)
            {
                if (e.NewItem.ParentView is EmpruntSaisieVisuelView)
                {
                    EmpruntSaisieVisuelView viewEmprunt = (EmpruntSaisieVisuelView)(e.NewItem.ParentView);

                    // The first line's defaults come from the loan's realisation date and borrowed
                    // amount.
                    EmpruntRulesVisuel.ObtenirValeursParDefaut1ereLigneDeblocage((DeblocageCapitalSaisieVisuelView)e.NewItem,
                                                                                viewEmprunt.DateRealisation,
                                                                                viewEmprunt.MontantEmprunte);
                }
            }
        }

        /// <summary>
        /// Runs before release lines are deleted, while the deleted items can still reach their
        /// parent view.
        /// </summary>
        private static void DeblocagesCapitalProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<DeblocageCapitalSaisieVisuelView> e)
        {
            // Only the first deleted item's parent is used, so the flag is raised once per
            // deletion batch. An empty batch flags nothing.
            if (e.DeleteItems.Count > 0)
            {
                (e.DeleteItems[0].ParentView as EmpruntSaisieVisuelView).RecalculEcheancierNecessaire = true;
            }
        }

        #endregion
    }
}
