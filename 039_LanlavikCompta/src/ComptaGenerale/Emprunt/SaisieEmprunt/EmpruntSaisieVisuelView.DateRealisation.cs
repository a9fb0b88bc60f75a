namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Xml.Serialization;
    using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
    using Lanlavik.Compta.ComptaGenerale.Emprunt;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
    using Lanlavik.Compta.MoteurComptable.Emprunt;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public partial class EmpruntSaisieVisuelView : EntityViewBase<EmpruntSaisieVisuel>, IGedInterop, IEmpruntVisaExercice
    {
        #region DependencyData Property Methods
        #region DateRealisation methods
        /// <summary>
        /// Runs for every change of the start date, including a cleared one: the schedule is still
        /// flagged for recalculation and the tab field still follows, but the dependent dates are
        /// only moved when a value is present.
        /// </summary>
        private static void DateRealisationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, System.Nullable<System.DateTime>> e)
        {
            // fonction créée dans la foulée de l'affectation du bon exercice sur la date de réalisation.
            if (e.CurrentValue.HasValue)
            {
                // #164758 - recalcule des taux en fonction de la date de réalisation
                // on vérifie que la date de réalisation ne tombe pas avant la première date du taux d'intérêt
                if ((e.EntityView.TypePaiementInterets == EnumTypePaiementEmprunt.Avance || e.EntityView.Date1ereEcheanceInterets.HasValue && DateHelper.IsLessThan(e.EntityView.Date1ereEcheanceInterets.Value, e.CurrentValue.Value)) == true)
                {
                    // Anticipated interest payments always start on the start date; otherwise the
                    // first due date is only pushed forward when it lies before the start date,
                    // never pulled back.
                    e.EntityView.Date1ereEcheanceInterets = e.CurrentValue.Value;
                }

                // Insurance dates are only touched when insurance is managed, with the same rule
                // as interest.
                if (e.EntityView.GestionAssurances == true)
                {
                    if (e.EntityView.TypePaiementAssurance == EnumTypePaiementEmprunt.Avance || e.EntityView.Date1ereEcheanceAssurance.HasValue && DateHelper.IsLessThan(e.EntityView.Date1ereEcheanceAssurance.Value, e.CurrentValue.Value))
                    {
                        e.EntityView.Date1ereEcheanceAssurance = e.CurrentValue.Value;
                    }
                }

                // Other fees follow the same rule as insurance, only when other fees are managed.
                if (e.EntityView.GestionAutresFrais == true)
                {
                    if (e.EntityView.TypePaiementAutresFrais == EnumTypePaiementEmprunt.Avance || e.EntityView.Date1ereEcheanceAutresFrais.HasValue && DateHelper.IsLessThan(e.EntityView.Date1ereEcheanceAutresFrais.Value, e.CurrentValue.Value))
                    {
                        e.EntityView.Date1ereEcheanceAutresFrais = e.CurrentValue.Value;
                    }
                }

                #region On met ces dates à la Date Réalisation

                // The rate collection and its first line are put in edit mode before being
                // written, so the change goes through the normal edit cycle.
                if (!e.EntityView.TauxInterets.IsEditing)
                {
                    e.EntityView.TauxInterets.BeginEdit();
                }

                // An interest rate line is always needed to carry the start date, so an empty list
                // gets one before index 0 is read.
                if (e.EntityView.TauxInterets.Count == 0)
                {
                    e.EntityView.Entity.TauxInterets.Add(new TauxSaisieVisuel());
                    // The view over the rate lines is refreshed so that index 0 sees the line just
                    // added to the entity.
                    e.EntityView.TauxInterets.Refresh();
                }

                if (!e.EntityView.TauxInterets[0].IsEditing)
                {
                    e.EntityView.TauxInterets[0].BeginEdit();
                }

                // #164758 - pas de mise à jour de la date du taux via le propertyChanged afin d'éviter un problème de focus sur l'exercice
                e.EntityView.TauxInterets[0].Initialisation = true;
                // The Initialisation flag brackets this assignment so the rate line does not react
                // to it as a user edit; the flag must be reset right after.
                e.EntityView.TauxInterets[0].Date = e.CurrentValue;
                e.EntityView.TauxInterets[0].Initialisation = false;

                // #164746 - recalcule des taux en fonction de la date de réalisation
                if (e.EntityView.GestionAssurances && e.EntityView.TauxAssurances.Count > 0 && DateHelper.IsEqualTo(e.EntityView.TauxAssurances[0].Date, e.CurrentValue) == false)
                {
                    if (!e.EntityView.TauxAssurances[0].IsEditing)
                    {
                        e.EntityView.TauxAssurances[0].BeginEdit();
                    }

                    e.EntityView.TauxAssurances[0].Date = e.CurrentValue;
                }

                if (e.EntityView.GestionAutresFrais && e.EntityView.TauxAutresFrais.Count > 0 && DateHelper.IsEqualTo(e.EntityView.TauxAutresFrais[0].Date, e.CurrentValue) == false)
                {
                    if (!e.EntityView.TauxAutresFrais[0].IsEditing)
                    {
                        e.EntityView.TauxAutresFrais[0].BeginEdit();
                    }

                    e.EntityView.TauxAutresFrais[0].Date = e.CurrentValue;
                }

                // #164731 - recalcule des taux en fonction de la date de réalisation
                if (e.EntityView.GestionDeblocagesCapital && e.EntityView.DeblocagesCapital.Count > 0)
                {
                    // The first capital release is only moved when it falls before the start date,
                    // never pulled back; Date.Value assumes that line always has a date.
                    if (DateHelper.IsLessThan(e.EntityView.DeblocagesCapital[0].Date.Value, e.CurrentValue.Value))
                    {
                        if (!e.EntityView.DeblocagesCapital[0].IsEditing)
                        {
                            e.EntityView.DeblocagesCapital[0].BeginEdit();
                        }

                        e.EntityView.DeblocagesCapital[0].Date = e.CurrentValue;
                    }
                }

                // #90991 - effectuer la récupération de l'exercice concerné afin de renseigner le libellé de ce dernier 
                System.Nullable<System.Guid> exerciceId = EmpruntRulesVisuel.ObtenirIdExerciceDeCreation(e.EntityView, e.CurrentValue.Value);
                // With no fiscal year found for the date, the current ExerciceId is left as it is.
                if (exerciceId.HasValue)
                {
                    e.EntityView.ExerciceId = exerciceId.Value;
                }
                #endregion
            }

            // #164731 - si la date de réalisation change, cela indique que l'échéancier est obsolète et il faudra le recalculer.
            e.EntityView.RecalculEcheancierNecessaire = true;
            // Keeps the characteristics-tab field equal to this date; its own handler writes back
            // to DateRealisation, so the pair stays in sync as long as the unchanged value
            // produces no further change event.
            e.EntityView.DateRealisationOngletCaracteristiques = e.CurrentValue;
        }
        #endregion
        #region DateRealisationOngletCaracteristiques methods
        private static void DateRealisationOngletCaracteristiquesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, System.Nullable<System.DateTime>> e)
        {
            // Mirrors the tab field back onto the main start date, which then runs the handler
            // above.
            e.EntityView.DateRealisation = e.CurrentValue;
        }

        private static void DateRealisationOngletCaracteristiquesProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, System.Nullable<System.DateTime>> e)
        {
            // Only coercion of the tab field is handled here; other triggers go through without
            // this step.
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByView)
            {
                // Propriété automatique. On passe par ClearViolations plutôt que par RaiseValidationChanged, 
                // car le code qui altère la date de réalisation ne doit pas déclencher les validations.            
                DateRealisationProperty.ClearViolations(e.EntityView);

                // Violations are cleared before the main property's changing logic runs, so that
                // logic starts without leftover errors.
                DateRealisationPropertyChanging(sender, e);
            }
        }
        #endregion
        #endregion
    }
}
