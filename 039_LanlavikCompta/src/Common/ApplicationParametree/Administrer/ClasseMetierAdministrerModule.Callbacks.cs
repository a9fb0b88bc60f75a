/*
 * Handles per-row edit callbacks and command interception for a screen that edits business classes
 * and their relations. The property handlers keep dependent flags consistent on each class row,
 * clearing EstEtalon and EstSingleton as needed. They also record, in private collections, which
 * existing classes had their date application type or singleton flag changed from the matching
 * entry in CurrentEntity. Manager_PreviewCommandExecuted intercepts delete and cancel. For delete,
 * it runs a chain of service checks on the selected row of the targeted list and lets the command
 * proceed only when the BusinessResult holds no error and its Value is true. For cancel, it
 * confirms with the user, reverts, empties the tracking collections through ViderListesPrivees and
 * refilters the relation lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer

{
    /// <summary>
    /// ClasseMetierAdministrerModule.
    /// </summary>
    public partial class ClasseMetierAdministrerModule : UIItemModule<UIClasseMetierAdministrer, UIClasseMetierAdministrerView>
    {
        #region Methods
        #region Callback methods

        #region Changed
        /// <summary>
        /// Surcharge liée à l'assignation d'un singleton.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void TypeDateApplicationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ClasseMetier, ClasseMetierView, EnumTypeDateApplication> e)
        {
            // One-shot flag: when raised, the next date-type change queues this class id for
            // parameter removal and lowers the flag, so only that single change is queued.
            if (_supprimerParametrage)
            {
                _listeClasseMetierIdPourSuppressionParametrage.Add(e.EntityView.Id);
                _supprimerParametrage = false;
            }

            // Vérification de la périodicité si on modifie une ligne non nouvelle.
            if (!e.EntityView.IsAdding)
            {
                // Only rows that already existed are compared, because First throws if the id is
                // missing from CurrentEntity.ListeClasseMetier. The entry acts as a toggle: for
                // example, a saved type of Application changed to another value adds the id, and
                // changing it back to Application finds the id and removes it. In every other case
                // the id is removed.
                if (!_listeClasseDontPeriodiciteEstModifiee.ContainsKey(e.EntityView.Id) && base.CurrentEntity.ListeClasseMetier.First(c => c.Id == e.EntityView.Id).TypeDateApplication != e.CurrentValue)
                {
                    // The stored value is the row's singleton flag, with null taken as false.
                    _listeClasseDontPeriodiciteEstModifiee.Add(e.EntityView.Id, e.EntityView.EstSingleton.HasValue ? e.EntityView.EstSingleton.Value : false);
                }
                else
                {
                    _listeClasseDontPeriodiciteEstModifiee.Remove(e.EntityView.Id);
                }
            }

            // On remet à false l'état étalon car il n'est modifiable que si le type de date application correspond à la valeur étalon.
            if (e.EntityView.TypeDateApplication != EnumTypeDateApplication.Application)
            {
                // Only the Application date type may keep the EstEtalon flag, so any other type
                // clears it right away.
                e.EntityView.EstEtalon = false;
            }
        }

        /// <summary>
        /// Surcharge liée à la modification du typeclassemappage.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void TypeClasseMappageProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ClasseMetier, ClasseMetierView, EnumTypeClasseMappage?> e)
        {
            // Acts only on the first assignment of a mapping type, from null to a value. Changes
            // between two non-null values pass without checks.
            if (!e.CurrentValue.HasValue && e.ProposedValue.HasValue)
            {
                // A singleton class cannot take the Reference or Aucune mapping, so the user must
                // confirm that the singleton flag will be dropped.
                if ((e.ProposedValue.Value == EnumTypeClasseMappage.Reference || e.ProposedValue.Value == EnumTypeClasseMappage.Aucune) && e.EntityView.EstSingleton.HasValue && e.EntityView.EstSingleton.Value)
                {
                    if (DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.ClasseMetierAdministrerForm.ConfirmationChangementTypeClasseMappage"), System.Windows.MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        // A class that is the parent in any relation must keep its singleton flag.
                        // The change is refused: the proposed value is cancelled and the whole row
                        // edit is rolled back.
                        if (base.CurrentItem.ListeRelationClasseMetier.Any(c => c.ClasseMetierParentId == e.EntityView.Id))
                        {
                            DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.ClasseMetierAdministrerForm.SupprimerRelationAvantModificationSingleton"), System.Windows.MessageBoxButton.OK);
                            e.CancelValue = true;
                            e.EntityView.CancelEdit();
                        }
                        else
                        {
                            // The row's edit state is checked before the singleton flag is
                            // cleared, so the flag change happens as part of the row's edit.
                            e.EntityView.CheckEditState();
                            e.EntityView.EstSingleton = false;
                        }
                    }
                    else
                    {
                        // The user declined the confirmation, so the mapping type stays null.
                        e.CancelValue = true;
                    }
                }
            }
        }

        /// <summary>
        /// Surcharge liée à l'assignation du TypeClasseMappage.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void TypeClasseMappageProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ClasseMetier, ClasseMetierView, EnumTypeClasseMappage?> e)
        {
            // Any non-null mapping type forces the date application type to Application. A null
            // mapping leaves the date type untouched.
            EnumTypeClasseMappage? currentvalue = e.CurrentValue;
            if (currentvalue.HasValue)
            {
                e.EntityView.TypeDateApplication = EnumTypeDateApplication.Application;
            }

            // The row's own current mapping is read here, not the event value. Reference and
            // Aucune rule out EstEtalon, matching the singleton rule enforced in
            // TypeClasseMappageProperty_Changing.
            if (!object.Equals(e.EntityView.TypeClasseMappage, null))
            {
                currentvalue = e.EntityView.TypeClasseMappage;

                if (currentvalue == EnumTypeClasseMappage.Reference || currentvalue == EnumTypeClasseMappage.Aucune)
                {
                    e.EntityView.EstEtalon = false;
                }
            }
        }

        /// <summary>
        /// Surcharge liée à l'assignation d'un singleton.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void EstSingletonProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ClasseMetier, ClasseMetierView, bool?> e)
        {
            // Uses the same toggle as the date-type handler, applied to the singleton flag of
            // existing rows. For example, saved true then set false adds the id, and set back to
            // true removes it.
            if (!e.EntityView.IsAdding)
            {
                if (!_listeClassePlusSingletonnee.Contains(e.EntityView.Id) && base.CurrentEntity.ListeClasseMetier.First(c => c.Id == e.EntityView.Id).EstSingleton != e.CurrentValue)
                {
                    _listeClassePlusSingletonnee.Add(e.EntityView.Id);
                }
                else
                {
                    _listeClassePlusSingletonnee.Remove(e.EntityView.Id);
                }
            }

            // On remet à false l'état étalon car il n'est modifiable que si le type de date application correspond à la valeur singleton.
            if (e.EntityView.EstSingleton == false)
            {
                // The comparison is made on a nullable bool, so only an explicit false clears
                // EstEtalon. A null singleton value keeps it unchanged.
                e.EntityView.EstEtalon = false;
            }
        }
        #endregion Changed
        #endregion Callback methods

        /// <summary>
        /// Manager_PreviewCommandExecuted.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // The list being deleted from is identified by reference equality between the command
            // parameter and each of the four lists, and only when that list has a current row.
            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                BusinessResult<bool> resultatSuppression = null;

                if (e.Parameter == base.CurrentItem.ListeClasseMetier && base.CurrentItem.ListeClasseMetier.CurrentItem != null)
                {
                    resultatSuppression = SupprimerClasseMetier(base.CurrentItem.ListeClasseMetier.CurrentItem);
                }
                else if (e.Parameter == base.CurrentItem.ListeRelationClasseMetier && base.CurrentItem.ListeRelationClasseMetier.CurrentItem != null)
                {
                    resultatSuppression = VerifierSuppressionRelationClasseMetier(base.CurrentItem.ListeRelationClasseMetier.CurrentItem);
                }
                else if (e.Parameter == base.CurrentItem.ListeRelationClasseMetierFiltree && base.CurrentItem.ListeRelationClasseMetierFiltree.CurrentItem != null)
                {
                    // A filtered relation is deletable unless the service reports formula data ids
                    // referencing it in the active perimeter. The result starts as true so that
                    // only that finding, or a service error, can block the delete.
                    resultatSuppression = new BusinessResult<bool>() { Value = true };
                    RelationClasseMetierFiltreeView relationFiltree = base.CurrentItem.ListeRelationClasseMetierFiltree.CurrentItem;

                    BusinessResult<List<Guid>> resultatDonneesDansFormule = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeFormuleIdPourElementReferenceId(relationFiltree.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                    // Merging first brings in any service error. The IsSuccess check then ensures
                    // the returned list is read only when the call succeeded.
                    resultatSuppression.Merge(resultatDonneesDansFormule);
                    if (resultatSuppression.IsSuccess && resultatDonneesDansFormule.Value.Count > 0)
                    {
                        resultatSuppression.AddError(BusinessErrorKindsApplicationParametree.DonneeUtiliseeDansFormule, BusinessErrorResApplicationParametree.RelationClasseMetier.CetteRelationUtiliseeDansFormule);
                        resultatSuppression.Value = false;
                    }
                }
                else if (e.Parameter == base.CurrentItem.ListeRelationNuple && base.CurrentItem.ListeRelationNuple.CurrentItem != null)
                {
                    // Same formula-usage check as for filtered relations, applied to the selected
                    // nuple relation.
                    resultatSuppression = new BusinessResult<bool>() { Value = true };
                    RelationNupleView relationFiltree = base.CurrentItem.ListeRelationNuple.CurrentItem;

                    BusinessResult<List<Guid>> resultatDonneesDansFormule = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeFormuleIdPourElementReferenceId(relationFiltree.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                    resultatSuppression.Merge(resultatDonneesDansFormule);
                    if (resultatSuppression.IsSuccess && resultatDonneesDansFormule.Value.Count > 0)
                    {
                        resultatSuppression.AddError(BusinessErrorKindsApplicationParametree.DonneeUtiliseeDansFormule, BusinessErrorResApplicationParametree.RelationClasseMetier.CetteRelationUtiliseeDansFormule);
                        resultatSuppression.Value = false;
                    }
                }

                // The result stays null when the parameter matched no list or the list had no
                // current row. In that case CanExecute is left as it was.
                if (resultatSuppression != null)
                {
                    // The delete proceeds only when CheckBusinessResult accepts the result and
                    // Value is true. A refusal made through a dialog adds no error, so Value false
                    // alone blocks it.
                    e.CanExecute = this.CheckBusinessResult(resultatSuppression) && resultatSuppression.Value;
                }
            }
            else if (e.Command.Equals(UIModuleManager.CancelCommand))
            {
                // Nothing is reverted unless the user confirms the cancel warning.
                if (DialogBox.ShowCancelingWarning() == MessageBoxResult.Yes)
                {
                    // The standard cancel runs first. The tracking collections are then emptied so
                    // that no pending removal, periodicity change or singleton change outlives the
                    // reverted edit.
                    Manager.CancelExecutedDefault(this);

                    ViderListesPrivees();

                    if (base.CurrentItem.ListeClasseMetier.CurrentItem != null)
                    {
                        // Suite à l'annulation les relations et relations filtrage n'ont plus le même Guid que l'onglet actif.
                        // On filtre les listes sur la classe métier ce qui fait recharger les relations et relations filtrage avec les bons Guids.
                        AppliquerFiltreRelationClasseMetier(base.CurrentItem.ListeClasseMetier.CurrentItem.Id);
                        AppliquerFiltreRelationClasseMetierFiltree(base.CurrentItem.ListeClasseMetier.CurrentItem.Id);
                        AppliquerFiltreRelationNuple(base.CurrentItem.ListeClasseMetier.CurrentItem.Id);
                    }
                }

                // Set false whether or not the user confirmed, so the command never goes past this
                // handler. Any revert has already been done by CancelExecutedDefault.
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Selectionner le guid de relation classe métier pour vérifier que le parent est supprimable.
        /// </summary>
        /// <param name="relationClasseMetier">Relation Classe Métier.</param>
        /// <returns>résultat de la vérification.</returns>
        private BusinessResult<bool> VerifierSuppressionRelationClasseMetier(RelationClasseMetierView relationClasseMetier)
        {
            // Runs three checks in order: formula usage, use in a relation key, and use in
            // filtered relations. Each later check runs only while no error has been recorded.
            // Value starts true and is switched to false by whichever check finds a use.
            BusinessResult<bool> resultatVerifierSuppressionParent = new BusinessResult<bool>() { Value = true };

            // Vérification que la relation n'est pas utilisée dans une formule.
            BusinessResult<List<Guid>> resultatDonneesDansFormule = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeFormuleIdPourElementReferenceId(relationClasseMetier.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
            resultatVerifierSuppressionParent.Merge(resultatDonneesDansFormule);
            if (resultatVerifierSuppressionParent.IsSuccess && resultatDonneesDansFormule.Value.Count > 0)
            {
                resultatVerifierSuppressionParent.AddError(BusinessErrorKindsApplicationParametree.DonneeUtiliseeDansFormule, BusinessErrorResApplicationParametree.RelationClasseMetier.CetteRelationUtiliseeDansFormule);
                resultatVerifierSuppressionParent.Value = false;
            }

            // Vérification que la relation n'est pas utilisée dans une cleRelation
            if (resultatVerifierSuppressionParent.IsSuccess)
            {
                // Fetches every relation key of the active perimeter and scans it for one whose
                // RelationId equals this relation's id.
                BusinessResult<List<CleRelation>> resultatListeCleRelation = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeCleRelation(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                resultatVerifierSuppressionParent.Merge(resultatListeCleRelation);
                if (resultatVerifierSuppressionParent.IsSuccess && resultatListeCleRelation.Value.Any(cr => cr.RelationId.Equals(relationClasseMetier.Id)))
                {
                    resultatVerifierSuppressionParent.AddError(BusinessErrorKindsApplicationParametree.DonneeUtiliseeDansFormule, BusinessErrorResApplicationParametree.RelationClasseMetier.CetteRelationContientCle);
                    resultatVerifierSuppressionParent.Value = false;
                }
            }

            // Vérification que la relation n'est pas utilisée dans les relations de filtrage
            if (resultatVerifierSuppressionParent.IsSuccess)
            {
                // Covers filtered relations both in the database and still unsaved in the edited
                // list.
                BusinessResult<bool> relationFilterdExist = VerifierRelationEstSupprimable(relationClasseMetier.Id);
                resultatVerifierSuppressionParent.Merge(relationFilterdExist);
                // Value is set false only for this violation kind. Any other merged error still
                // makes IsSuccess false, and the delete handler checks that as well.
                if (resultatVerifierSuppressionParent.HasViolations(BusinessErrorKindsApplicationParametree.SuppressionRelationClasseMetierImpossible))
                {
                    resultatVerifierSuppressionParent.Value = false;
                }
            }

            // The caller combines this result with CheckBusinessResult before deciding whether the
            // delete can proceed.
            return resultatVerifierSuppressionParent;
        }

        /// <summary>
        /// Vérifie les élements pour supprimer une relation.
        /// </summary>
        /// <param name="relationClasseMetierId">Guid de la relation.</param>
        /// <returns>Le résultat de la vérification.</returns>
        private BusinessResult<bool> VerifierRelationEstSupprimable(Guid relationClasseMetierId)
        {
            // Vérification si la relation existe dans la base de données.
            BusinessResult<bool> resultat = ServiceProviderHelper<IParametrerDonneesService>.Instance.RelationClasseMetierFiltreeExisteSurRelationClasseMetier(relationClasseMetierId);
            // The service result itself is reused as the return value. A Value of true means a
            // persisted filtered relation points at this relation, so a blocking error is added.
            if (resultat.IsSuccess && resultat.Value)
            {
                resultat.AddError(BusinessErrorKindsApplicationParametree.SuppressionRelationClasseMetierImpossible, BusinessErrorResApplicationParametree.RelationClasseMetier.RelationUtiliseeDansFiltrage);
            }

            // Vérification si la relationclassemetierfiltree n'est pas en cours d'ajout dans la liste.
            if (resultat.IsSuccess && base.CurrentItem.ListeRelationClasseMetierFiltree.Where(r => r.IsAdding || r.IsModifying).Any(rf => relationClasseMetierId.IsEqual(rf.RelationClasseMetierId)))
            {
                resultat.AddError(BusinessErrorKindsApplicationParametree.SuppressionRelationClasseMetierImpossible, BusinessErrorResApplicationParametree.RelationClasseMetier.RelationUtiliseeDansFiltrage);
            }

            // Si isSucces est à true = aucune erreur donc on peut enregistrer le résultat.
            return resultat;
        }

        /// <summary>
        /// Supprimer une classe métier.
        /// </summary>
        /// <param name="classeMetier">classe métier.</param>
        /// <returns>résultat de la suppression.</returns>
        private BusinessResult<bool> SupprimerClasseMetier(ClasseMetierView classeMetier)
        {
            // Value starts false, and only two paths set it true. One is confirming the delete of
            // a mapped class used in a data definition. The other is accepting the final delete
            // warning. Every other stop either shows a message and leaves Value false or merges a
            // service error.
            BusinessResult<bool> resultatSuppression = new BusinessResult<bool>() { Value = false };
            #region vérification que la classe métier n'est pas livrée
            // A delivered class must never be removed, so this check comes first. A true value
            // from the service means the class was delivered.
            BusinessResult<bool> resultatVerifLivree = ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.VerifierLivraisonPourElementVersionne(classeMetier.Id, EnumTypeElement.ClasseMetier);
            resultatSuppression.Merge(resultatVerifLivree);
            if (resultatSuppression.IsSuccess)
            {
                if (resultatVerifLivree.Value)
                {
                    // La classe application a déjà été livrée, on ne peut pas la supprimer.
                    DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.ClasseMetierAdministrerForm.SuppressionClasseMetierLivree"), System.Windows.MessageBoxButton.OK);
                }
                else if (_parametre.ModuleParentEnCoursDeModif == true)
                {
                    // Le module parent est en cours de modif, on ne peut pas supprimer la classe métier.
                    DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.ClasseMetierAdministrerForm.SuppressionAvecModuleParentEnModif"), System.Windows.MessageBoxButton.OK);
                }
                else
                {
                    // Vérification des relations existantes
                    resultatSuppression.Merge(VerifierSupprimerRelationPourClasseMetier(classeMetier.Id));
                    // Any error merged from the relation check stops the remaining checks, leaving
                    // Value false.
                    if (resultatSuppression.IsSuccess)
                    {
                        // Vérification que la Classe métier n'est pas utilisée dans un écran
                        BusinessResult<bool> resultatClasseMetierUtiliseeDansEcran = ServiceProviderHelper<IParametrerDonneesService>.Instance.VerifierClasseMetierUtiliseeDansEcran(classeMetier.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                        // Use in a screen is checked before use in data definitions. When the
                        // class is used in a screen, a message is shown and the chain stops.
                        resultatSuppression.Merge(resultatClasseMetierUtiliseeDansEcran);
                        if (resultatSuppression.IsSuccess)
                        {
                            if (resultatClasseMetierUtiliseeDansEcran.Value)
                            {
                                DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.ClasseMetierAdministrerForm.ClasseRattacheeDansEcran"), System.Windows.MessageBoxButton.OK);
                            }
                            else
                            {
                                // Vérification que la Classe métier n'est pas utilisée dans une Donnée Définition.
                                BusinessResult<bool> resultatClasseMetierUtiliseeDansDonneeDef = ServiceProviderHelper<IParametrerDonneesService>.Instance.VerifierDonneeDefinitionUtilisantClasseMetier(classeMetier.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                                resultatSuppression.Merge(resultatClasseMetierUtiliseeDansDonneeDef);
                                if (resultatSuppression.IsSuccess)
                                {
                                    // Use in a data definition does not always block the delete. A
                                    // mapped class can still be deleted after an explicit
                                    // confirmation, while an unmapped one cannot.
                                    if (resultatClasseMetierUtiliseeDansDonneeDef.Value)
                                    {
                                        // Si Classe métier mappée.
                                        if (classeMetier.TypeClasseMappage.HasValue)
                                        {
                                            if (DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.ClasseMetierAdministrerForm.ConfirmationSuppressionClasseMetierMappee"), System.Windows.MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                                            {
                                                resultatSuppression.Value = true;
                                            }
                                        }
                                        else
                                        {
                                            // la classe métier est utilisée dans une donnée définition -> non suppressible
                                            DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.ClasseMetierAdministrerForm.ClasseRattacheNonSupprimable"), System.Windows.MessageBoxButton.OK);
                                            // The relation check below is reached only when no
                                            // data definition uses the class.
                                            resultatSuppression.Value = false;
                                        }
                                    }
                                    else if (VerifierRelationExistePourClasseMetierId(classeMetier.Id))
                                    {
                                        // la classe métier est utilisée dans une relation -> non suppressible
                                        DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.ClasseMetierAdministrerForm.ClasseRattacheNonSupprimable"), System.Windows.MessageBoxButton.OK);
                                        // A class still linked by a relation cannot be deleted.
                                        // The following auto-instantiation and nuple display
                                        // checks are skipped.
                                        resultatSuppression.Value = false;
                                    }
                                    else
                                    {
                                        // Vérification que la Classe métier n'est pas utilisée dans une AutoInstanciation
                                        BusinessResult<bool> resultatClasseMetierUtiliseeDansAutoInstanciation = ServiceProviderHelper<IAutoInstanciationService>.Instance.VerifierClasseMetierUtiliseeDansAutoInstanciation(classeMetier.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                                        // Auto-instantiation usage is checked only after the class
                                        // has passed the screen, data definition and relation
                                        // checks.
                                        resultatSuppression.Merge(resultatClasseMetierUtiliseeDansAutoInstanciation);
                                        if (resultatSuppression.IsSuccess)
                                        {
                                            if (resultatClasseMetierUtiliseeDansAutoInstanciation.Value)
                                            {
                                                // La classe Métier est utilisée dans une auto-instanciation -> non suppressible
                                                DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.ClasseMetierAdministrerForm.ClasseUtiliseeDansAutoInstanciation"), System.Windows.MessageBoxButton.OK);
                                            }
                                            else
                                            {
                                                // Vérification que la Classe métier n'est pas utilisée dans un NupleAffichage
                                                BusinessResult<bool> resultatClasseMetierUtiliseeDansNupleAffichage = ServiceProviderHelper<IValorisationService>.Instance.NupleAffichageClasseMetierIdExiste(classeMetier.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                                                resultatSuppression.Merge(resultatClasseMetierUtiliseeDansNupleAffichage);
                                                if (resultatSuppression.IsSuccess)
                                                {
                                                    // The generic delete warning is shown last, only
                                                    // after every usage check has passed.
                                                    if (resultatClasseMetierUtiliseeDansNupleAffichage.Value)
                                                    {
                                                        // La classe Métier est utilisée dans un NupleAffichage -> non suppressible
                                                        DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.ClasseMetierAdministrerForm.ClasseUtiliseeDansNupleAffichage"), System.Windows.MessageBoxButton.OK);
                                                    }
                                                    else if (DialogBox.ShowDeletingWarning() == MessageBoxResult.Yes)
                                                    {
                                                        // Confirmation is the only step that makes an
                                                        // unmapped, unused class deletable.
                                                        resultatSuppression.Value = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            // Suppression des relations
            if (resultatSuppression.IsSuccess && resultatSuppression.Value)
            {
                // Runs only once the deletion is accepted. Relations are removed from the edited
                // list whether the class is the parent or the child, so none point to a class that
                // no longer exists.
                base.CurrentItem.ListeRelationClasseMetier.RemoveWhere(r => r.ClasseMetierParentId.IsEqual(classeMetier.Id) || r.ClasseMetierEnfantId.IsEqual(classeMetier.Id));
                // Nuple relations are removed only when the deleted class is their parent.
                base.CurrentItem.ListeRelationNuple.RemoveWhere(r => r.ClasseMetierParentId.IsEqual(classeMetier.Id));
            }

            // The delete handler uses both IsSuccess and Value from this result to set CanExecute.
            return resultatSuppression;
        }

        /// <summary>
        /// Vide les listes privées.
        /// </summary>
        private void ViderListesPrivees()
        {
            // Empties all six tracking collections filled by the property handlers and by the rest
            // of the module. It is called after a confirmed cancel, so the next edit starts with
            // no recorded changes.
            _listeClasseMetierIdPourSuppressionParametrage.Clear();
            _listeClasseMetierDonneeDefinitionAjout.Clear();
            _listeNupleDonneeDefinitionAjout.Clear();
            _listeDonneeASupprimee.Clear();
            _listeClasseDontPeriodiciteEstModifiee.Clear();
            _listeClassePlusSingletonnee.Clear();
        }
        #endregion Methods
    }
}
