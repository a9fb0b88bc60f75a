/*
 * Static handlers that react to edits on a loan entry view: its list of interest rates, its
 * insurance settings and its other-fees settings. Changing handlers check a proposed value with
 * CaracteristiquesEmpruntRules and merge any errors into the event's BusinessResult. Changed
 * handlers copy dependent values such as periodicity, payment type, first due date and payment
 * day. They then set RecalculEcheancierNecessaire on the parent view so the schedule is rebuilt.
 * All of them share the parent EmpruntSaisieVisuelView, reached through e.EntityView or a rate
 * line's ParentView.
 */
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt;

public partial class EmpruntSaisieVisuelView : EntityViewBase<EmpruntSaisieVisuel>, 
    IGedInterop, IEmpruntVisaExercice
{
    #region Propriétés Intérêts

    /// <summary>
    /// Only the line added at index 0, the first interest rate, gets defaults from the realisation
    /// date and initial rate. Any later line leaves those defaults alone and instead sets
    /// MontantForce back to false.
    /// </summary>
    private static void TauxInteretsProperty_AddItem(object sender, AddItemEventArgs<TauxSaisieVisuelView> e)
    {
        // The hard cast throws InvalidCastException if the new line's parent is another view type.
        var entite = (EmpruntSaisieVisuelView)e.NewItem.ParentView;
        if (e.Index == 0)
        {
            // Première saisie 
            EmpruntRulesVisuel.ObtenirValeursParDefaut1ereLigneInterets(e.NewItem, entite.DateRealisation, entite.TauxInitial);
        }
        else
        {
            entite.MontantForce = false;
        }
    }
    private static void TauxInteretsProperty_DeleteItems(object sender, DeleteItemsEventArgs<TauxSaisieVisuelView> e)
    {
        // Only the first deleted line's parent is read, so all deleted lines are taken to belong
        // to the same loan view.
        if (e.DeleteItems.Count > 0 && e.DeleteItems[0].ParentView is EmpruntSaisieVisuelView entiteView)
        {
            // Once the deletion empties the list, a blank line is added back, so the interest list
            // always keeps at least one rate line.
            if (entiteView.TauxInterets.Count <= 0)
            {
                entiteView.TauxInterets.Add();
            }
        }
    }
    /// <summary>
    /// Runs before the lines are removed, so the parent can still be read from the first line about
    /// to be deleted.
    /// </summary>
    private static void TauxInteretsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<TauxSaisieVisuelView> e)
    {
        if (e.DeleteItems.Count > 0)
        {
            // Quand on supprime un Taux alors on remet recalcul nécessaire à TRUE pour mettre 
            // à jour l'échéancier et ses maintenant répercutées sur les taux.
            (e.DeleteItems[0].ParentView as EmpruntSaisieVisuelView).RecalculEcheancierNecessaire = true;
        }
    }

    #endregion

    #region Propriétés Assurances

    /// <summary>
    /// Turning inclusion on aligns insurance with the loan: it copies the loan periodicity and the
    /// interest payment type. Turning it off keeps the current insurance values, but recalculation
    /// is still flagged either way.
    /// </summary>
    private static void InclusionAssuranceVersementConstantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> e)
    {
        if (e.CurrentValue)
        {
            // While the loan periodicity is still empty, only the payment type is copied and the
            // insurance periodicity keeps its value.
            if (e.EntityView.Periodicite.HasValue)
            {
                e.EntityView.PeriodiciteAssurance = e.EntityView.Periodicite.Value;
            }
            e.EntityView.TypePaiementAssurance = e.EntityView.TypePaiementInterets;
        }
        e.EntityView.RecalculEcheancierNecessaire = true;
    }

    #endregion

    #region Propriétés AutresFrais

    /// <summary>
    /// Same logic as insurance inclusion, but it writes the other-fees periodicity and payment
    /// type.
    /// </summary>
    private static void InclusionAutresFraisVersementConstantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> e)
    {
        if (e.CurrentValue)
        {
            if (e.EntityView.Periodicite.HasValue)
            {
                e.EntityView.PeriodiciteAutresFrais = e.EntityView.Periodicite.Value;
            }
            e.EntityView.TypePaiementAutresFrais = e.EntityView.TypePaiementInterets;
        }
        e.EntityView.RecalculEcheancierNecessaire = true;
    }

    #endregion

    #region Méthodes

    #region Infos Assurances

    private static void TypePaiementAssuranceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypePaiementEmprunt> e)
    {
        // Paying in advance sets the first insurance due date to the realisation date, for example
        // 1 March gives a first due date of 1 March. Other payment types leave the date as it is.
        if (e.CurrentValue == EnumTypePaiementEmprunt.Avance)
        {
            if (e.EntityView.DateRealisation.HasValue)
            {
                e.EntityView.Date1ereEcheanceAssurance = e.EntityView.DateRealisation.Value;
            }
        }
        e.EntityView.RecalculEcheancierNecessaire = true;
    }

    /// <summary>
    /// The check needs both values. A cleared insurance periodicity, or a loan with no periodicity
    /// yet, passes without validation.
    /// </summary>
    private static void PeriodiciteAssuranceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?> e)
    {
        if (e.ProposedValue.HasValue)
        {
            if (e.EntityView.Periodicite.HasValue)
            {
                CaracteristiquesEmpruntRules.VerifierPeriodiciteAssurances(e.ProposedValue.Value, e.EntityView.Periodicite.Value, out BusinessResult businessResult);
                e.BusinessResult.Merge(businessResult);
            }
        }
    }
    /// <summary>
    /// The new insurance periodicity is compared with the loan's by enum order. An equal value
    /// clears the payment day. A greater value leaves the day as it is.
    /// </summary>
    private static void PeriodiciteAssuranceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?> e)
    {
        if (e.CurrentValue.HasValue)
        {
            if (e.EntityView.Periodicite.HasValue)
            {
                if (e.CurrentValue.Value == e.EntityView.Periodicite.Value)
                {
                    e.EntityView.JourPaiementAssurance = null;
                }
                else
                {
                    // For a smaller enum value, a missing payment day is taken from the first due
                    // date when one exists. For example, a first insurance due date of 15 April
                    // with no day set gives JourPaiementAssurance 15.
                    if (e.CurrentValue.Value < e.EntityView.Periodicite.Value)
                    {
                        // Si On a déjà une date de première échéance et que le jour de paiement de la periodicité n'est pas renseigné, on force le JourPaiementAssurance
                        if (e.EntityView.Date1ereEcheanceAssurance.HasValue
                            && !e.EntityView.JourPaiementAssurance.HasValue)
                        {
                            e.EntityView.JourPaiementAssurance = e.EntityView.Date1ereEcheanceAssurance.Value.Day;
                        }
                    }
                }
            }
        }
        // Set even when the value was cleared or the loan periodicity is empty.
        e.EntityView.RecalculEcheancierNecessaire = true;
    }

    /// <summary>
    /// Only a filled-in day is checked; clearing the day is always accepted.
    /// </summary>
    private static void JourPaiementAssuranceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?> e)
    {
        if (e.ProposedValue.HasValue)
        {
            CaracteristiquesEmpruntRules.VerifierJourPaiement(e.ProposedValue.Value, out BusinessResult businessResult);
            e.BusinessResult.Merge(businessResult);
        }
    }

    /// <summary>
    /// The check is skipped until the realisation date and the first interest due date are both
    /// known. The insurance payment type is passed so the rule can judge the date differently for
    /// advance payment.
    /// </summary>
    private static void Date1ereEcheanceAssuranceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> e)
    {
        if (e.ProposedValue.HasValue)
        {
            if (e.EntityView.DateRealisation.HasValue)
            {
                if (e.EntityView.Date1ereEcheanceInterets.HasValue)
                {
                    CaracteristiquesEmpruntRules.VerifierDatePremiereEcheanceAssurance(e.ProposedValue.Value, e.EntityView.DateRealisation.Value, e.EntityView.Date1ereEcheanceInterets.Value, e.EntityView.TypePaiementAssurance, out BusinessResult businessResult);
                    e.BusinessResult.Merge(businessResult);
                }
            }
        }
    }
    private static void Date1ereEcheanceAssuranceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> e)
    {
       e.EntityView.RecalculEcheancierNecessaire = true;
    }
    #endregion

    #region Infos Taux assurance
    /// <summary>
    /// Same rule as for the interest list: deleting any insurance rate line marks the schedule as
    /// needing recalculation.
    /// </summary>
    private static void TauxAssurancesProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<TauxEtenduSaisieVisuelView> e)
    {
        if (e.DeleteItems.Count > 0)
        {
            // Quand on supprime un Taux alors on remet recalcul nécessaire à TRUE pour mettre 
            // à jour l'échéancier et ses maintenant répercutées sur les taux.
            (e.DeleteItems[0].ParentView as EmpruntSaisieVisuelView).RecalculEcheancierNecessaire = true;
        }
    }
    #endregion

    #region Infos Base de calcul total assurances
    /// <summary>
    /// Changing the base used for total insurance changes every insurance amount, so the schedule
    /// must be recomputed.
    /// </summary>
    private static void BaseCalculAssuranceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumBaseCalculEmprunt> e)
    {
        e.EntityView.RecalculEcheancierNecessaire = true;
    }

    #endregion

    #region Infos Autres frais

    /// <summary>
    /// Mirrors the insurance handler. Advance payment makes the first other-fees due date equal the
    /// realisation date when that date is set.
    /// </summary>
    private static void TypePaiementAutresFraisProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumTypePaiementEmprunt> e)
    {
        if (e.CurrentValue == EnumTypePaiementEmprunt.Avance)
        {
            if (e.EntityView.DateRealisation.HasValue)
            {
                e.EntityView.Date1ereEcheanceAutresFrais = e.EntityView.DateRealisation.Value;
            }
        }
        e.EntityView.RecalculEcheancierNecessaire = true;
    }
    /// <summary>
    /// Uses the same day check as insurance; a null day is not validated.
    /// </summary>
    private static void JourPaiementAutresFraisProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, int?> e)
    {
        if (e.ProposedValue.HasValue)
        {
            CaracteristiquesEmpruntRules.VerifierJourPaiement(e.ProposedValue.Value, out BusinessResult businessResult);
            e.BusinessResult.Merge(businessResult);
        }
    }

    /// <summary>
    /// Mirrors the insurance date check with the other-fees rule and payment type. It still needs
    /// both the realisation date and the first interest due date to be set.
    /// </summary>
    private static void Date1ereEcheanceAutresFraisProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> e)
    {
        if (e.ProposedValue.HasValue)
        {
            if (e.EntityView.DateRealisation.HasValue)
            {
                if (e.EntityView.Date1ereEcheanceInterets.HasValue)
                {
                    CaracteristiquesEmpruntRules.VerifierDatePremiereEcheanceAutresFrais(e.ProposedValue.Value, e.EntityView.DateRealisation.Value, e.EntityView.Date1ereEcheanceInterets.Value, e.EntityView.TypePaiementAutresFrais, out BusinessResult businessResult);
                    e.BusinessResult.Merge(businessResult);
                }
            }
        }
    }
    /// <summary>
    /// Any change to the first other-fees due date, including clearing it, requires the schedule to
    /// be rebuilt.
    /// </summary>
    private static void Date1ereEcheanceAutresFraisProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> e)
    {
        e.EntityView.RecalculEcheancierNecessaire = true;
    }

    /// <summary>
    /// Checks the proposed other-fees periodicity against the loan periodicity only when both are
    /// set; a null proposal passes unchecked.
    /// </summary>
    private static void PeriodiciteAutresFraisProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumPeriodiciteEmprunt?> e)
    {
        if (e.ProposedValue.HasValue)
        {
            if (e.EntityView.Periodicite.HasValue)
            {
                CaracteristiquesEmpruntRules.VerifierPeriodiciteAutresFrais(e.ProposedValue.Value, e.EntityView.Periodicite.Value, out BusinessResult businessResult);
                e.BusinessResult.Merge(businessResult);
            }
        }
    }
    #endregion
    #endregion
}
