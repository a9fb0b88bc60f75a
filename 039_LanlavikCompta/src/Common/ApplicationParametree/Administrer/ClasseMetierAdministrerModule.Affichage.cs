/*
 * Decides which delete and append commands are enabled in the business-class administration
 * screen, based on the selected rows of its grids, the user's rights, the delivered flag and the
 * active perimeter. Grid, lookup and property events all read the current selection of
 * CurrentItem's lists. Lookups are filled with the cardinalities and business classes allowed for
 * the selected relation. Property changes that would break singleton, reference-class or
 * validation rules are refused or cancelled. Delete confirmations are given messages naming the
 * related items.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Reporting;
using Lanlavik.Reporting.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    #region Classe ClasseMetierAdministrerModule

    public partial class ClasseMetierAdministrerModule : UIItemModule<UIClasseMetierAdministrer, UIClasseMetierAdministrerView>
    {
        #region Implementation de CanExecute

        /// <summary>
        /// Levée avant l'exécution d'une commande.
        /// </summary>
        private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            bool? estLivree;

            // e.Parameter says which grid's collection sent the command, so only the first branch
            // whose list has a selected row and matches the parameter sets e.CanExecute. If no
            // branch matches, CanExecute keeps whatever value it already had.
            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                if (CurrentItem.ListeClasseMetier.CurrentItem != null && e.Parameter == CurrentItem.ListeClasseMetier)
                {
                    // EstLivree is a bool?, and the lifted comparison null == false is false. A
                    // class with no delivered value can therefore not be deleted, just like a
                    // delivered one, even with Update rights.
                    e.CanExecute = CurrentItem.ListeClasseMetier.CurrentItem.DroitModificationClasseMetier == RightType.Update && ((estLivree = CurrentItem.ListeClasseMetier.CurrentItem.EstLivree) == false);
                }
                else if (CurrentItem.ListeRelationClasseMetier.CurrentItem != null && e.Parameter == CurrentItem.ListeRelationClasseMetier)
                {
                    // Follows the same rule as business classes: the user needs Update rights on
                    // the relation, and EstLivree must be exactly false. A null value blocks
                    // deletion.
                    e.CanExecute = CurrentItem.ListeRelationClasseMetier.CurrentItem.DroitModificationRelationClasseMetier == RightType.Update && ((estLivree = CurrentItem.ListeRelationClasseMetier.CurrentItem.EstLivree) == false);
                }
                else if (CurrentItem.ListeRelationClasseMetierFiltree.CurrentItem != null && e.Parameter == CurrentItem.ListeRelationClasseMetierFiltree)
                {
                    // Filtered relations have no rights check here. Only their read-only flag
                    // decides.
                    e.CanExecute = !CurrentItem.ListeRelationClasseMetierFiltree.CurrentItem.EstLectureSeule;
                }
                else if (CurrentItem.ListeRelationNuple.CurrentItem != null && e.Parameter == CurrentItem.ListeRelationNuple)
                {
                    // Follows the same rights-and-delivered rule, applied to the selected n-tuple
                    // relation.
                    e.CanExecute = CurrentItem.ListeRelationNuple.CurrentItem.DroitModificationRelationNuple == RightType.Update && ((estLivree = CurrentItem.ListeRelationNuple.CurrentItem.EstLivree) == false);
                }
                else if (CurrentItem.ListeRelationNuple.CurrentItem != null && CurrentItem.ListeRelationNuple.CurrentItem.ListeParametrageNuple.CurrentItem != null && e.Parameter == CurrentItem.ListeRelationNuple.CurrentItem.ListeParametrageNuple)
                {
                    // Rows of the nested settings grid belong to the selected n-tuple relation.
                    // Deleting them needs only Update rights on that relation, whether or not it
                    // is delivered.
                    e.CanExecute = CurrentItem.ListeRelationNuple.CurrentItem.DroitModificationRelationNuple == RightType.Update;
                }
            }
            else if (e.Command.Equals(UIModuleManager.AppendCommand))
            {
                if (CurrentItem.ListeClasseMetier.CurrentItem != null && e.Parameter == CurrentItem.ListeRelationNuple)
                {
                    // New n-tuple relations can be added only while the selected business class
                    // belongs to the active perimeter of the shared UI context.
                    e.CanExecute = CurrentItem.ListeClasseMetier.CurrentItem.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                }
                else if (CurrentItem.ListeRelationNuple.CurrentItem != null && e.Parameter == CurrentItem.ListeRelationNuple.CurrentItem.ListeParametrageNuple)
                {
                    // Settings rows can be added unless the selected n-tuple relation is
                    // read-only.
                    e.CanExecute = !CurrentItem.ListeRelationNuple.CurrentItem.EstLectureSeule;
                }
                else if (CurrentItem.ListeClasseMetier.CurrentItem != null && (e.Parameter == CurrentItem.ListeRelationClasseMetier || e.Parameter == CurrentItem.ListeRelationClasseMetierFiltree))
                {
                    // EstEtalon is compared to false, so relations can be added only to a class
                    // explicitly marked as not a reference class. A null value blocks the append.
                    e.CanExecute = CurrentItem.ListeClasseMetier.CurrentItem.EstEtalon == false;
                }
            }
        }

        #endregion

        #region Gestion de l'affichage

        #region Liste classe-métier

        #region Filtre de la grille relation classe métier

        private void FiltreProcessusIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<UIClasseMetierAdministrer>, ClasseMetierAdministrerModule, Guid?> e)
        {
            // Setting CancelValue refuses the new process filter while any edited row in the grids
            // is invalid. The row being edited then stays visible instead of being filtered away.
            e.CancelValue = !ValiderClasseMetierEtRelationEnCours(true);
        }

        /// <summary>
        /// Contrôle la validation de la classe-métier et des relations en cours. Tout doit être valide pour appliquer le changement
        /// </summary>
        /// <returns></returns>
        private bool ValiderClasseMetierEtRelationEnCours(bool verifierClasseMetier)
        {
            // When verifierClasseMetier is false, the class row is not checked. The && chain stops
            // at the first failure, so later grids are not validated once one row is invalid.
            return ((verifierClasseMetier ? UIValidationHelper.ValiderUpdatableObjectBase(CurrentItem.ListeClasseMetier.CurrentItem) : true) && UIValidationHelper.ValiderUpdatableObjectBase(CurrentItem.ListeRelationClasseMetier.CurrentItem) && UIValidationHelper.ValiderUpdatableObjectBase(CurrentItem.ListeRelationClasseMetierFiltree.CurrentItem) && UIValidationHelper.ValiderUpdatableObjectBase(CurrentItem.ListeRelationNuple.CurrentItem));
        }

        private void FiltreProcessusIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<UIClasseMetierAdministrer>, ClasseMetierAdministrerModule, Guid?> e)
        {
            // The filter is reapplied with the value just accepted. The Changing handler has
            // already made sure the grids were valid.
            AppliquerFiltreClasseMetier(e.CurrentValue);
        }

        #endregion
        #region Sur-implementation de DeleteRequestMessage
        /// <summary>
        /// Levée lors de la demande de suppression de relations sur la collection..
        /// </summary>
        /// <param name="sender">La source.</param>
        /// <param name="e">Evènement.</param>
        private void ListeRelationClasseMetierProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<RelationClasseMetierView> e)
        {
            RelationClasseMetierView relation = e.DeleteItems.FirstOrDefault();
            // Without a selected item, or if either class can't be found in ListeClasseMetier,
            // e.Message is left as it was. Only the first item to delete is named in the message.
            if (relation != null)
            {
                ClasseMetierView classeMetierParent = CurrentItem.ListeClasseMetier.FirstOrDefault(c => c.Id.IsEqual(relation.ClasseMetierParentId));
                ClasseMetierView classeMetierEnfant = CurrentItem.ListeClasseMetier.FirstOrDefault(c => c.Id.IsEqual(relation.ClasseMetierEnfantId));
                if (classeMetierParent != null && classeMetierEnfant != null)
                {
                    e.Message = ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.ClasseMetierAdministrerForm.SuppressionRelationClasseMetier", classeMetierParent.Libelle, classeMetierEnfant.Libelle);
                }
            }
        }
        #endregion
        #region Gestion des paramètres et de la synchorinisation des cardinalités

        private void RelationClasseMetierViewInstance_Validating(object sender, Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<RelationClasseMetier, RelationClasseMetierView> e)
        {
            // Vérification des doublons de saisie sur les informations de la grille
            e.BusinessResult.Merge(VerifierSaisieListeRelationClasseMetier(e.EntityView));
        }

        /// <summary>
        /// Modules de recherche de cardinalité : 
        /// Renseignements des cardinalités possibles
        /// </summary>
        private void CardinaliteParentLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupCardinalite> e)
        {
            if(CurrentItem.ListeRelationClasseMetier.CurrentItem != null)
            {
                // Allowed parent cardinalities depend on three things: the relation's delivered
                // parent cardinality, whether the relation is delivered (null counts as false) and
                // whether the child class is delivered.
                e.Params.ListeCardinalite = EnumCardinaliteHelper.ObtenirCardinaliteParentRelationClasseMetierPossible(
                CurrentItem.ListeRelationClasseMetier.CurrentItem.CardinaliteParentLivree,
                CurrentItem.ListeRelationClasseMetier.CurrentItem.EstLivree.GetValueOrDefault(),
                ObtenirClasseMetierEstLivree(CurrentItem.ListeRelationClasseMetier.CurrentItem.ClasseMetierEnfantId));
            }
        }

        /// <summary>
        /// Modules de recherche de cardinalité : 
        /// Renseignements des cardinalités possibles
        /// </summary>
        private void CardinaliteEnfantLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupCardinalite> e)
        {
            if(CurrentItem.ListeRelationClasseMetier.CurrentItem != null)
            {                
            // Allowed child cardinalities also depend on two flags: whether 1-x and 0-x relations
            // are allowed for this parent/child pair.
            e.Params.ListeCardinalite = EnumCardinaliteHelper.ObtenirCardinaliteEnfantRelationClasseMetierPossible(
                CurrentItem.ListeRelationClasseMetier.CurrentItem.CardinaliteEnfantLivree,
                CurrentItem.ListeRelationClasseMetier.CurrentItem.EstLivree.GetValueOrDefault(),
                ObtenirEstAutoriseRelationUnX(CurrentItem.ListeRelationClasseMetier.CurrentItem.ClasseMetierParentId, CurrentItem.ListeRelationClasseMetier.CurrentItem.ClasseMetierEnfantId),
                ObtenirEstAutoriseRelationZeroX(CurrentItem.ListeRelationClasseMetier.CurrentItem.ClasseMetierParentId));
            }
            
        }

        /// <summary>
        /// Returns false only when the parent class is found with no mapping type and no class with
        /// the child id has a null mapping type. For example, a parent with no mapping type and an
        /// n-tuple-mapped child gives false. A missing parent gives true.
        /// </summary>
        private bool ObtenirEstAutoriseRelationUnX(Guid classeMereId, Guid classeFilleId)
        {
            ClasseMetierView classeMere = CurrentItem.ListeClasseMetier.FirstOrDefault(c => c.Id.IsEqual(classeMereId));

            if (classeMere != null)
            {
                if (classeMere.TypeClasseMappage == null)
                {
                    return CurrentItem.ListeClasseMetier.Any(c => c.Id.IsEqual(classeFilleId) && c.TypeClasseMappage == null);
                }
            }

            return true;
        }
        /// <summary>
        /// A 0-x relation is refused only when the parent class is found and has a mapping type. An
        /// unknown parent id gives true.
        /// </summary>
        private bool ObtenirEstAutoriseRelationZeroX(Guid classeMereId)
        {
            ClasseMetierView classeMere = CurrentItem.ListeClasseMetier.FirstOrDefault(c => c.Id.IsEqual(classeMereId));

            if (classeMere != null)
            {
                return classeMere.TypeClasseMappage == null;
            }

            return true;
        }
        /// <summary>
        /// Module de recherche de la classe-métier : 
        /// Renseignements de la liste de toutes les classe-métier
        /// </summary>
        private void ClasseMetierLectureSeuleLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupClasseMetier> e)
        {
            // All loaded classes are offered, whatever their process, reference flag or perimeter.
            e.Params.ListeClasseMetier = CurrentItem.ListeClasseMetier.Select(cmv => cmv.UpdatingEntity);
        }


        /// <summary>
        /// Module de recherche de la classe-métier : 
        /// Renseignements de la liste des processus à afficher
        /// Renseignement de la liste des identifiants de classe-métier à filtrer
        /// </summary>
        private void ClasseMetierPourProcessusLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupClasseMetier> e)
        {
            // If there is no selected class, the lookup parameters are not set at all.
            if (CurrentItem.ListeRelationClasseMetier != null &&
                CurrentItem.ListeClasseMetier != null &&
                CurrentItem.ListeClasseMetier.CurrentItem != null)
            {
                // EstEtalon == false on a bool? leaves out both reference classes and classes
                // whose flag is null.
                IList<ClasseMetierView> listeClasseMetierFiltreeNonEtalon = CurrentItem.ListeClasseMetier.Where(cmv => cmv.EstEtalon ==  false).ToList();

                // When the selected relation has an associated process, candidates are narrowed to
                // classes of that same process. ToList runs the filter at once.
                if (CurrentItem.ListeRelationClasseMetier.CurrentItem != null && CurrentItem.ListeRelationClasseMetier.CurrentItem.ProcessusAssocieId.HasValue)
                {
                    listeClasseMetierFiltreeNonEtalon = listeClasseMetierFiltreeNonEtalon.Where(cmv => cmv.ProcessusId.IsEqual(CurrentItem.ListeRelationClasseMetier.CurrentItem.ProcessusAssocieId)).ToList();
                }

                // Si le Type de classe mappage de la classe metier courante est NULL ou ClasseMetier (0), pas de problème, une classe metier peut etre ajoutee.
                // Elle n'aura un Type de classe mappage Nuple(1) que dans le cas d'une relation entre un processus et un nuplet.
                if (CurrentItem.ListeClasseMetier.CurrentItem.TypeClasseMappage == null || CurrentItem.ListeClasseMetier.CurrentItem.TypeClasseMappage == EnumTypeClasseMappage.ClasseMetier)
                {
                    e.Params.ListeClasseMetier = listeClasseMetierFiltreeNonEtalon.Where(cmv => cmv.TypeClasseMappage == null || cmv.TypeClasseMappage == EnumTypeClasseMappage.ClasseMetier).Select(cmv => cmv.UpdatingEntity);
                }
                else // Activation des processus pour un nuple
                {
                    e.Params.ListeClasseMetier = listeClasseMetierFiltreeNonEtalon.Where(cmv => cmv.TypeClasseMappage == EnumTypeClasseMappage.Nuple).Select(cmv => cmv.UpdatingEntity);
                }                
                // Ids listed here are filtered out of the lookup by its consumer. Using a HashSet
                // means a class excluded by both rules below appears once.
                HashSet<Guid> listeFiltre = new HashSet<Guid>();

                // A singleton class can't be paired with another singleton, so every singleton
                // candidate is excluded. A null EstSingleton is treated like false.
                if (CurrentItem.ListeClasseMetier.CurrentItem.EstSingleton.HasValue && CurrentItem.ListeClasseMetier.CurrentItem.EstSingleton.Value)
                {
                    // e.Params.ListeClasseMetier is a deferred query over the materialized
                    // candidate list. It is evaluated here over the already-filtered entities.
                    listeFiltre.AddRange(e.Params.ListeClasseMetier.Where(cmv => cmv.EstSingleton).Select(cmv => cmv.Id));
                }

                // Applies only when a relation row is selected and the current class is outside
                // the active perimeter. Candidates that are also outside the active perimeter are
                // then excluded.
                if (CurrentItem.ListeRelationClasseMetier.CurrentItem != null && CurrentItem.ListeClasseMetier.CurrentItem.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) == false)
                {
                    listeFiltre.AddRange(e.Params.ListeClasseMetier.Where(cmv => cmv.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) == false).Select(cmv => cmv.Id));
                }

                e.Params.ListeFiltreClasseMetierId = listeFiltre;

            }
        }


        /// <summary>
        /// A null id, or an id not found in ListeClasseMetier, counts as not delivered. A found
        /// class with a null EstLivree also gives false.
        /// </summary>
        private bool ObtenirClasseMetierEstLivree(Guid? classeMetierId)
        {
            ClasseMetierView classeMetierView = CurrentItem.ListeClasseMetier.FirstOrDefault(c => c.Id.IsEqual(classeMetierId));
            if (classeMetierView != null)
            {
                return classeMetierView.EstLivree.GetValueOrDefault();
            }
            return false;
        }
        #endregion
        #region Gestion du mode Etalon

        private void ListeRelationClasseMetierProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<RelationClasseMetierView> e)
        {
            // e.Handled is true when there is no selected class, or when the class is still being
            // added and can't yet be recorded. Otherwise it takes the class's EstEtalon value,
            // with null read as false. So a reference class gets true and an ordinary saved class
            // gets false.
            e.Handled = (CurrentItem.ListeClasseMetier.CurrentItem != null && (!CurrentItem.ListeClasseMetier.CurrentItem.IsAdding || CurrentItem.ListeClasseMetier.CurrentItem.IsRecordable) ? CurrentItem.ListeClasseMetier.CurrentItem.EstEtalon.GetValueOrDefault() : true);
        }

        private void ClasseMetierMerePourSelectionIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<RelationClasseMetier, RelationClasseMetierView, Guid> e)
        {
            // The class chosen for selection always becomes the parent.
            e.EntityView.ClasseMetierParentId = e.CurrentValue;
            // The child is derived from the chosen parent. If the choice is Guid.Empty, the child
            // is cleared. If the choice is the current class, the child is the associated class.
            // Otherwise the current class becomes the child. For example, choosing class B while A
            // is selected gives parent B and child A.
            e.EntityView.ClasseMetierEnfantId = e.CurrentValue.Equals(Guid.Empty) ? Guid.Empty : e.CurrentValue.Equals(CurrentItem.ListeClasseMetier.CurrentItem.Id) ? e.EntityView.ClasseMetierAssocieeId : CurrentItem.ListeClasseMetier.CurrentItem.Id;
        }
        #endregion
        #region Gestion de la cardinalité minimale et maximale
        /// <summary>
        /// Valide les différentes cardinalités possibles pour les cardinalités minimales d'une relation classe-métier et le singleton.
        /// </summary>
        private void CardinaliteParentProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<RelationClasseMetier, RelationClasseMetierView, EnumCardinalite?> e)
        {
            // Clearing the cardinality (null) is never checked. Only a proposed value goes through
            // the singleton control.
            if (e.ProposedValue.HasValue)
            {
                if (!ControlerCardinaliteMerePourSingleton(e.EntityView.ClasseMetierParentId, e.ProposedValue.Value))
                {
                    RelationClasseMetier relationClasseMetier = e.EntityView.Entity;
                    // The error is attached to CardinaliteParent so the grid shows it on that
                    // column. The change itself is not cancelled here.
                    e.BusinessResult.AddError(() => relationClasseMetier.CardinaliteParent, BusinessErrorKindsApplicationParametree.ModificationNonAutorisee, BusinessErrorResApplicationParametree.RelationClasseMetier.RelationClasseSingletonCardinaliteImpossible);
                }
            }
        }
        private void EstSingletonProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ClasseMetier, ClasseMetierView, bool?> e)
        {
            // Relations that make the class a child, make it the associated class, or make it a
            // parent whose selection side points to another class. The Where is deferred, so it is
            // evaluated again by Any and by the foreach.
            IEnumerable<RelationClasseMetierView> relationsClasseMetier = CurrentItem.ListeRelationClasseMetier.Where(c =>
            {
                return c.ClasseMetierEnfantId.Equals(e.EntityView.Id) ||
                c.ClasseMetierAssocieeId.Equals(e.EntityView.Id) ||
                (c.ClasseMetierParentId.Equals(e.EntityView.Id) && c.ClasseMetierMerePourSelectionId.Equals(c.ClasseMetierParentId) == false);
            });


            // Only switching singleton on is checked. Setting false or null always passes, even if
            // relations exist.
            if (e.ProposedValue.GetValueOrDefault() && relationsClasseMetier.Any())
            {
                string nomRelations = string.Empty;
                foreach (var relation in relationsClasseMetier)
                {
                    nomRelations += relation.Libelle;
                    // Each relation label goes on its own line of the warning text.
                    nomRelations += "\n";
                }

                DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationSingletonFille", nomRelations), MessageBoxButton.OK);
                // The value is refused after the warning, so the class keeps its previous
                // singleton setting.
                e.CancelValue = true;
            }
        }
        #endregion

        #region Gestion de l'etalon

        private void EstEtalonProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ClasseMetier, ClasseMetierView, bool?> e)
        {
            IEnumerable<RelationClasseMetierView> relationsClasseMetier = CurrentItem.ListeRelationClasseMetier.Where(c =>
            {
                // Here any relation where the class is parent or child counts. Associated-class
                // links are not considered.
                return c.ClasseMetierEnfantId.Equals(e.EntityView.Id) || c.ClasseMetierParentId.Equals(e.EntityView.Id);
            });
            // Making a class a reference class is refused when it already takes part in relations.
            // Unsetting it is never blocked.
            if (e.ProposedValue.GetValueOrDefault() && relationsClasseMetier.Any())
            {
                string nomRelations = string.Empty;
                foreach (var relation in relationsClasseMetier)
                {
                    // The labels are built into one string, one per line, for the warning message.
                    nomRelations += relation.Libelle + "\n";
                }
                DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationEtalon", nomRelations), MessageBoxButton.OK);
                e.CancelValue = true;
            }
        }
        #endregion
        #endregion
        #region objet RelationClasseMetierFiltree

        private void RelationClasseMetierFiltreeViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView> e)
        {
            // The result of the duplicate check is merged, so its errors are added to those
            // already in the validation result.
            e.BusinessResult.Merge(VerifierSaisieListeRelationClasseMetierFiltree(e.EntityView));
        }

        /// <summary>
        /// Module de recherche de relation classe-métier n'étant pas dans les filtres : renseignement de l'identifiant de la classe-métier parent et de la liste des cardinalités enfant.
        /// </summary>
        private void RelationClasseMetierNonFiltreeLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupRelationClasseMetier> e)
        {
            // With no selected class, the parameters are left unset.
            if (CurrentItem.ListeClasseMetier != null && CurrentItem.ListeClasseMetier.CurrentItem != null)
            {
                e.Params.ClasseMetierParentId = CurrentItem.ListeClasseMetier.CurrentItem.Id;
                // The child cardinality is limited to one-to-one and multiple. Other cardinalities
                // are not offered for filtered relations.
                e.Params.ListeCardinaliteEnfant = new List<EnumCardinalite>() { EnumCardinalite.UnUn, EnumCardinalite.Multiple };
            }
        }

        #endregion
        #region objet RelationNuple

        #region Sur-implementation de DeleteRequestMessage
        /// <summary>
        /// Levée lors de la demande de suppression de relations sur la collection..
        /// </summary>
        /// <param name="sender">La source.</param>
        /// <param name="e">Evènement.</param>
        private void ListeRelationNupleProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<RelationNupleView> e)
        {
            RelationNupleView relation = e.DeleteItems.FirstOrDefault();
            // The message is replaced only for the first item to delete.
            if (relation != null)
            {
                ClasseMetierView classeMetierParent = CurrentItem.ListeClasseMetier.FirstOrDefault(c => c.Id.IsEqual(relation.ClasseMetierParentId));
                // The child n-tuple is read through its data provider to get its label. Relation
                // rows carry only its id.
                BusinessResult<Nuple> result = InstanceFor<NupleDataProvider>(NupleDataProvider.DataProviderDescription).ObtenirNuple(relation.NupleEnfantId, null);
                // The message is replaced only when the read succeeded according to
                // CheckBusinessResult, the parent class is loaded and the n-tuple exists.
                // Otherwise the default message stays.
                if (CheckBusinessResult(result) && classeMetierParent != null && result.Value != null)
                {
                    e.Message = ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.ClasseMetierAdministrerForm.SuppressionRelationClasseMetier", classeMetierParent.Libelle, result.Value.Libelle);
                }
            }
        }
        #endregion
        /// <summary>
        /// Levée lors de la vérification des données d'un objet métier.
        /// </summary>
        /// <param name="sender">La source.</param>
        /// <param name="e">Evènement.</param>
        private void RelationNupleViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<RelationNuple, RelationNupleView> e)
        {
            // Vérification des doublons de saisie sur les informations de la grille
            e.BusinessResult.Merge(VerifierSaisieListeRelationNuple(e.EntityView));
        }
        /// <summary>
        /// Définition des valeurs par défaut d'une objet métier en cours d'ajout.
        /// </summary>
        /// <param name="sender">La source.</param>
        /// <param name="e">Evènement.</param>
        private void RelationNupleViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<RelationNuple, RelationNupleView> e)
        {
            // A new n-tuple relation belongs to the selected class. If no class is selected, the
            // parent id is Guid.Empty.
            e.NewEntity.ClasseMetierParentId = CurrentItem.ListeClasseMetier.CurrentItem != null ? CurrentItem.ListeClasseMetier.CurrentItem.Id : Guid.Empty;
        }
        #endregion
        #endregion
    }

    #endregion

}
