/*
 * Event handlers for the loan entry view react to edits on the other-fees periodicity, the
 * extended rate rows (insurance and other fees), the simple interest rate rows, the repayment
 * tiers and the schedule rows. Changing handlers pass the proposed value to rule classes and merge
 * any violations into e.BusinessResult. Changed handlers copy values between neighbouring rows and
 * set RecalculEcheancierNecessaire so the schedule is rebuilt later. The schedule delete and
 * insert preview handlers stop the operation by setting Handled and raising the violation. Static
 * handlers reach the loan view through e.EntityView or a row's ParentView, and instance handlers
 * use this; some steps are skipped while a given module state is active.
 */
using System;
using System.Collections.Generic;
using Rules = Lanlavik.Compta.ComptaGenerale.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    public partial class EmpruntSaisieVisuelView:
            global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.EmpruntSaisieVisuel>,
            global::Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged.IGedInterop,
            global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces.IEmpruntVisaExercice
    {
        #region Evénements
        /// <summary>
        /// Aligns the other-fees payment day with the loan periodicity, then always asks for a
        /// schedule recalculation. If either periodicity is null, only the flag is set.
        /// </summary>
        static void PeriodiciteAutresFraisProperty_Changed(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.EmpruntSaisieVisuel, EmpruntSaisieVisuelView, global::System.Nullable<global::Lanlavik.Compta.MoteurComptable.Emprunt.EnumPeriodiciteEmprunt>> e)
        {
            if (e.CurrentValue.HasValue)
            {
                if (e.EntityView.Periodicite.HasValue)
                {
                    // Same periodicity as the loan: the other-fees payment day is cleared.
                    if (e.CurrentValue.Value == e.EntityView.Periodicite.Value)
                    {
                        e.EntityView.JourPaiementAutresFrais = null;
                    }
                    else if (e.CurrentValue.Value < e.EntityView.Periodicite.Value)
                    {
                        var valeurJourPaiementRecherche = e.EntityView.JourPaiementAutresFrais;
                        if (valeurJourPaiementRecherche is null && e.EntityView.Date1ereEcheanceAutresFrais.HasValue)
                        {
                            e.EntityView.JourPaiementAutresFrais = e.EntityView.Date1ereEcheanceAutresFrais.Value.Day;
                        }
                    }
                }
            }
            e.EntityView.RecalculEcheancierNecessaire = true;
        }
        /// <summary>
        /// Deleting any other-fees rate row invalidates the schedule. Only the first deleted row's
        /// parent is flagged, and an empty deletion does nothing.
        /// </summary>
        static void TauxAutresFraisProperty_PreviewDeleteItems(object sender, global::Lanlavik.Windows.Data.PropertyDescription.PreviewDeleteItemsEventArgs<TauxEtenduSaisieVisuelView> e)
        {
            if (e.DeleteItems.Count > 0)
            {
                (e.DeleteItems[0].ParentView as EmpruntSaisieVisuelView).RecalculEcheancierNecessaire = true;
            }
        }
        /// <summary>
        /// The calculation basis of the other fees feeds the schedule, so any change flags a
        /// recalculation.
        /// </summary>
        static void BaseCalculAutresFraisProperty_Changed(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.EmpruntSaisieVisuel, EmpruntSaisieVisuelView, global::Lanlavik.Compta.MoteurComptable.Emprunt.EnumBaseCalculEmprunt> e)
        {
            e.EntityView.RecalculEcheancierNecessaire = true;
        }
        /// <summary>
        /// Checks each deleted schedule row's lock type against the deletion rules. Rows whose
        /// parent is not a loan view are skipped.
        /// </summary>
        static private void EcheancierProperty_PreviewDeleteItems(object sender, global::Lanlavik.Windows.Data.PropertyDescription.PreviewDeleteItemsEventArgs<EcheanceSaisieVisuelView> e)
        {
            EmpruntSaisieVisuelView parent;

            global::Lanlavik.Data.BusinessResult violation = null;
            foreach (var item in e.DeleteItems)
            {
                if (item.ParentView is EmpruntSaisieVisuelView)
                {
                    parent = item.ParentView as EmpruntSaisieVisuelView;
                    if (!((SaisieEmpruntModule)parent.Module).States.IsActive(SaisieEmpruntModule.EcheancierEnCalcul)) //On ne teste pas la suppression en cas de non modification de l'échéance
                    {
                        // VerifierDroitSuppressionEcheance decides from the row's TypeVerrouillage
                        // alone whether the row may be removed.
                        Rules.EcheancierComptaRules.VerifierDroitSuppressionEcheance(item.TypeVerrouillage, out violation);
                        if (global::Lanlavik.Data.BusinessResultHelperCompta.HasViolations(violation))
                        {
                            // The first violation ends the loop. Handled cancels the deletion, the
                            // error is raised on the loan view, and later rows are not checked.
                            e.Handled = true;
                            parent.ThrowBusinessResult(violation);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the current schedule row moves, only if the list holds more than one row and a
        /// row is current. It hands the last validated due date and the pending sort request to the
        /// post-validation processing.
        /// </summary>
        static private void EcheancierProperty_CurrentItemChange(object sender, global::Lanlavik.Windows.Data.PropertyDescription.CurrentItemChangeEventArgs<EcheanceSaisieVisuelView> e)
        {
            if (e.ListView.Count > 1 && e.ListView.CurrentItem != null)
            {
                var parent = e.ListView.CurrentItem.ParentView as EmpruntSaisieVisuelView;
                if (!parent.IsCancelingEdit)//throw(...) modifie les données Source de la table...
                {
                    RulesVisuel.EcheancierEmpruntRulesVisuel.TraitementApresValidationEcheance(parent.DerniereEcheanceValidee, parent.DemandeTriEcheancier);
                }
                // Reset even while an edit is being cancelled, so a sort request is used for at
                // most one row change.
                parent.DemandeTriEcheancier = false;
            }
        }

        /// <summary>
        /// Checks that a row may be inserted next to the current schedule row. No check is made on
        /// an empty list, without a current row or when that row has no due date.
        /// </summary>
        static private void EcheancierProperty_PreviewInsertItem(object sender, global::Lanlavik.Windows.Data.PropertyDescription.PreviewInsertItemEventArgs<EcheanceSaisieVisuelView> e)
        {
            if (e.ListView.Count > 0 && e.ListView.CurrentItem != null)
            {
                if (e.ListView.CurrentItem.DateEcheance.HasValue)
                {
                    var parent = e.ListView.CurrentItem.ParentView as EmpruntSaisieVisuelView;
                    // The blocking date is the most recent of the last closed fiscal year end and
                    // the two visa reference dates. The first argument is the negation of
                    // EstEmpruntNonModifiable.
                    var dateBlocage = Rules.EcheancierComptaRules.ObtenirDateDateBlocageLaPlusRecente(!parent.EstEmpruntNonModifiable, parent.DateFinDernierExerciceClos, parent.DateReferenceVisaEmprunt, parent.DateReferenceVisaModuleEmprunt);

                    global::Lanlavik.Data.BusinessResult violation;
                    // The current row's due date is compared with the blocking date. A violation
                    // marks the insertion as handled and is raised on the new item.
                    Rules.EcheancierComptaRules.VerifierDroitInsertionEcheance(e.ListView.CurrentItem.DateEcheance.Value, dateBlocage, out violation);
                    if (global::Lanlavik.Data.BusinessResultHelperCompta.HasViolations(violation))
                    {
                        e.Handled = true;
                        e.NewItem.ThrowBusinessResult(violation);
                    }
                }
            }
        }

        /// <summary>
        /// Validation de la <see cref="EmpruntSaisieVisuel"/>
        /// </summary>
        static private void EmpruntSaisieVisuelViewInstance_Validating(object sender, global::Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.EmpruntSaisieVisuel, EmpruntSaisieVisuelView> e)
        {
            global::Lanlavik.Data.BusinessResult violations;
            // Whole-entity validation is delegated to the visual loan rules, and their violations
            // are added to the framework's result.
            RulesVisuel.EmpruntRulesVisuel.ValiderEmprunt(e.EntityView, out violations);
            e.BusinessResult.Merge(violations);
        }

        /// <summary>
        /// Initialisation de la date pour l'échéance de l'assurance et des autres frais
        /// </summary>
        private void TauxEtenduSaisieVisuelViewInstance_SetDefaultValues(object sender, global::Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView> e)
        {
            // A new rate row at index 0 of the insurance or other-fees list starts at the loan's
            // realisation date. This requires DateRealisation to have a value.
            if (this.TauxAssurances.IndexOf(e.EntityView) == 0 || this.TauxAutresFrais.IndexOf(e.EntityView) == 0)
            {
                e.NewEntity.Date = this.DateRealisation.Value;
            }
        }

        /// <summary>
        /// Validates a new date for an extended rate row against the other dates of a rate list and
        /// the realisation date.
        /// </summary>
        private void DateProperty_Changing(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView, global::System.Nullable<System.DateTime>> e)
        {
            var parent = this;
            var view = e.EntityView;
            global::Lanlavik.Data.BusinessResult violations;
            List<DateTime?> existants = new List<DateTime?>();
            // The row's index is looked up in the interest list, then the insurance list, then the
            // other-fees list. The first hit gives the index passed to the rule.
            var indice = parent.TauxInterets.IndexOf(view);
            if (indice < 0)
            {
                indice = parent.TauxAssurances.IndexOf(view);
                if (indice < 0)
                {
                    // For an other-fees row, the existing dates are those of every other-fees row,
                    // including the row being edited.
                    indice = parent.TauxAutresFrais.IndexOf(view);
                    if (indice >= 0)
                    {
                        foreach (var taux in parent.TauxAutresFrais)
                        {
                            existants.Add(taux.Date);
                        }
                    }
                    else
                    {
                        // A row found in none of the three lists is not validated.
                        return;
                    }
                }
                else
                {
                    // For an insurance row, the existing dates are those of every insurance row.
                    foreach (var taux in parent.TauxAssurances)
                    {
                        existants.Add(taux.Date);
                    }
                }
            }
            else
            {
                foreach (var taux in parent.TauxAssurances)
                {
                    existants.Add(taux.Date);
                }
            }

            // VerifierDate receives the index so the rule can tell the edited row apart from the
            // others in existants.
            Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEmpruntRules.VerifierDate(e.ProposedValue, parent.DateRealisation, existants, indice, out violations);
            e.BusinessResult.Merge(violations);
        }

        /// <summary>
        /// Date, amount and rate of extended rate rows all feed the schedule, so each change only
        /// flags a recalculation.
        /// </summary>
        private void DateProperty_Changed(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView, global::System.Nullable<System.DateTime>> e)
        {
            this.RecalculEcheancierNecessaire = true;
        }

        private void MontantProperty_Changed(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView, global::System.Nullable<System.Decimal>> e)
        {
            this.RecalculEcheancierNecessaire = true;
        }

        private void TauxProperty_Changed(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.TauxEtenduSaisieVisuel, TauxEtenduSaisieVisuelView, global::System.Nullable<System.Decimal>> e)
        {
            this.RecalculEcheancierNecessaire = true;
        }

        /// <summary>
        /// Validation de la <see cref="TauxSaisieVisuel"/>
        /// </summary>
        private void TauxSaisieVisuelViewInstance_Validating(object sender, global::Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.TauxSaisieVisuel, TauxSaisieVisuelView> e)
        {
            // Validation of a simple rate row is skipped entirely while the row is in
            // Initialisation.
            if (!e.EntityView.Initialisation)
            {
                global::Lanlavik.Data.BusinessResult violation;
                // Both the date and the rate must be filled. Any violation is attached to the
                // row's "Taux" property so the grid shows it on that cell.
                Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEmpruntRules.VerifierCompletudeTauxSimple(e.EntityView.Date, e.EntityView.Taux, out violation);
                if (global::Lanlavik.Data.BusinessResultHelperCompta.HasViolations(violation))
                {
                    e.BusinessResult.EntitiesRef[e.EntityView].PropertiesRef["Taux"].Violations.Merge(violation.AllViolations());
                }
                else
                {
                    // When the row is complete, its rate stays editable only if the rule allows
                    // changes after the last locked due date excluding deferral. That rule uses
                    // the loan periodicity and the row date, and this branch reads
                    // Periodicite.Value, so it expects a periodicity.
                    if (Lanlavik.Compta.ComptaGenerale.Emprunt.EmpruntRules.VerifierTauxEmpruntModifiable(this.DateDerniereEcheanceVerrouilleeHorsReport, this.Periodicite.Value, e.EntityView.Date.Value))
                    {
                        e.EntityView.EstTauxLectureSeule = global::Lanlavik.Rights.RightType.Update;
                    }
                    else
                    {
                        e.EntityView.EstTauxLectureSeule = global::Lanlavik.Rights.RightType.ReadOnly;
                    }
                }
            }
        }

        private void DateProperty_Changed(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.TauxSaisieVisuel, TauxSaisieVisuelView, global::System.Nullable<System.DateTime>> e)
        {
            // Date changes made while DateSansChangingChanged is active do not flag a
            // recalculation.
            if (!e.EntityView.Module.States.IsActive(SaisieEmpruntModule.DateSansChangingChanged))
            {
                this.RecalculEcheancierNecessaire = true;
            }
        }

        private void TauxProperty_Changed(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.TauxSaisieVisuel, TauxSaisieVisuelView, global::System.Nullable<System.Decimal>> e)
        {
            // Likewise, rate changes made under TauxInitialSansChangingChanged leave the
            // recalculation flag untouched.
            if (!e.EntityView.Module.States.IsActive(SaisieEmpruntModule.TauxInitialSansChangingChanged))
            {
                this.RecalculEcheancierNecessaire = true;
            }
        }

        private void DateProperty_Changing(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.TauxSaisieVisuel, TauxSaisieVisuelView, global::System.Nullable<System.DateTime>> e)
        {
            // The date check is skipped during initialisation and while DateSansChangingChanged is
            // active.
            if (!e.EntityView.Initialisation && !e.EntityView.Module.States.IsActive(SaisieEmpruntModule.DateSansChangingChanged))
            {
                global::Lanlavik.Data.BusinessResult violations;
                int indice;
                // The index of the edited row and the dates of all interest rows, the edited one
                // included, go to the same VerifierDate rule as the extended rates.
                indice = this.TauxInterets.IndexOf(sender);
                List<DateTime?> existants = new List<DateTime?>();
                foreach (var taux in this.TauxInterets)
                {
                    existants.Add(taux.Date);
                }
                Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEmpruntRules.VerifierDate(e.ProposedValue, this.DateRealisation, existants, indice, out violations);
                e.BusinessResult.Merge(violations);
            }
        }

        /// <summary>
        /// Validation des <see cref="PalierSaisieVisuel"/>.
        /// </summary>
        private void NombrePeriodesPalierProperty_Changed(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.PalierSaisieVisuel, PalierSaisieVisuelView, System.Int32> e)
        {
            // Moves the next tier's start date after a tier's period count changes. The last tier,
            // a tier without a date, and an unknown periodicity are left alone.
            var parent = e.EntityView.ParentView as EmpruntSaisieVisuelView;
            int i = parent.Paliers.IndexOf(sender);
            if (parent.Periodicite.HasValue && i < parent.Paliers.Count - 1)
            {
                if (parent.Paliers[i].Date.HasValue)
                {
                    // The period count is turned into months with integer division. For example,
                    // if CalculerNombreDePeriodesParAn returns 4, then 6 periods give 6 * 12 / 4 =
                    // 18 months after this tier's date.
                    DateTime dateProposee = parent.Paliers[i].Date.Value.AddMonths(e.CurrentValue * 12 / Lanlavik.Compta.MoteurComptable.Emprunt.CaracteristiquesEmpruntExterneRules.CalculerNombreDePeriodesParAn(parent.Periodicite.Value));
                    if (!dateProposee.Equals(parent.Paliers[i + 1].Date))
                    {
                        // The next date is rewritten only if it differs from the proposal and the
                        // current gap between the two dates, counted in periods, differs from this
                        // tier's count. BeginEdit opens the next row for editing before its date
                        // is assigned.
                        if (Lanlavik.Compta.MoteurComptable.Emprunt.CaracteristiquesEmpruntExterneRules.CalculerNombrePeriodesEntreDeuxDates(parent.Paliers[i].Date.Value, parent.Paliers[i + 1].Date.Value, parent.Periodicite.Value) != parent.Paliers[i].NombrePeriodesPalier)
                        {
                            parent.Paliers[i + 1].BeginEdit();
                            parent.Paliers[i + 1].Date = dateProposee;
                        }
                    }
                }
            }
        }

        private void NombrePeriodesPalierProperty_Changing(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.PalierSaisieVisuel, PalierSaisieVisuelView, System.Int32> e)
        {
            global::Lanlavik.Data.BusinessResult violations;
            // A null deferral counts as 0 periods.
            var differe = this.NombrePeriodesDiffere.HasValue ? this.NombrePeriodesDiffere.Value : 0;
            var i = this.Paliers.IndexOf(sender);
            var autrePalierPeriodes = 0;
            // Sums the periods of every tier except the edited one and the one after it. For
            // example, with tiers 12, 24 and 36 and index 0 edited, the sum is 36. For the last
            // tier, only the tier itself is left out.
            for (int j = 0; j < this.Paliers.Count; j++)
            {
                if (j != i && j != i + 1)
                {
                    autrePalierPeriodes += this.Paliers[j].NombrePeriodesPalier;
                }
            }
            // The rule receives the proposed count, the loan's total periods, the deferral and
            // that sum, so the total can be checked against the loan length.
            Lanlavik.Compta.ComptaGenerale.Emprunt.CaracteristiquesEmpruntRules.VerifierNombrePeriodesPalier(e.ProposedValue, this.NombrePeriodes, differe, autrePalierPeriodes, out violations);
            e.BusinessResult.Merge(violations);
        }

        /// <summary>
        /// Validation de la date du palier.
        /// </summary>
        private void DateProperty_Changed(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.PalierSaisieVisuel, PalierSaisieVisuelView, System.Nullable<global::System.DateTime>> e)
        {
            // A tier date cleared to null changes nothing and does not flag a recalculation.
            if (e.CurrentValue.HasValue)
            {
                var i = this.Paliers.IndexOf(sender);
                if (i != 0)
                {
                    // For any tier after the first, the previous tier's count becomes the number
                    // of periods between its date and the new one. This reads the previous tier's
                    // Date.Value, so that tier needs a date.
                    if (this.Periodicite != null)//permet de forcer la notification dans la grille sans changer l'ordre.
                    {
                        this.Paliers[i - 1].BeginEdit();
                        this.Paliers[i - 1].NombrePeriodesPalier = Lanlavik.Compta.MoteurComptable.Emprunt.CaracteristiquesEmpruntExterneRules.CalculerNombrePeriodesEntreDeuxDates(this.Paliers[i - 1].Date.Value, e.CurrentValue.Value, this.Periodicite.Value);
                    }
                }
                // With a known total, the edited tier takes what remains. For example, 120 total
                // periods, 12 deferred and 60 held by the other tiers leave 48.
                if (this.NombrePeriodes.HasValue)
                {
                    var nombrePeriodesPrises = 0;
                    foreach (var item in this.Paliers)
                    {
                        if (item != sender as PalierSaisieVisuelView)
                        {
                            nombrePeriodesPrises += item.NombrePeriodesPalier;
                        }
                    }
                    var nombreDifferes = this.NombrePeriodesDiffere.HasValue ? this.NombrePeriodesDiffere.Value : 0;
                    this.Paliers[i].NombrePeriodesPalier = this.NombrePeriodes.Value - nombreDifferes - nombrePeriodesPrises;
                }
                this.RecalculEcheancierNecessaire = true;
            }
        }

        private void DateProperty_Changing(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.PalierSaisieVisuel, PalierSaisieVisuelView, System.Nullable<global::System.DateTime>> e)
        {
            global::Lanlavik.Data.BusinessResult violations;
            // Tier date rules need the whole loan view and the tier's index, because validity
            // depends on the neighbouring tiers and the loan settings.
            RulesVisuel.EmpruntRulesVisuel.VerifierDatePalier(this, e.ProposedValue, this.Paliers.IndexOf(sender), out violations);
            e.BusinessResult.Merge(violations);
        }

        private void MontantProperty_Changing(object sender, global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.PalierSaisieVisuel, PalierSaisieVisuelView, System.Nullable<Decimal>> e)
        {
            // Only a non-null amount is checked, against the borrowed amount, which must then have
            // a value. The violations are attached to the Montant property of the tier's entity.
            if (e.ProposedValue.HasValue)
            {
                global::Lanlavik.Data.BusinessResult violations;
                Lanlavik.Compta.ComptaGenerale.Emprunt.CaracteristiquesEmpruntRules.VerifierMontantPalierEmprunt(e.ProposedValue.Value, this.MontantEmprunte.Value, out violations);
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[global::Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.PalierSaisieVisuelView.MontantProperty.Name].Violations.Merge(violations.AllViolations());
            }
        }
        #endregion Evénements
    }
}
