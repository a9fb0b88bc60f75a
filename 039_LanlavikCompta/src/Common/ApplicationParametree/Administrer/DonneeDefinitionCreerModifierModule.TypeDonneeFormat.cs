/*
 * Validates and applies changes to a data definition's type and format while it is edited in the
 * list module, and trims domain-level parametrage when the domain override flag changes. The
 * Changing handlers accept or refuse a proposed value by adding business errors or setting
 * CancelValue, sometimes after a Yes/No confirmation, and the Changed handlers then adjust
 * dependent properties. Two fields are shared. _changementTypeDonnee is raised while
 * TypeDonneeProperty_Changed rewrites Format, so FormatProperty_Changing skips its checks for that
 * internal assignment. _annulationTypeDonneeChanging records whether the last type change was
 * cancelled.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class DonneeDefinitionCreerModifierModule : UIListModule<DonneeDefinition, DonneeDefinitionView>
    {
        /// <summary>
        /// Decides whether a proposed TypeDonnee may replace the current one. For an existing
        /// definition it refuses the change when the data is in a valued tuple, reports an error
        /// when the rules forbid the change and the definition is delivered, and otherwise checks
        /// formula references before clearing the parametrage. For a definition being added it just
        /// clears the parametrage. A change the rules do not forbid passes with no further action.
        /// </summary>
        private void TypeDonneeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DonneeDefinition, DonneeDefinitionView, EnumTypeDonnee> e)
        {
            // Both flags false means the definition already exists, so existing data and formulas
            // may depend on its type.
            if (!e.EntityView.IsAdding && !e.EntityView.IsAdded)
            {
                // The warning offers only OK, and the value is cancelled rather than reported as a
                // business error.
                if (e.EntityView.EstDansNupleValorise)
                {
                    DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ChangementTypeNupleValorise"), MessageBoxButton.OK);

                    e.CancelValue = true;
                }
                else if (DonneeDefinitionRules.EstChangementTypeDonneeAutorise(e.CurrentValue, e.ProposedValue) == EnumModificationType.ModificationInterdite)
                {
                    // EstLivree is compared with true, so a null value takes the else branch like
                    // false.
                    if (e.EntityView.EstLivree == true)
                    {
                        DonneeDefinition donnee = e.EntityView.Entity;
                        // Captured in a local so the lambda names the TypeDonnee property for the
                        // error.
                        e.BusinessResult.AddError(() => donnee.TypeDonnee, BusinessErrorKindsApplicationParametree.ModificationTypeDonneeImpossible, BusinessErrorResApplicationParametree.DonneeDefinition.ModificationTypeDonneeImpossible);
                    }
                    else
                    {
                        // Asks the service for the ids of formulas referencing this element within
                        // the active perimeter; the third argument is passed as null.
                        var listeRefTrouve = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeFormuleIdPourElementReferenceId(e.EntityView.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);

                        // When CheckBusinessResult returns false nothing below runs, so no error
                        // is added and the parametrage is not cleared.
                        if (CheckBusinessResult(listeRefTrouve))
                        {
                            var idRefTrouve = false;
                            // With an empty list idRefTrouve stays false and the change goes on to
                            // the confirmation step.
                            if (listeRefTrouve.Value.Count > 0)
                            {
                                idRefTrouve = true;

                                // Gathers the ids of formulas owned by this definition's own
                                // parametrage, which is cleared with the type change, so those
                                // references do not count as outside uses.
                                var listeDonneIdParametrage = new List<Guid>();

                                if (e.EntityView.EstCalculee == true)
                                {
                                    listeDonneIdParametrage.AddRange(e.EntityView.ListeDonneeCalculeeParametrage.Select(d => d.DonneeFormule.Id));
                                    listeDonneIdParametrage.AddRange(e.EntityView.ListeDonneeCalculeeParametrage.Select(d => d.ControleSaisie.DonneeFormule.Id));
                                }
                                else
                                {
                                    listeDonneIdParametrage.AddRange(e.EntityView.ListeDonneeSaisieParametrage.Select(d => d.DonneeFormuleInitialisation.Id));
                                    listeDonneIdParametrage.AddRange(e.EntityView.ListeDonneeSaisieParametrage.Select(d => d.DonneeFormuleReprise.Id));
                                    listeDonneIdParametrage.AddRange(e.EntityView.ListeDonneeSaisieParametrage.Select(d => d.ControleSaisie.DonneeFormule.Id));
                                }

                                // Example: references {A, B} with own formulas {A} leave {B}, an
                                // outside formula, so idRefTrouve stays true and the change is
                                // refused. References {A} leave nothing and lead to the compile
                                // check below.
                                var donneeRestante = listeRefTrouve.Value.Except(listeDonneIdParametrage);

                                // When every reference comes from the definition's own formulas,
                                // the decision depends on whether those formulas still compile
                                // with the proposed type.
                                if (!donneeRestante.Any())
                                {
                                    idRefTrouve = false;

                                    if (e.EntityView.EstCalculee == true)
                                    {
                                        foreach (var donneeFormuleView in
                                            e.EntityView.ListeDonneeCalculeeParametrage.Select(d => d.DonneeFormule)
                                                .Concat(e.EntityView.ListeDonneeCalculeeParametrage.Select(d =>
                                                    d.ControleSaisie.DonneeFormule)))
                                        {
                                            // Compiles the formula against the proposed type. A
                                            // failed compilation marks a blocking reference, and
                                            // the loop stops at the first failure.
                                            idRefTrouve = !DonneeFormuleView
                                                .CompilerFormule(donneeFormuleView, e.ProposedValue, false, null, null,
                                                    ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                                                    ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null, true, false).IsSuccess;

                                            if (idRefTrouve)
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Same check for input data, covering initialisation,
                                        // reprise and input-control formulas in that order.
                                        foreach (var donneeFormuleView in
                                            e.EntityView.ListeDonneeSaisieParametrage.Select(d => d.DonneeFormuleInitialisation)
                                                .Concat(e.EntityView.ListeDonneeSaisieParametrage.Select(d => d.DonneeFormuleReprise))
                                                .Concat(e.EntityView.ListeDonneeSaisieParametrage.Select(d => d.ControleSaisie.DonneeFormule)))
                                        {
                                            idRefTrouve = !DonneeFormuleView
                                                .CompilerFormule(donneeFormuleView, e.ProposedValue, false, null, null,
                                                    ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                                                    ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null, true, false).IsSuccess;

                                            if (idRefTrouve)
                                                break;
                                        }
                                    }
                                }
                            }

                            // Reached with true either when outside formulas reference the data or
                            // when one of its own formulas no longer compiles.
                            if (idRefTrouve)
                            {
                                // Unlike the delivered case above, this error is not tied to the
                                // TypeDonnee property.
                                e.BusinessResult.AddError(
                                    BusinessErrorKindsApplicationParametree.DonneeUtiliseeDansFormule,
                                    BusinessErrorResApplicationParametree.DonneeDefinition
                                        .DonneeUtiliseeDansFormule);
                            }
                            else
                            {
                                // && binds tighter than ||, so this reads as (calculated with a
                                // non-empty calculated list) or (input with a non-empty input
                                // list). A null EstCalculee matches neither and skips the prompt.
                                if (e.EntityView.EstCalculee == true && e.EntityView.ListeDonneeCalculeeParametrage != null && e.EntityView.ListeDonneeCalculeeParametrage.Count > 0 || e.EntityView.EstCalculee == false && e.EntityView.ListeDonneeSaisieParametrage != null && e.EntityView.ListeDonneeSaisieParametrage.Count > 0)
                                {
                                    // Answering No cancels the type change and keeps the
                                    // parametrage. With no parametrage there is no prompt and
                                    // CancelValue keeps its earlier value.
                                    e.CancelValue =
                                        DialogBox.Warning(
                                            ApplicationResources.Instance.GetString(
                                                "//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ConfirmationSuppressionParametragePourUneDonnee"),
                                            MessageBoxButton.YesNo) == MessageBoxResult.No;
                                }

                                // Clearing happens only once the change is accepted, so the old
                                // parametrage is dropped together with the old type.
                                if (e.CancelValue == false)
                                {
                                    if (e.EntityView.EstCalculee == true)
                                    {
                                        e.EntityView.ListeDonneeCalculeeParametrage.Clear();
                                    }
                                    else
                                    {
                                        // The explicit false test means a null EstCalculee clears
                                        // neither list.
                                        if (e.EntityView.EstCalculee == false)
                                        {
                                            e.EntityView.ListeDonneeSaisieParametrage.Clear();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A definition being added has its parametrage cleared without any check or
                // prompt; a null EstCalculee matches no case.
                switch (e.EntityView.EstCalculee)
                {
                    case true:
                        e.EntityView.ListeDonneeCalculeeParametrage.Clear();
                        break;
                    case false:
                        e.EntityView.ListeDonneeSaisieParametrage.Clear();
                        break;
                }
            }

            // Stores this handler's outcome in a field on every path, including those that add a
            // business error without cancelling.
            if (e.CancelValue)
            {
                _annulationTypeDonneeChanging = true;
            }
            else
            {
                _annulationTypeDonneeChanging = false;
            }
        }

        /// <summary>
        /// Applies an accepted type change: it resets Format to the rich-text default or to empty,
        /// and for types other than those named below it forces the folder override type to
        /// NePasPermettre.
        /// </summary>
        private void TypeDonneeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DonneeDefinition, DonneeDefinitionView, EnumTypeDonnee> e)
        {
            try
            {
                // Raised so FormatProperty_Changing ignores the Format assignment below instead of
                // validating it. The finally block lowers the flag even if an assignment throws.
                _changementTypeDonnee = true;

                // Called before the view's properties are assigned; the same call comes before the
                // assignment on the override view.
                e.EntityView.CheckEditState();

                // Example: switching to TextEnrichi gives Format the rich-text default, and any
                // other type sets Format to an empty string.
                e.EntityView.Format = e.CurrentValue == EnumTypeDonnee.TextEnrichi
                    ? GeneralesRules.FormatTexteEnrichi.ToString()
                    : string.Empty;

                // Only Saisie, Notion and Zone keep their folder override type; every other type
                // has it reset to NePasPermettre.
                if (e.CurrentValue != EnumTypeDonnee.Saisie && e.CurrentValue != EnumTypeDonnee.Notion &&
                    e.CurrentValue != EnumTypeDonnee.Zone)
                {
                    e.EntityView.SurchargeDonneeDefinition.CheckEditState();
                    e.EntityView.SurchargeDonneeDefinition.TypeSurchargeDossier = EnumTypeSurchargeDossier.NePasPermettre;
                }
            }
            finally
            {
                _changementTypeDonnee = false;
            }
        }

        /// <summary>
        /// Validates a proposed Format in two steps. It first checks syntax and limits for the
        /// current type. Then, for an existing definition whose format actually changes, it checks
        /// whether the rules allow moving from the old format to the new one. Errors are gathered
        /// in BusinessResult and passed to ThrowBusinessResult at the end in every case.
        /// </summary>
        private void FormatProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DonneeDefinition, DonneeDefinitionView, string> e)
        {
            // Skipped while TypeDonneeProperty_Changed is assigning Format itself.
            if (!_changementTypeDonnee)
            {
                // Commas become dots on both values so "10,2" and "10.2" are checked and compared
                // as one format; null stays null.
                var proposedValue = e.ProposedValue?.Replace(",", ".");
                var currentValue = e.CurrentValue?.Replace(",", ".");

                var formatTest = DonneeDefinitionRules.VerifierFormat(e.EntityView.TypeDonnee, proposedValue);

                // Result values other than FormatIncorrect and FormatHorsLimites add no error
                // here, yet they still skip the change check below.
                if (formatTest != EnumVerificationFormat.FormatValide)
                {
                    DonneeDefinition donnee = e.EntityView.Entity;

                    if (formatTest == EnumVerificationFormat.FormatIncorrect)
                        e.BusinessResult.AddError(() => donnee.Format, BusinessErrorKindsApplicationParametree.FormatInvalide, BusinessErrorResApplicationParametree.DonneeDefinition.FormatInvalide);
                    else if (formatTest == EnumVerificationFormat.FormatHorsLimites)
                        e.BusinessResult.AddError(() => donnee.Format, BusinessErrorKindsApplicationParametree.FormatHorsLimites, BusinessErrorResApplicationParametree.DonneeDefinition.FormatHorsLimites);
                }
                else if (!e.EntityView.IsAdding && !e.EntityView.IsAdded)
                {
                    // Formats that are equal after normalization, such as "10,2" and "10.2", need
                    // no change check.
                    if (!String.Equals(currentValue, proposedValue))
                    {
                        EnumModificationFormat modificationFormat = DonneeDefinitionRules.EstChangementFormatAutorise(e.EntityView.TypeDonnee, currentValue, proposedValue);

                        switch (modificationFormat)
                        {
                            case EnumModificationFormat.FormatIncorrect:
                            {
                                DonneeDefinition donnee = e.EntityView.Entity;
                                e.BusinessResult.AddError(() => donnee.Format, BusinessErrorKindsApplicationParametree.FormatInvalide, BusinessErrorResApplicationParametree.DonneeDefinition.FormatInvalide);
                            }
                                break;
                            // A forbidden change is an error for a delivered definition. Otherwise
                            // the user may confirm it, and No cancels it.
                            case EnumModificationFormat.ModificationInterdite:
                            {
                                if (e.EntityView.EstLivree == true)
                                {
                                    DonneeDefinition donnee = e.EntityView.Entity;
                                    // The error kind here is the type-change kind, paired with the
                                    // format-specific message.
                                    e.BusinessResult.AddError(() => donnee.Format, BusinessErrorKindsApplicationParametree.ModificationTypeDonneeImpossible, BusinessErrorResApplicationParametree.DonneeDefinition.ModificationFormatImpossible);
                                }
                                else
                                {
                                    e.CancelValue =
                                        DialogBox.Warning(
                                            ApplicationResources.Instance.GetString(
                                                "//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ConfirmationModificationFormat"),
                                            MessageBoxButton.YesNo) == MessageBoxResult.No;
                                }
                            }

                                break;
                            // Refused even when the definition is not delivered, with no
                            // confirmation offered.
                            case EnumModificationFormat.ModificationPartieEntiereInterdite:
                            {
                                DonneeDefinition donnee = e.EntityView.Entity;
                                e.BusinessResult.AddError(() => donnee.Format, BusinessErrorKindsApplicationParametree.ModificationPartieEntiereImpossible, BusinessErrorResApplicationParametree.DonneeDefinition.ModificationPartieEntiereImpossible);
                            }
                                break;
                            // Shortening a string format follows the same delivered-or-confirm
                            // pattern as ModificationInterdite, with the same confirmation
                            // message.
                            case EnumModificationFormat.ReductionTailleChaineInterdite:
                            {
                                if (e.EntityView.EstLivree == true)
                                {
                                    DonneeDefinition donnee = e.EntityView.Entity;
                                    e.BusinessResult.AddError(() => donnee.Format, BusinessErrorKindsApplicationParametree.ReductionTailleChaineInterdite, BusinessErrorResApplicationParametree.DonneeDefinition.ReductionTailleChaineInterdite);
                                }
                                else
                                {
                                    e.CancelValue =
                                        DialogBox.Warning(
                                            ApplicationResources.Instance.GetString(
                                                "//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ConfirmationModificationFormat"),
                                            MessageBoxButton.YesNo) == MessageBoxResult.No;
                                }
                            }

                                break;
                        }
                    }
                }
            }

            // Runs on every path, including the skipped one where this handler added nothing to
            // BusinessResult.
            e.EntityView.ThrowBusinessResult(e.BusinessResult);
        }

        /// <summary>
        /// Stores the dot-separated form of a non-blank format, matching the normalization used
        /// during validation.
        /// </summary>
        private void FormatProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DonneeDefinition, DonneeDefinitionView, string> e)
        {
            if (!String.IsNullOrWhiteSpace(e.CurrentValue))
            {
                e.EntityView.Format = e.EntityView.Format.Replace(",", ".");
            }
        }

        /// <summary>
        /// Whatever value the domain override flag takes, removes from the current item's
        /// parametrage the entries whose current perimeter is Banque, then clears the domain
        /// override end date on the override view.
        /// </summary>
        private void EstSurchargeableDomaineProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, bool?> e)
        {
            // Works on CurrentItems.CurrentItem rather than e.EntityView, which here is the
            // override view. A null EstCalculee removes nothing.
            switch (CurrentItems.CurrentItem.EstCalculee)
            {
                case true:
                    CurrentItems.CurrentItem.ListeDonneeCalculeeParametrage.RemoveWhere(d =>
                        d.PerimetreActuel.TypePerimetre == EnumPerimetre.Banque);
                    break;
                case false:
                    CurrentItems.CurrentItem.ListeDonneeSaisieParametrage.RemoveWhere(d =>
                        d.PerimetreActuel.TypePerimetre == EnumPerimetre.Banque);
                    break;
            }

            // Cleared for every new flag value, including null.
            e.EntityView.DateFinSurchargeDomaine = null;
        }
    }
}
