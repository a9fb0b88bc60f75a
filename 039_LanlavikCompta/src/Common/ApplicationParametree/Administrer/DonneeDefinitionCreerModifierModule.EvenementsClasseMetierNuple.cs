/*
 * Reacts to property events on the data definitions being edited in this list module. Each
 * "Changing" handler runs before a value is stored and can veto it by setting e.CancelValue,
 * showing a warning or asking for confirmation. Each "Changed" handler runs afterwards and resets
 * the properties that depend on the new value. The field _changementEstCalculee is shared between
 * handlers: it is raised while EstDansClasseMetier is being changed so that
 * NupleIdProperty_Changing skips its checks. _rechargerFormule and _estAvecModifLienNuple are set
 * here as flags for the rest of the module.
 */
using System;
using System.ComponentModel;
using System.Windows;


using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class DonneeDefinitionCreerModifierModule : UIListModule<DonneeDefinition, DonneeDefinitionView>
    {
        #region Evènements

        /// <summary>
        /// Récepteur de l'événement indiquant la modification d'un autre objet métier
        /// </summary>
        private void ModificationObjetLieEvent_Notified(object sender, ModificationObjetLieEventArgs<DonneeDefinition, DonneeDefinitionView, Guid?> e)
        {
            // Without a property descriptor there is no way to tell which rows point to the
            // modified object, so nothing is refreshed.
            if (e.DescripteurPropriete != null)
            {
                foreach (DonneeDefinitionView donneeDefinition in CurrentItems)
                {
                    // Reads, for each loaded row, the identifier held in the property that links
                    // it to the modified object.
                    Guid? idObjetLie = donneeDefinition.ObtenirValeur(e.DescripteurPropriete);
                    // Rows with no link, whether null or an empty Guid, do not depend on the
                    // modified object and are skipped.
                    if (!GuidHelper.IsNullOrEmpty(idObjetLie))
                    {
                        // Only the selected row gets its value written to null and then back to
                        // the same identifier, so that anything reading that property sees a fresh
                        // assignment.
                        if (donneeDefinition == CurrentItems.CurrentItem)
                        {
                            try
                            {
                                // The cast requires the descriptor to be an EntityValueProperty of
                                // Guid?. With any other descriptor an InvalidCastException is
                                // thrown, the empty catch absorbs it, and the loop goes on to the
                                // next row.
                                donneeDefinition.SetValueWithoutEdit((EntityValueProperty<DonneeDefinition, DonneeDefinitionView, Guid?>)e.DescripteurPropriete, null);
                                donneeDefinition.SetValueWithoutEdit((EntityValueProperty<DonneeDefinition, DonneeDefinitionView, Guid?>)e.DescripteurPropriete, idObjetLie);
                            }
                            catch
                            {

                            }
                        }
                        // Every linked row, whether selected or not, gets a property notification
                        // for the linking property.
                        e.DescripteurPropriete.RaiseProperty(donneeDefinition);
                    }
                }
            }
        }

        /// <summary>
        /// Récepteur d'evènement indiquant si la valeur de la propriété CodeMetier a maintenant changé
        /// </summary>
        private void CodeMetierProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DonneeDefinition, DonneeDefinitionView, String> e)
        {
            // Only a definition that already exists marks the formula for reload. A row being
            // added, or just added, never sets the flag.
            if (!e.EntityView.IsAdding && !e.EntityView.IsAdded)
            {
                _rechargerFormule = true;
            }
        }

        /// <summary>
        /// Récepteur d'evènement indiquant si la valeur de la propriété EstUnique va changer
        /// </summary>
        private void EstUniqueProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DonneeDefinition, DonneeDefinitionView, Boolean?> e)
        {
            // The change is vetoed when VerifierDonneeCleRelative rejects this definition's Id.
            // The user sees a warning and the old value stays.
            if (!VerifierDonneeCleRelative(e.EntityView.Id))
            {
                Lanlavik.Windows.DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ChangementEstUniqueCleRelativeValorisee"), MessageBoxButton.OK);
                e.CancelValue = true;
            }
        }

        /// <summary>
        /// Récepteur d'evènement indiquant si la valeur de la propriété ClasseMetierId va changer
        /// </summary>
        private void ClasseMetierIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DonneeDefinition, DonneeDefinitionView, Guid?> e)
        {
            // Captured before any check, because the cancel branch at the end needs to know
            // whether the row was already in modification before this change began.
            Boolean existeDejaValeur = e.EntityView.IsModifying;
            // The checks run in order: the nuple display check, then the relative key check, then
            // the user confirmation. Each one runs only if no earlier one vetoed.
            e.CancelValue = VerifierDonneeExisteDansNupleAffichage();
            if (!e.CancelValue && !VerifierDonneeCleRelative(e.EntityView.Id))
            {
                Lanlavik.Windows.DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ChangementClasseDonneeCleRelative"), MessageBoxButton.OK);
                e.CancelValue = true;
            }
            // Confirmation is asked only when an existing row already has a class. Choosing a
            // first class, or any class on a row being added, needs no confirmation. A Cancel
            // answer vetoes the change.
            if (!e.CancelValue && !e.EntityView.IsAdding && !GuidHelper.IsNullOrEmpty(e.CurrentValue))
            {
                e.CancelValue = Lanlavik.Windows.DialogBox.Confirm("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ConfirmationModificationClasse") == MessageBoxResult.Cancel;
            }
            // When the change is vetoed and the row was not already in modification, the module's
            // edit is cancelled as well.
            if (!existeDejaValeur && e.CancelValue)
            {
                ((Lanlavik.Data.IEditableObject)e.EntityView.Module).CancelEdit();
            }
        }

        /// <summary>
        /// Récepteur d'evènement indiquant si la valeur de la propriété ClasseMetierId a maintenant changé
        /// </summary>
        private void ClasseMetierIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DonneeDefinition, DonneeDefinitionView, Guid?> e)
        {
            Guid? classeMetierId = e.CurrentValue;
            // Clearing the class leaves every other property unchanged.
            if (classeMetierId != null)
            {
                ClasseMetierDataProvider classeMetierDataProvider = InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription);
                BusinessResult<ClasseMetier> classeMetierResult = classeMetierDataProvider.ObtenirClasseMetier(e.CurrentValue.Value, null);
                // The reset below runs only if CheckBusinessResult accepts the result and a class
                // was actually found.
                if (CheckBusinessResult(classeMetierResult) && classeMetierResult.Value != null)
                {
                    // A class with a mapping type forces a fixed set of values: not obsolete, not
                    // overridable by domain or plan, no dossier override and no end dates, not
                    // unique, and forcable.
                    if (classeMetierResult.Value.TypeClasseMappage.HasValue)
                    {
                        e.EntityView.EstObsolete = false;
                        e.EntityView.SurchargeDonneeDefinition.EstSurchargeableDomaine = false;
                        e.EntityView.SurchargeDonneeDefinition.TypeSurchargeDossier = EnumTypeSurchargeDossier.NePasPermettre;
                        e.EntityView.SurchargeDonneeDefinition.DateFinSurchargeDossier = e.EntityView.SurchargeDonneeDefinition.DateFinSurchargeDomaine = null;
                        e.EntityView.EstSurchargeablePlanComptable = false;
                        e.EntityView.EstUnique = false;
                        e.EntityView.EstForcable = true;
                        // Example: a mapping type of Calculee always makes the data calculated.
                        // Any other mapping type does so only if the row is already mapped.
                        if (classeMetierResult.Value.TypeClasseMappage == EnumTypeClasseMappage.Calculee || e.EntityView.EstMappee)
                        {
                            e.EntityView.EstCalculee = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Récepteur d'evènement indiquant si la valeur de la propriété EstDansClasseMetier va changer
        /// </summary>
        private void EstDansClasseMetierProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DonneeDefinition, DonneeDefinitionView, Boolean> e)
        {
            e.CancelValue = VerifierDonneeExisteDansNupleAffichage();
            // Attaching to a class while the row belongs to a nuple requires detaching it from
            // that nuple. A null argument is passed for this detach case.
            if (!e.CancelValue && !e.EntityView.NupleId.IsNullOrEmpty() && e.ProposedValue)
            {
                e.CancelValue = !VerificationDetacherNuple(null);
            }
            if (!e.CancelValue)
            {
                try
                {
                    // The flag makes NupleIdProperty_Changing skip its checks when NupleId is
                    // cleared below, since those checks were already done here. The finally block
                    // lowers the flag even if an exception is thrown.
                    _changementEstCalculee = true;
                    DonneeDefinitionView donneeDefinitionView = e.EntityView;
                    donneeDefinitionView.CheckEditState();
                    if (e.ProposedValue == true)
                    {
                        if (!donneeDefinitionView.NupleId.IsNullOrEmpty())
                        {
                            donneeDefinitionView.NupleId = null;
                        }
                    }
                    else
                    {                       
                        // Leaving the class first forces EstCalculee to false. If the value is
                        // still not false after the assignment, that assignment was refused, and
                        // this change is vetoed too.
                        if (donneeDefinitionView.EstCalculee != false)
                        {
                            donneeDefinitionView.EstCalculee = false;
                            if (donneeDefinitionView.EstCalculee != false)
                            {
                                e.CancelValue = true;
                            }
                        }
                        if (!e.CancelValue)
                        {
                            // Once out of the class, the class link is cleared. A type of
                            // InstanceClasseMetier falls back to Aucun.
                            if (!donneeDefinitionView.ClasseMetierId.IsNullOrEmpty())
                            {
                                donneeDefinitionView.ClasseMetierId = null;
                            }
                            if (donneeDefinitionView.TypeDonnee == EnumTypeDonnee.InstanceClasseMetier)
                            {
                                donneeDefinitionView.TypeDonnee = EnumTypeDonnee.Aucun;
                            }
                        }
                    }
                }
                finally
                {
                    _changementEstCalculee = false;
                }
            }
        }

        /// <summary>
        /// Récepteur d'evènement indiquant si la valeur de la propriété EstDansClasseMetier a maintenant changé
        /// </summary>
        private void EstDansClasseMetierProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DonneeDefinition, DonneeDefinitionView, Boolean> e)
        {
            // A definition outside any class can be neither overridable by accounting plan nor
            // carry a complementary type.
            if (!e.EntityView.EstDansClasseMetier)
            {
                e.EntityView.EstSurchargeablePlanComptable = false;
                e.EntityView.TypeComplementaire = EnumTypeComplementaire.Aucun;
            }
        }

        /// <summary>
        /// Récepteur d'evènement indiquant si la valeur de la propriété NupleId va changer
        /// </summary>
        private void NupleIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DonneeDefinition, DonneeDefinitionView, Guid?> e)
        {
            // Checks are skipped while EstDansClasseMetierProperty_Changing is itself clearing
            // NupleId.
            if (!_changementEstCalculee)
            {
                e.CancelValue = VerifierDonneeExisteDansNupleAffichage();
                if (!e.CancelValue)
                {
                    // VerificationDetacherNuple receives the proposed nuple id, which is null when
                    // detaching. A false result vetoes the change.
                    e.CancelValue = !VerificationDetacherNuple(e.ProposedValue);
                }
            }
        }

        /// <summary>
        /// Récepteur d'evènement indiquant si la valeur de la propriété NupleId a maintenant changé
        /// </summary>
        private void NupleIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DonneeDefinition, DonneeDefinitionView, Guid?> e)
        {
            // Si la donnée est nouvellement rattachée à un nuple
            if (e.OldValue.IsNullOrEmpty() && !e.CurrentValue.IsNullOrEmpty())
            {
                // On vide la liste de donnée calculée ou de donnée saisie
                if (e.EntityView.EstCalculee == true)
                {
                    // When EstCalculee is null, neither list is cleared.
                    e.EntityView.ListeDonneeCalculeeParametrage.Clear();
                }
                else if (e.EntityView.EstCalculee == false)
                {
                    e.EntityView.ListeDonneeSaisieParametrage.Clear();
                }
                // On remet à zéro les infos de surcharge de la définition
                e.EntityView.SurchargeDonneeDefinition.EstSurchargeableDomaine = false;
                e.EntityView.SurchargeDonneeDefinition.TypeSurchargeDossier = EnumTypeSurchargeDossier.NePasPermettre;
                // On remet à null les dates de fin de surcharges
                e.EntityView.SurchargeDonneeDefinition.DateFinSurchargeDossier = e.EntityView.SurchargeDonneeDefinition.DateFinSurchargeDomaine = null;
            }

            // Si l'utilisateur a supprimé le nuple associé alors on remet l'ordre de colonne à null
            if (e.CurrentValue.IsNullOrEmpty())
            {
                e.EntityView.OrdreColonne = null;
            }

            // Recomputed on every change: true whenever the row is now attached to a nuple, and
            // false once it is detached.
            _estAvecModifLienNuple = !e.CurrentValue.IsNullOrEmpty();
        }
        #endregion Evènements
    }
}
