/*
 * Loads, edits and saves business classes, their relations, filtered relations and n-uple
 * relations for the active perimeter. Initialiser chains up to six data-service calls into one
 * merged result, each running only while the previous ones succeeded, then builds the edited
 * entity, tags relations with delivered cardinalities and key membership, sorts the lists by label
 * and positions them. The save handler gathers added, modified and removed items from the four
 * lists, plus private lists filled elsewhere in the class, into one save request. On success it
 * clears the related caches, runs the caller's callback, empties those private lists and sends a
 * notification. The remaining handlers reload the data, set lookup parameters, filter the
 * dependent lists when the selected class changes and check the entry before that selection moves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module ClasseMetierModule.
    /// </summary>
    public partial class ClasseMetierAdministrerModule : UIItemModule<UIClasseMetierAdministrer, UIClasseMetierAdministrerView>
    {
        #region Méthodes public

        /// <summary>
        /// Methode d'initialisation du module
        /// </summary>
        /// <param name="parametre">Paramètres formulaires</param>
        public void Initialiser(ParamAdministrerClasseMetierForm parametre)
        {
            // A missing parameter is replaced by a default instance only in test-proxy mode; in
            // every other case initialisation is refused with ArgumentNullException.
            if (parametre == null)
            {
                if (TestUiFormProxy)
                {
                    parametre = new ParamAdministrerClasseMetierForm();
                }
                else
                {
                    throw new ArgumentNullException("parametre", "Le paramétre d'initialisation ne peut être null");
                }
            }

            // Kept in a field because the refresh handler passes it back to Initialiser, the save
            // handler calls its ActionRetour, and the class selection below reads
            // ClasseMetierSelectionneeId.
            _parametre = parametre;

            // These start as null, and a result stays null when its call is skipped after an
            // earlier failure; their Value is read only after the merged result has passed its
            // check.
            BusinessResult<List<ClasseMetier>> classeMetierBr = null;
            BusinessResult<List<RelationClasseMetier>> relationClasseMetierBr = null;
            BusinessResult<List<RelationClasseMetierFiltree>> relationClasseMetierFiltreeBr = null;
            BusinessResult<List<RelationNuple>> relationNupleBr = null;

            // Accumulates every call's outcome, so one IsSuccess test on it shows whether all
            // earlier calls succeeded and later calls can be skipped.
            BusinessResult initialisationBr = new BusinessResult();

            // When the context is not initialised nothing is loaded and the current entity is left
            // as it was.
            if (ApplicationParametreeUIContext.EstInitialise)
            {
                // Each load takes the authorised perimeter ids and the active perimeter id, with
                // null as the third argument.
                classeMetierBr =
                    ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeClasseMetier(
                        ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                        ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);

                initialisationBr.Merge(classeMetierBr);

                if (initialisationBr.IsSuccess)
                {
                    // Runs only if the business class load succeeded; each following block repeats
                    // this guard, so the first failure stops the chain.
                    relationClasseMetierBr =
                        ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeRelationClasseMetier(
                            ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                            ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);

                    initialisationBr.Merge(relationClasseMetierBr);
                }

                if (initialisationBr.IsSuccess)
                {
                    relationClasseMetierFiltreeBr =
                        ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeRelationClasseMetierFiltree(
                            ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                            ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);

                    initialisationBr.Merge(relationClasseMetierFiltreeBr);
                }

                if (initialisationBr.IsSuccess)
                {
                    relationNupleBr =
                        ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeRelationNuple(
                            ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                            ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);

                    initialisationBr.Merge(relationNupleBr);
                }

                BusinessResult<List<RelationClasseMetier>> derniereVersionLivreeListeRelationClasseMetierBr = null;

                if (initialisationBr.IsSuccess)
                {
                    // Only relations that are delivered and belong to the active perimeter are
                    // sent; a delivered relation from another authorised perimeter is left out.
                    // relationClasseMetierBr is set here because the success chain means its call
                    // ran.
                    derniereVersionLivreeListeRelationClasseMetierBr = ServiceProviderHelper<IParametrerDonneesService>.Instance.
                        ObtenirDerniereVersionLivreeDeListeRelationClasseMetier(relationClasseMetierBr.Value.Where(rcm => rcm.EstLivree && object.Equals(rcm.PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif)).Select(rcm => rcm.Id));

                    initialisationBr.Merge(derniereVersionLivreeListeRelationClasseMetierBr);
                }

                BusinessResult<List<Guid>> listeRelationNupleIdDansCleRelationBr = null;

                if (initialisationBr.IsSuccess)
                {
                    // Sends the id of every loaded n-uple relation and gets back the ids that are
                    // part of a relation key; these set EstDansUneCleRelative below.
                    listeRelationNupleIdDansCleRelationBr = ServiceProviderHelper<IParametrerDonneesService>.Instance.
                        ObtenirListeRelationNupleIdDansCleRelation(relationNupleBr.Value.Select(rn => rn.Id), ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);

                    initialisationBr.Merge(listeRelationNupleIdDansCleRelationBr);

                }

                // The view data is built only when the merged result passes the check; otherwise
                // the previous entity stays displayed.
                if (CheckBusinessResult(initialisationBr))
                {
                    // Empties the private lists that the save handler sends, so pending entries
                    // from an earlier load are not carried into this one.
                    ViderListesPrivees();

                    // A new entity is created on every successful load, so the sort descriptions
                    // added below start from empty lists and are not stacked on each refresh.
                    this.CurrentEntity = new UIClasseMetierAdministrer
                                             {
                                                 ListeClasseMetier = classeMetierBr.Value,
                                                 ListeRelationClasseMetier = relationClasseMetierBr.Value,
                                                 ListeRelationClasseMetierFiltree = relationClasseMetierFiltreeBr.Value,
                                                 ListeRelationNuple = relationNupleBr.Value
                                             };

                    //Les deux listes ci-dessous sont utilisées pour paramétrer le comportement qu'il faudra avoir au moment de l'enregistrement
                    derniereVersionLivreeListeRelationClasseMetierBr.Value.ForEach(rcv =>
                                                                            {
                                                                                // Matches on Id; a delivered version with no
                                                                                // matching loaded relation is ignored.
                                                                                var relationClasseMetierView = CurrentItem.ListeRelationClasseMetier.FirstOrDefault(rcmv => Equals(rcmv.Id, rcv.Id));
                                                                                if (relationClasseMetierView != null)
                                                                                {
                                                                                    // The delivered cardinalities are stored beside the
                                                                                    // editable ones, so saving can compare the current
                                                                                    // values with the delivered state.
                                                                                    relationClasseMetierView.CardinaliteParentLivree = rcv.CardinaliteParent;
                                                                                    relationClasseMetierView.CardinaliteEnfantLivree = rcv.CardinaliteEnfant;
                                                                                }
                                                                            });

                    // Sets the flag to true or false for every n-uple relation. For example, with
                    // key ids {A} the relations A and B get true and false.
                    CurrentItem.ListeRelationNuple.ForEach(rnv => { rnv.EstDansUneCleRelative = listeRelationNupleIdDansCleRelationBr.Value.Contains(rnv.Id); });

                    // Each list is sorted by its label in ascending order.
                    CurrentItem.ListeClasseMetier.SortDescriptions.Add(new SortDescription(ClasseMetierView.LibelleProperty.Name, ListSortDirection.Ascending));
                    CurrentItem.ListeRelationClasseMetier.SortDescriptions.Add(new SortDescription(RelationClasseMetierView.LibelleProperty.Name, ListSortDirection.Ascending));
                    CurrentItem.ListeRelationClasseMetierFiltree.SortDescriptions.Add(new SortDescription(RelationClasseMetierFiltreeView.LibelleProperty.Name, ListSortDirection.Ascending));
                    CurrentItem.ListeRelationNuple.SortDescriptions.Add(new SortDescription(RelationNupleView.LibelleProperty.Name, ListSortDirection.Ascending));
                    
                    // The check short-circuits: with no selected id it goes straight to the first
                    // class. If an id is given but no class matches it, the predicate move returns
                    // false and the first class is selected instead.
                    if (!_parametre.ClasseMetierSelectionneeId.HasValue || !CurrentItem.ListeClasseMetier.MoveCurrentToFirst(c => GuidHelper.IsEqual(_parametre.ClasseMetierSelectionneeId, c.Id)))
                    {
                        CurrentItem.ListeClasseMetier.MoveCurrentToFirst();
                    }
                    // The other three lists are positioned on their first item after the class has
                    // been selected.
                    CurrentItem.ListeRelationClasseMetier.MoveCurrentToFirst();
                    CurrentItem.ListeRelationClasseMetierFiltree.MoveCurrentToFirst();
                    CurrentItem.ListeRelationNuple.MoveCurrentToFirst();
                }
            }

        }
        #endregion

        #region Méthodes private
        /// <summary>
        /// Save handler: computes the n-uple parametrage additions, modifications and removals,
        /// fixes the filter formulas of modified filtered relations, sends one save request and, on
        /// success, refreshes the caches and notifies.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            List<Guid> relationNupleParametrageIdModif;
            List<Guid> relationNupleParametrageIdAjout;
            List<RelationNupleParametrage> relationNupleParametrageSuppression;

            ObtenirRelationNupleParametrageAEnregitrer(out relationNupleParametrageIdAjout, out relationNupleParametrageIdModif, out relationNupleParametrageSuppression);
            // Computed once and reused both for the version lookup and as the modification list of
            // the save request.
            var relationClasseMetierFiltreeModification = UIClasseMetierAdministrerView.ListeRelationClasseMetierFiltreeProperty.GetModifiedItems(CurrentItem.ListeRelationClasseMetierFiltree);

            // A lazy query over items that were modified but not newly added; it is evaluated only
            // in the loop below, after the version lookup.
            var relationClasseMetierFiltreeModifieView = CurrentItem.ListeRelationClasseMetierFiltree.Where(r => !r.IsAdded && r.IsModified);

            // The versioning service is called only when at least one filtered relation was
            // modified.
            if (relationClasseMetierFiltreeModification.Count > 0)
            {
                //On recupère, parmi les relationClasseMetierFiltree modifiées, celles présentes dans la version en cours
                var listeRelationClasseMetierFiltreeEnCoursBr = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeElementIdDansVersionEnCours(relationClasseMetierFiltreeModification.Select(r => r.Id), ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);

                // A failed lookup returns without setting e.Success, so nothing is sent for
                // saving.
                if (!CheckBusinessResult(listeRelationClasseMetierFiltreeEnCoursBr))
                {
                    return;
                }

                //On purge pour ceux qui ne sont pas dans celle ci, on modifie également pour qu'ils soient considérés comme le modifié lorsqu'on sauvegardera
                foreach (var relationClasseMetierFiltreeModifie in relationClasseMetierFiltreeModifieView.Where(r => !listeRelationClasseMetierFiltreeEnCoursBr.Value.Contains(r.Id)))
                {
                    // This runs before the save request is built, so the new formula id is already
                    // assigned when the modified items are sent.
                    relationClasseMetierFiltreeModifie.FormuleFiltrage.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                }
            }

            // For each of the four lists the request carries the added, modified and removed
            // items. It also carries the n-uple parametrage lists, the private lists built
            // elsewhere in the class, the user code and the perimeters.
            var param = new ParametreEnregistrerClasseMetier
                            {
                                ListeClasseMetierAjout = UIClasseMetierAdministrerView.ListeClasseMetierProperty.GetAddedItems(CurrentItem.ListeClasseMetier),
                                ListeClasseMetierModification = UIClasseMetierAdministrerView.ListeClasseMetierProperty.GetModifiedItems(CurrentItem.ListeClasseMetier),
                                ListeClasseMetierSuppression = UIClasseMetierAdministrerView.ListeClasseMetierProperty.GetRemovedItems(CurrentItem.ListeClasseMetier),

                                ListeRelationClasseMetierAjout = UIClasseMetierAdministrerView.ListeRelationClasseMetierProperty.GetAddedItems(CurrentItem.ListeRelationClasseMetier),
                                ListeRelationClasseMetierModification = UIClasseMetierAdministrerView.ListeRelationClasseMetierProperty.GetModifiedItems(CurrentItem.ListeRelationClasseMetier),
                                ListeRelationClasseMetierSuppression = UIClasseMetierAdministrerView.ListeRelationClasseMetierProperty.GetRemovedItems(CurrentItem.ListeRelationClasseMetier),

                                ListeRelationClasseMetierFiltreeAjout = UIClasseMetierAdministrerView.ListeRelationClasseMetierFiltreeProperty.GetAddedItems(CurrentItem.ListeRelationClasseMetierFiltree),
                                ListeRelationClasseMetierFiltreeModification = relationClasseMetierFiltreeModification,
                                ListeRelationClasseMetierFiltreeSuppression = UIClasseMetierAdministrerView.ListeRelationClasseMetierFiltreeProperty.GetRemovedItems(CurrentItem.ListeRelationClasseMetierFiltree),

                                ListeRelationNupleAjout = UIClasseMetierAdministrerView.ListeRelationNupleProperty.GetAddedItems(CurrentItem.ListeRelationNuple),
                                ListeRelationNupleModification = UIClasseMetierAdministrerView.ListeRelationNupleProperty.GetModifiedItems(CurrentItem.ListeRelationNuple),
                                ListeRelationNupleSuppression = UIClasseMetierAdministrerView.ListeRelationNupleProperty.GetRemovedItems(CurrentItem.ListeRelationNuple),

                                ListeRelationNupleParametrageIdAjout = relationNupleParametrageIdAjout,
                                ListeRelationNupleParametrageIdModification = relationNupleParametrageIdModif,
                                ListeRelationNupleParametrageSuppression = relationNupleParametrageSuppression,

                                ListeClasseOuPeriodiciteEstModifiee = _listeClasseDontPeriodiciteEstModifiee,
                                ListeClassePlusSingletonnee = _listeClassePlusSingletonnee,
                                UtilisateurId = ApplicationParametreeUIContext.DefaultContext.CodeUtilisateur,
                                ListeClasseMetierIdPourSuppressionParametrage = _listeClasseMetierIdPourSuppressionParametrage,
                                ListeClasseMetierDonneeDefinitionAjout = _listeClasseMetierDonneeDefinitionAjout,
                                ListeNupleDonneeDefinitionAjout = _listeNupleDonneeDefinitionAjout,
                                ListeDonneeDefinitionIdSuppression = _listeDonneeASupprimee,
                                ListePerimetreAutoriseId = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                                PerimetreVersionId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif
                            };
            // A single service call saves everything gathered in the request.
            var sauvegardeBr = ServiceProviderHelper<IParametrerDonneesService>.Instance.EnregistrerListeClasseMetier(param);

            // On failure the caches are kept, no callback or notification runs, and the private
            // lists are not emptied.
            if (sauvegardeBr.IsSuccess)
            {
                // The callback receives the private lists before ViderListesPrivees empties them,
                // so this call must stay ahead of that one.
                if (_parametre != null && _parametre.ActionRetour != null)
                {
                    _parametre.ActionRetour(_listeClasseMetierIdPourSuppressionParametrage, _listeClasseMetierDonneeDefinitionAjout, _listeNupleDonneeDefinitionAjout, _listeDonneeASupprimee, _rechargerFormule);
                }
                // The business class provider cache is cleared after every successful save,
                // whatever changed.
                InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ClearCache();

                //Si on a modifié des classes de métiers on clear le cache d'éléments
                if (param.ListeClasseMetierAjout.Count +
                    param.ListeClasseMetierModification.Count +
                    param.ListeClasseMetierSuppression.Count > 0)
                {
                    // For example, one added class and no modified or removed ones gives a total
                    // of 1, which is more than 0, so the class completions are cleared.
                    InstanceFor<ElementBrameRioDataProvider>(ElementBrameRioDataProvider.DataProviderDescription)
                        .ClearCache(EnumTypeCompletion.ClasseMetier);
                }

                //Si on a modifié des relationClasseMetier on clear le cache des relationClasseMetier et des elementsBrameRio avec les classes de métiers en rapport
                if (param.ListeRelationClasseMetierAjout.Count +
                    param.ListeRelationClasseMetierModification.Count +
                    param.ListeRelationClasseMetierSuppression.Count > 0)
                {
                    // Both the relation and the inverse-relation completions are cleared, because
                    // a relation change affects both directions.
                    RelationClasseMetierDataProvider.Clear();
                    InstanceFor<ElementBrameRioDataProvider>(ElementBrameRioDataProvider.DataProviderDescription)
                        .ClearCache(EnumTypeCompletion.RelationClasseMetierInverse);
                    InstanceFor<ElementBrameRioDataProvider>(ElementBrameRioDataProvider.DataProviderDescription)
                        .ClearCache(EnumTypeCompletion.RelationClasseMetier);
                }

                //Si on a modifié des relationNuple on clear le cache des elementsBrameRio avec les classes de métiers en rapport
                if (param.ListeRelationNupleAjout.Count +
                    param.ListeRelationNupleModification.Count +
                    param.ListeRelationNupleSuppression.Count > 0)
                {
                    // Only the n-uple completions are cleared when any n-uple relation was added,
                    // modified or removed.
                    InstanceFor<ElementBrameRioDataProvider>(ElementBrameRioDataProvider.DataProviderDescription)
                        .ClearCache(EnumTypeCompletion.Nuple);
                }

                // Tells listeners that objects linked through the data definitions' ClasseMetierId
                // property may have changed.
                this.InstanceFor<UINotifier<ModificationObjetLieEventArgs<DonneeDefinition, DonneeDefinitionView, Guid?>>>(NotifierDescriptions<DonneeDefinition, DonneeDefinitionView, Guid?>.ModificationObjetLieParLookupNotifierDescription).Notify(new ModificationObjetLieEventArgs<DonneeDefinition, DonneeDefinitionView, Guid?> { DescripteurPropriete = DonneeDefinitionView.ClasseMetierIdProperty });

                // Emptied only after the request and the callback have used these lists.
                ViderListesPrivees();

                // Queues a parametrage-change message, then sends every queued message.
                NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                NotificationManager.EnvoyerMessages();

            }

            // The event reports success from the check of the save result; on failure that check
            // is the only handling.
            e.Success = CheckBusinessResult(sauvegardeBr);
        }

        /// <summary>
        /// Reloads only when SaveWithCheckedState returns true. It passes the stored parameter back
        /// in, so the same class is preselected again when it still exists.
        /// </summary>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            if (this.SaveWithCheckedState())
            {
                Initialiser(_parametre);
            }
        }

        private void ClasseMetierAdministrerModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupClasseMetier> e)
        {
            // The lookup gets only the selected class and the class linked to the selected
            // relation; if either list has no current item it gets an empty list. When both ids
            // are the same, that class appears once.
            if (CurrentItem.ListeClasseMetier.CurrentItem != null && CurrentItem.ListeRelationClasseMetier.CurrentItem != null)
            {
                e.Params.ListeClasseMetier = CurrentItem.ListeClasseMetier.Where(cmv => GuidHelper.IsEqual(cmv.Id, CurrentItem.ListeClasseMetier.CurrentItem.Id) || GuidHelper.IsEqual(cmv.Id, CurrentItem.ListeRelationClasseMetier.CurrentItem.ClasseMetierAssocieeId)).Select(c => c.UpdatingEntity);
            }
            else
            {
                e.Params.ListeClasseMetier = new List<ClasseMetier>();
            }
        }

        /// <summary>
        /// Clearing the message sets the delete-confirmation text for business classes to null.
        /// </summary>
        private void ListeClasseMetierProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<ClasseMetierView> e)
        {
            e.Message = null;
        }

        /// <summary>
        /// Both process lookup variants hide the process list.
        /// </summary>
        private void ProcessusLookupModule_InitializeAvecMethodeSelection(object sender, InitializeLookupModuleEventArgs<ParamLookupProcessus> e)
        {
            e.Params.MasquerProcessusListe = true;
        }

        private void ProcessusLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupProcessus> e)
        {
            e.Params.MasquerProcessusListe = true;
        }

        /// <summary>
        /// With no current class, the date lookup treats the element as not subject to a delivered
        /// date and uses Neant as the current type. A null EstLivree counts as false.
        /// </summary>
        private void TypeDateApplicationLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupTypeDateApplication> e)
        {
            //La classeMetier est donc soumis à une date livré si elle est livré.
            e.Params.ElementSoumisADateLivre = CurrentItem.ListeClasseMetier.CurrentItem != null ? CurrentItem.ListeClasseMetier.CurrentItem.EstLivree.GetValueOrDefault() : false;
            e.Params.TypeDateApplicationCourant = CurrentItem.ListeClasseMetier.CurrentItem != null ? CurrentItem.ListeClasseMetier.CurrentItem.TypeDateApplication : EnumTypeDateApplication.Neant; 
        }
        #endregion

        /// <summary>
        /// The class entry checks are merged into the event's result, so their errors are reported
        /// through the event's business result.
        /// </summary>
        private void ClasseMetierViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ClasseMetier, ClasseMetierView> e)
        {
            e.BusinessResult.Merge(VerifierSaisieListeClasseMetier(e.EntityView));
        }

        /// <summary>
        /// A new class takes the process filter id when that filter is set; otherwise its
        /// ProcessusId is left unchanged.
        /// </summary>
        private void ClasseMetierViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ClasseMetier, ClasseMetierView> e)
        {
            if (!FiltreProcessusId.IsNullOrEmpty())
            {
                e.NewEntity.ProcessusId = FiltreProcessusId.Value;
            }
        }

        /// <summary>
        /// The three dependent lists are filtered on the newly selected class id; a null new item
        /// leaves the existing filters as they are.
        /// </summary>
        private void ListeClasseMetierProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ClasseMetierView> e)
        {
            if (e.NewCurrentItem != null)
            {
                AppliquerFiltreRelationClasseMetier(e.NewCurrentItem.Id);
                AppliquerFiltreRelationClasseMetierFiltree(e.NewCurrentItem.Id);
                AppliquerFiltreRelationNuple(e.NewCurrentItem.Id);
            }
        }

        /// <summary>
        /// Marks the change as handled when the check of the current class and relation fails
        /// (called with false), so a failing check flags the selection change.
        /// </summary>
        private void ListeClasseMetierProperty_PreviewCurrentItemChange(object sender, PreviewCurrentItemChangeEventArgs<ClasseMetierView> e)
        {
            e.Handled = !ValiderClasseMetierEtRelationEnCours(false);
        }
    }
}
