/*
 * Drives a modal screen that edits nuples and their relations to parent business classes, and
 * saves both in one service call. The constructor wires the module to save, delete, cancel and
 * refresh commands, to property changes and validation on nuple and relation views, and to the
 * set-up of several lookups. Initialiser loads nuples, relations and the nuples of active
 * versions, then builds the screen entity, works out per-nuple rights, sorts the lists and picks a
 * current nuple. Picking a nuple filters the relation list down to that nuple's relations. Four
 * private lists gather changes to multivalued settings across edits; they are sent with the save
 * and emptied after a successful save, an accepted cancel or a reload. Initialiser must run before
 * the handlers that read _parametre.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module for the nuple administration form, bound to a UINupleAdministrer entity holding two
    /// lists: ListeNuple, whose current item is the selected nuple, and ListeRelationNuple, which
    /// is filtered to that nuple's relations.
    /// </summary>
    public class NupleAdministrerModule : UIItemModule<UINupleAdministrer, UINupleAdministrerView>
    {

        #region Général

        /// <summary>
        /// The DependOn attribute makes the view re-read this flag whenever the nuple count
        /// changes, so controls bound to it refresh when the first nuple is added or the last one
        /// is removed.
        /// </summary>
        [DependOn("CurrentItem.ListeNuple.Count")]
        public bool DroitModificationRelation
        {
            // The null tests run in order, so the flag is false rather than throwing when there is
            // no current item or no nuple list. It is true only when at least one nuple is loaded.
            get => CurrentItem != null && CurrentItem.ListeNuple != null && CurrentItem.ListeNuple.Count > 0;
        }

        /// <summary>
        /// infobulle pour l'info bulle de suppréssion en Tag
        /// </summary>
        public string InfoBulleSuppression
        {
            // The value is stored through the view value property declared below rather than in a
            // field, so bindings on the tooltip are notified when
            // ListeNupleProperty_CurrentItemChange sets it.
            get => this.GetValue(InfoBulleSuppressionProperty);
            set => this.SetValue(InfoBulleSuppressionProperty, value);
        }

        /// <summary>
        /// Static descriptor registered under the property name; the getter and setter above read
        /// and write through it.
        /// </summary>
        public static readonly ViewValueProperty<NupleAdministrerModule, string> InfoBulleSuppressionProperty =
            new ViewValueProperty<NupleAdministrerModule, string>(nameof(InfoBulleSuppression));

        /// <summary>
        /// Set only by Initialiser. The delete rules, the save callback, the refresh and the
        /// selection-change tooltip all read it, and several of them do so without a null test, so
        /// Initialiser has to run first.
        /// </summary>
        private ParamAdministrerNupleForm _parametre;

        /// <summary>
        /// Liste des nuples pour lesquelles le changement de paramètre multivalué a été effectué par l'utilisateur, même si on annule ce changement
        /// </summary>
        private List<Guid> _listeNupleIdPourSuppressionParametrage = new List<Guid>();

        /// <summary>
        /// Liste des id de donnees à supprimer sur le changement de multivaluee
        /// </summary>
        private List<Guid> _listeDonneeASupprimee = new List<Guid>();

        /// <summary>
        /// Business-class data definitions to add as part of a multivalued change. The list goes to
        /// EnregistrerListeNuple and to the caller's ActionRetour on save, and ViderListesPrivees
        /// empties it.
        /// </summary>
        private List<ClasseMetierDonneeDefinition> _listeClasseMetierDonneeDefinitionAjout = new List<ClasseMetierDonneeDefinition>();

        /// <summary>
        /// Nuple data definitions to add as part of a multivalued change. It follows the same path
        /// as the business-class list: sent on save, handed to ActionRetour, then emptied.
        /// </summary>
        private List<NupleDonneeDefinition> _listeNupleDonneeDefinitionAjout = new List<NupleDonneeDefinition>();

        /// <summary>
        /// Backs TestUiFormProxy. When it is true, Initialiser replaces a null parameter with a
        /// default one instead of throwing.
        /// </summary>
        private bool _testUiFormProxy;

        /// <summary>
        /// Only subscribes handlers. No data is loaded until Initialiser is called.
        /// </summary>
        public NupleAdministrerModule()
        {
            // Save, command preview (delete and cancel), delete availability and refresh are all
            // routed through the module manager.
            Manager.SaveExecuted += this.Manager_SaveExecuted;
            Manager.PreviewCommandExecuted += this.Manager_PreviewCommandExecuted;
            Manager.PreviewCommandCanExecute += this.Manager_PreviewCommandCanExecute;
            Manager.RefreshExecuted += this.Manager_RefreshExecuted;

            // Adds the duplicate-name check to every nuple validation pass.
            NupleView.NupleViewInstance.Validating += this.NupleViewInstance_Validating;

            // The Changing events can veto a new value through CancelValue, so the confirmation
            // dialogs go there. The Changed events run after a value is stored and only derive
            // dependent fields.
            NupleView.EstMultivalueeProperty.Changing += this.EstMultivalueeProperty_Changing;
            NupleView.EstSurchargeableDomaineProperty.Changed += this.EstSurchargeableDomaineProperty_Changed;
            NupleView.CategorieIdProperty.Changed += this.CategorieIdProperty_Changed;
            NupleView.EstSurchargeablePlanComptableAgricoleProperty.Changing += this.EstSurchargeablePlanComptableAgricoleProperty_Changing;

            // The delete message, the guard before a selection change and the reaction after a
            // selection change all hang off the nuple list descriptor.
            UINupleAdministrerView.ListeNupleProperty.DeleteRequestMessage += this.ListeNupleProperty_DeleteRequestMessage;
            UINupleAdministrerView.ListeNupleProperty.PreviewCurrentItemChange += this.ListeNupleProperty_PreviewCurrentItemChange;
            UINupleAdministrerView.ListeNupleProperty.CurrentItemChange += this.ListeNupleProperty_CurrentItemChange;

            // Each lookup set-up handler is keyed by the view property that hosts the lookup, so
            // it only fires for that field.
            CategorieLookupModule.LookupEvents[NupleView.CategorieIdProperty].Initialize += this.CategorieLookupModule_Initialize;
            ClasseMetierLookupModule.LookupEvents[RelationNupleView.ClasseMetierParentIdProperty].Initialize += this.ClasseMetierLookupModule_Initialize;
            CardinaliteLookupModule.LookupEvents[RelationNupleView.CardinaliteEnfantProperty].Initialize += this.CardinaliteNupleParentLookupModule_Initialize;
            NupleLookupModule.LookupEvents[RelationNupleView.NupleEnfantIdProperty].Initialize += this.NupleLookupModule_Initialize;

            // Relation defaults, validation, delete message and adding are handled here. The list
            // events are taken from the UIClasseMetierAdministrerView relation list descriptor.
            RelationNupleView.RelationNupleViewInstance.SetDefaultValues += this.RelationNupleViewInstance_SetDefaultValues;
            RelationNupleView.RelationNupleViewInstance.Validating += this.RelationNupleViewInstance_Validating;
            UIClasseMetierAdministrerView.ListeRelationNupleProperty.DeleteRequestMessage += this.ListeRelationNupleProperty_DeleteRequestMessage;
            UIClasseMetierAdministrerView.ListeRelationNupleProperty.PreviewAddItem += this.ListeRelationNupleProperty_PreviewAddItem;
            UIClasseMetierAdministrerView.ListeRelationNupleProperty.AddItem += this.ListeRelationNupleProperty_AddItem;
        }

        #endregion

        #region SaveAndDelete

        #region Suppression

        /// <summary>
        /// UIManager.PreviewCommandExecuted Managage
        /// Gére l'événement avant la suppression d'un Nuple ou d'une RelationNuple.
        /// </summary>
        /// <param name="sender">Objet manager</param>
        /// <param name="e">Evénement</param>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Delete goes one of two ways depending on which list was passed as the command
            // parameter. The parameter is compared by reference with the two lists of the current
            // item.
            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                // When neither branch matches, this untouched result is what decides CanExecute
                // below.
                var businessResult = new BusinessResult<bool>();
                // Nuple delete: SupprimerNuple runs every check and the user confirmation, and its
                // Value says whether deletion may go ahead.
                if (CurrentItem.ListeNuple.CurrentItem != null && e.Parameter == CurrentItem.ListeNuple)
                {
                    businessResult.MergeAll(SupprimerNuple(CurrentItem.ListeNuple.CurrentItem));
                }
                else if (e.Parameter == CurrentItem.ListeRelationNuple && CurrentItem.ListeRelationNuple.CurrentItem != null)
                {
                    // Relation delete: it is allowed unless a formula in the active perimeter
                    // references the selected relation.
                    businessResult = new BusinessResult<bool> { Value = true };
                    var relationNupleSelectionnee = CurrentItem.ListeRelationNuple.CurrentItem;
                    var br = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeFormuleIdPourElementReferenceId(relationNupleSelectionnee.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                    businessResult.Merge(br);
                    // One or more formula ids is enough to block. With a formula count of 2, an
                    // error is added and Value becomes false, so CanExecute ends up false.
                    if (businessResult.IsSuccess && br.Value.Count > 0)
                    {
                        businessResult.AddError(BusinessErrorKindsApplicationParametree.DonneeUtiliseeDansFormule, BusinessErrorResApplicationParametree.RelationClasseMetier.CetteRelationUtiliseeDansFormule);
                        businessResult.Value = false;
                    }
                    else
                    {
                        businessResult.Value = true;
                    }
                }
                // businessResult is assigned in every path above, so this test always passes and
                // each delete request returns here with CanExecute set.
                if (businessResult != null)
                {
                    // Deletion goes ahead only if the result carries no errors
                    // (CheckBusinessResult also reports them) and Value is true. Otherwise the
                    // command is stopped at the preview stage.
                    e.CanExecute = CheckBusinessResult(businessResult) && businessResult.Value;
                    return;
                }
            }
            else if (e.Command.Equals(UIModuleManager.CancelCommand))
            {
                // The cancel is carried out here by hand after the user confirms. The private
                // lists are emptied only after the default cancel has run, so pending multivalued
                // changes are dropped together with the edits.
                if (DialogBox.ShowCancelingWarning() == MessageBoxResult.Yes)
                {
                    Manager.CancelExecutedDefault(this);
                    ViderListesPrivees();

                }
                // Always false, so the manager's own cancel never runs as well: either the cancel
                // above has already been done or the user declined.
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Supprime le Nuple selectionné
        /// </summary>
        /// <param name="nuple">Objet à supprimer</param>
        private BusinessResult<bool> SupprimerNuple(NupleView nuple)
        {
            // Checks are chained, and each one runs only if the earlier ones passed. A valued
            // nuple or a delivered one stops with an information message and an untouched Value,
            // which blocks the delete. Example: a nuple with EstValorise true shows the message
            // and returns a successful result whose Value was never set to true.
            BusinessResult<bool> businessResult = new BusinessResult<bool>();
            if (nuple.EstValorise)
            {
                DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.NupleAdministrerForm.SuppressionNupleValorise"), MessageBoxButton.OK);
            }
            else
            {
                // Asks the shared service whether the nuple belongs to a delivered version; Value
                // true means it is delivered.
                var brEstVersionneEtLivre = ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.VerifierLivraisonPourElementVersionne(nuple.Id, EnumTypeElement.Nuple);
                businessResult.Merge(brEstVersionneEtLivre);
                if (businessResult.IsSuccess)
                {
                    if (brEstVersionneEtLivre.Value)
                    {
                        DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.NupleAdministrerForm.SuppressionNupleLivre"), MessageBoxButton.OK);
                    }
                    else
                    {
                        // Fails if any relation whose child is this nuple is referenced by a
                        // formula. The error names that relation.
                        businessResult.Merge(VerifierSupprimerRelationPourNuple(nuple.Id));
                        if (businessResult.IsSuccess)
                        {
                            // Checks whether any data definition in the active perimeter uses this
                            // nuple. A true Value blocks deletion.
                            var brNupleUtiliseDansDonneeDefinition = ServiceProviderHelper<IParametrerDonneesService>.Instance.VerifierDonneeDefinitionUtilisantNuple(nuple.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                            businessResult.Merge(brNupleUtiliseDansDonneeDefinition);

                            if (businessResult.IsSuccess)
                            {
                                // A nuple that is used by a data definition, or that is still the
                                // child of any relation in the loaded list, cannot be deleted: a
                                // message is shown and Value is set to false.
                                if (brNupleUtiliseDansDonneeDefinition.Value || VerifierRelationExistePourNupleId(nuple.Id))
                                {
                                    DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.NupleAdministrerForm.NupleRattacheNonSupprimable"), MessageBoxButton.OK);
                                    businessResult.Value = false;
                                }
                                else if (DialogBox.ShowDeletingWarning() == MessageBoxResult.Yes)
                                {
                                    businessResult.Value = true;
                                }
                            }
                        }
                    }
                }
                // After a confirmed delete, the relations pointing to this nuple are taken out of
                // the loaded relation list, so the save sees them as removed as well.
                if (businessResult.IsSuccess && businessResult.Value)
                {
                    CurrentItem.ListeRelationNuple.RemoveWhere(r => r.NupleEnfantId.IsEqual(nuple.Id));
                }
            }
            return businessResult;
        }

        /// <summary>
        /// permet de vider les listes stockant les infos pour changement de multivaluee (parametré ou non)
        /// </summary>
        private void ViderListesPrivees()
        {
            // Empties all four change-tracking lists. Called after an accepted cancel, after a
            // successful save and on each successful Initialiser, so changes from one edit session
            // never reach the next.
            _listeNupleIdPourSuppressionParametrage.Clear();
            _listeClasseMetierDonneeDefinitionAjout.Clear();
            _listeNupleDonneeDefinitionAjout.Clear();
            _listeDonneeASupprimee.Clear();
        }
        #endregion

        #region Droits

        /// <summary>
        /// UIManager.PreviewCommandCanExecute Managage
        /// </summary>
        /// <param name="sender">Objet manager</param>
        /// <param name="e">Evenement</param>
        private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            // Only the Delete command is handled here; for any other command CanExecute is left as
            // the manager set it.
            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                // While the module that opened this form is itself being edited, no delete is
                // offered at all.
                if (_parametre.ModuleParentEnCoursDeModif)
                {
                    e.CanExecute = false;
                    return;
                }
                if (CurrentItem.ListeNuple.CurrentItem != null && e.Parameter == CurrentItem.ListeNuple)
                {
                    // EstLivree is compared with false, so a null value counts as not deletable,
                    // just like true. The user also needs Update rights on the nuple.
                    e.CanExecute = CurrentItem.ListeNuple.CurrentItem.DroitModificationNuple == RightType.Update && CurrentItem.ListeNuple.CurrentItem.EstLivree == false;
                }
                else if (CurrentItem.ListeRelationNuple.CurrentItem != null && e.Parameter == CurrentItem.ListeRelationNuple)
                {
                    // The same rule for the selected relation: Update rights, and EstLivree must
                    // be exactly false.
                    e.CanExecute = CurrentItem.ListeRelationNuple.CurrentItem.DroitModificationRelationNuple == RightType.Update && CurrentItem.ListeRelationNuple.CurrentItem.EstLivree == false;
                }
            }
        }
        #endregion

        #region Sauvegarde

        /// <summary>
        /// UIManager.SaveExecuted Managage
        /// </summary>
        /// <param name="sender">Objet manager</param>
        /// <param name="e">Evenement</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Récupération des modifications à sauvegarder
            var addedItems = UINupleAdministrerView.ListeNupleProperty.GetAddedItems(CurrentItem.ListeNuple);
            // The list descriptor tracks added, modified and removed nuples against what was
            // loaded; these three sets are what the service writes.
            var modifiedItems = UINupleAdministrerView.ListeNupleProperty.GetModifiedItems(CurrentItem.ListeNuple);
            var removedItems = UINupleAdministrerView.ListeNupleProperty.GetRemovedItems(CurrentItem.ListeNuple);

            // The same three sets for relations, including any relation taken out by
            // SupprimerNuple.
            var addedItemsRelationNuple = UINupleAdministrerView.ListeRelationNupleProperty.GetAddedItems(CurrentItem.ListeRelationNuple);
            var modifiedItemsRelationNuple = UINupleAdministrerView.ListeRelationNupleProperty.GetModifiedItems(CurrentItem.ListeRelationNuple);
            var removedItemsRelationNuple = UINupleAdministrerView.ListeRelationNupleProperty.GetRemovedItems(CurrentItem.ListeRelationNuple);

            // Enregistrement des modifications
            var result = ServiceProviderHelper<IParametrerDonneesService>.Instance
                .EnregistrerListeNuple(
                    addedItems,
                    modifiedItems,
                    removedItems,
                    addedItemsRelationNuple,
                    modifiedItemsRelationNuple,
                    removedItemsRelationNuple,
                    _listeNupleIdPourSuppressionParametrage,
                    ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                    _listeClasseMetierDonneeDefinitionAjout,
                    _listeNupleDonneeDefinitionAjout,
                    _listeDonneeASupprimee,
                    ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);

            // Actualisation du data provider
            if (result.IsSuccess)
            {
                // The caller's callback receives the same list instances that ViderListesPrivees
                // empties a few lines later, so it has to copy anything it wants to keep.
                if (_parametre != null && _parametre.ActionRetour != null)
                {
                    _parametre.ActionRetour(_listeClasseMetierDonneeDefinitionAjout, _listeNupleDonneeDefinitionAjout, _listeDonneeASupprimee);
                }

                // Nuple caches are cleared only when at least one nuple changed. For example 1
                // added, 0 modified and 0 removed gives 1, so both the nuple provider and the
                // nuple completion cache are cleared.
                if (addedItems.Count + modifiedItems.Count + removedItems.Count > 0)
                {
                    // Notification du changement de modèle
                    InstanceFor<NupleDataProvider>(NupleDataProvider.DataProviderDescription).ClearCache();
                    InstanceFor<ElementBrameRioDataProvider>(ElementBrameRioDataProvider.DataProviderDescription).ClearCache(EnumTypeCompletion.Nuple);
                }

                // Relation completions are cleared on their own count, so changing only relations
                // leaves the nuple caches untouched.
                if (addedItemsRelationNuple.Count + modifiedItemsRelationNuple.Count + removedItemsRelationNuple.Count > 0)
                {
                    // Notification du changement de relation nuple pour rafraichir la liste
                    InstanceFor<ElementBrameRioDataProvider>(ElementBrameRioDataProvider.DataProviderDescription).ClearCache(EnumTypeCompletion.RelationNuple);
                }

                // Sent after every successful save, whatever changed, so views that show a data
                // definition's NupleId lookup can reload it.
                InstanceFor<UINotifier<ModificationObjetLieEventArgs<DonneeDefinition, DonneeDefinitionView, Guid?>>>(NotifierDescriptions<DonneeDefinition, DonneeDefinitionView, Guid?>.ModificationObjetLieParLookupNotifierDescription)
                    .Notify(new ModificationObjetLieEventArgs<DonneeDefinition, DonneeDefinitionView, Guid?>
                    {
                        DescripteurPropriete = DonneeDefinitionView.NupleIdProperty
                    });

                // Nettoie les listes privées
                ViderListesPrivees();
            }
            // On failure the private lists are kept, so the next save attempt sends the pending
            // multivalued changes again.
            e.Success = CheckBusinessResult(result);

            //Envoi de l'enregistment au contrôle de versions
            if (e.Success)
            {
                // The parameter-change notification is queued and sent only when the save
                // succeeded.
                NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                NotificationManager.EnvoyerMessages();
            }
        }
        #endregion

        #region Rafraichissement

        /// <summary>
        /// UIManager.RefreshExecuted Managage
        /// </summary>
        /// <param name="sender">Objet manager</param>
        /// <param name="e">Evenement</param>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            // Sauvegarde la saisie pour proposer à l'utilisateur de sauvegarder si nécessaire.
            if (this.SaveWithCheckedState())
            {
                // Reloads with the same parameter as the previous load, so the nuple chosen by the
                // caller is selected again if it still exists.
                Initialiser(_parametre);
            }
        }

        #endregion

        #endregion

        #region Nuple

        /// <summary>
        /// Vérifie si le nuple saisi n'existe pas  déjà
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NupleViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Nuple, NupleView> e)
        {
            // The result of the duplicate checks is merged into the validation result, so any
            // error it raises fails validation of the nuple.
            e.BusinessResult.Merge(VerifierNupleEnDoublon(e.EntityView));
        }

        /// <summary>
        /// Demande l'avertissement dans le cas où le nuple est modifié et passe multivaluee à false
        /// GEL_0041176/GEL_0041087
        /// </summary>
        /// <param name="sender">Objet ayant déclenché l'événement</param>
        /// <param name="e">Argument de l'événement</param>
        private void EstMultivalueeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Nuple, NupleView, bool?> e)
        {
            // Only nuples that already exist in storage are asked. A nuple being added can turn
            // the flag off without a prompt.
            if (!e.EntityView.IsAdded && !e.EntityView.IsAdding)
            {
                // Only a change to false is checked, and only once per nuple until the lists are
                // emptied. After a confirmation the id is recorded, so later toggles of the same
                // nuple pass silently.
                if (e.ProposedValue == false &&
                    !_listeNupleIdPourSuppressionParametrage.Contains(e.EntityView.Id))
                {
                    // Ajout de l'avertissement lorsque le nuple est modifié'
                    e.CancelValue = DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.NupleAdministrerForm.ConfirmationChangementMultivaluee"), MessageBoxButton.YesNo) == MessageBoxResult.No;

                    // Ajout de l'avertissement lorsque le nuple est modifié' changement sera pris en compte seulement dans la sauvegarde suivante
                    if (!e.CancelValue)
                    {
                        // The id stays in the list even if the user later sets the flag back to
                        // true, and the save still receives it.
                        _listeNupleIdPourSuppressionParametrage.Add(e.EntityView.Id);
                    }
                }
            }
        }

        /// <summary>
        /// Demande l'avertissement dans le cas où le nuple est modifié et passe SurchargeablePlanComptableAgricole à false
        /// </summary>
        /// <param name="sender">Objet ayant déclenché l'événement</param>
        /// <param name="e">Argument de l'événement</param>
        private void EstSurchargeablePlanComptableAgricoleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Nuple, NupleView, bool?> e)
        {
            // Same rule as EstMultivaluee_Changing. It shares the same id list and confirmation
            // text, so confirming either flag on a nuple also skips the prompt for the other one
            // on that nuple.
            if (!e.EntityView.IsAdded && !e.EntityView.IsAdding)
            {
                if (e.ProposedValue == false &&
                    !_listeNupleIdPourSuppressionParametrage.Contains(e.EntityView.Id))
                {
                    // Ajout de l'avertissement lorsque le SurchargeablePlanComptableAgricole est modifié'
                    e.CancelValue = DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.NupleAdministrerForm.ConfirmationChangementMultivaluee"), MessageBoxButton.YesNo) == MessageBoxResult.No;

                    // Ajout de l'avertissement lorsque le nuple est modifié' changement sera pris en compte seulement dans la sauvegarde suivante
                    if (!e.CancelValue)
                    {
                        // Recorded ids are sent to EnregistrerListeNuple as
                        // _listeNupleIdPourSuppressionParametrage on the next save.
                        _listeNupleIdPourSuppressionParametrage.Add(e.EntityView.Id);
                    }
                }
            }
        }

        /// <summary>
        /// Change le message de warning lors de la suppréssion d'un nuple
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListeNupleProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<NupleView> e)
        {
            // No message text is set for nuple deletes; the confirmation dialog for a nuple comes
            // from SupprimerNuple.
            e.Message = null;
        }

        /// <summary>
        /// Lors du changement de Surchargeable au niveau du domaine vider la date de fin de surcharge si necéssaire
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EstSurchargeableDomaineProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Nuple, NupleView, bool?> e)
        {
            // Both false and null clear the end date, because the test is against true.
            if (e.CurrentValue != true)
            {
                e.EntityView.DateFinSurchargeDomaine = null;
            }

            // Looks up the nuple as it is in the active versions; the result is null when the
            // nuple is absent there or when the versions were not loaded.
            var nupleInitial = ListeNupleVersionLivree?.FirstOrDefault(n => n.Id.Equals(e.EntityView.Id));
            // The end date is editable only for a nuple of the active perimeter that is
            // surchargeable and either not delivered or delivered without an end date. Example:
            // surchargeable, delivered, with a delivered end date set, gives Hidden.
            e.EntityView.DroitModificationDateFinSurchargeDomaine =
                e.EntityView.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) &&
                (e.EntityView.EstSurchargeableDomaine == true &&
                    (e.EntityView.EstLivree != true ||
                    !nupleInitial.DateFinSurchargeDomaine.HasValue))
                ? RightType.Update
                : RightType.Hidden;
        }

        /// <summary>
        /// Renseigner la processus associé lors du changement de categorie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CategorieIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Nuple, NupleView, Guid> e)
        {
            // Récupération de la catégorie
            var brCategorie = InstanceFor<CategorieDataProvider>(CategorieDataProvider.DataProviderDescription).ObtenirCategorie(e.EntityView.CategorieId, null);
            // The processus is copied only when the category is found; otherwise ProcessusId keeps
            // its previous value.
            if (CheckBusinessResult(brCategorie) && brCategorie.Value != null)
            {
                // Renseigner le processus du nuple
                e.EntityView.ProcessusId = brCategorie.Value.ProcessusId;
            }
        }

        /// <summary>
        /// gère les paramètre de cahgement pour le lookup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CategorieLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupCategorie> e)
        {
            // Affichage du module pour la création d'une nouvelle Catégorie
            e.Params.CommandeBoutonAjouter = OuvrirAdministrationCategorie;

            // A delivered nuple may only move to categories of its current processus. For other
            // nuples the filter is null, so every processus is offered.
            if (CurrentItem.ListeNuple.CurrentItem != null)
            {
                // GEL_0048520 : Filtre sur la liste des catégories pour les nuples livrés
                e.Params.ListeProcessusId = CurrentItem.ListeNuple.CurrentItem.EstLivree == true
                ? new List<Guid> { CurrentItem.ListeNuple.CurrentItem.ProcessusId }
                    : null;
            }
        }

        /// <summary>
        /// Ouvrir l'administration des catégories et usine
        /// </summary>
        private void OuvrirAdministrationCategorie()
        {
            // Si le nuple en cours à un processus déjà renseigné, on filtre le combo des processus lors de l'ajout d'une catégorie sur ce processus
            Guid? processusIdParam = null;

            // Reads the current nuple without a null test, so this command assumes a nuple is
            // selected. For a delivered nuple, new categories are limited to its processus,
            // matching the lookup filter.
            if (CurrentItem.ListeNuple.CurrentItem.EstLivree == true)
            {
                // Passed as IdProcessusCategorie so that the category form filters its processus
                // choice.
                processusIdParam = CurrentItem.ListeNuple.CurrentItem.ProcessusId;
            }

            // Construction du paramétre et ouverture de la modale
            var param = new ParamClasserListeForm
            {
                ActionRetour = this.SelectionnerCategorieDepuisModale,
                ModuleParentEnCoursDeModif = this.IsRecordable,
                IdProcessusCategorie = processusIdParam
            };

            // Instanciation de la fenètre des catégories
            ClasserListeFormProxy.Instance.ShowDialog(param);
        }

        /// <summary>
        /// Assigne la catégorie sélectionnée et le processus lié dans le modèle
        /// </summary>
        /// <param name="categorieSelectionneeId">Catégorie sélectionnée</param>
        private void SelectionnerCategorieDepuisModale(Guid? categorieSelectionneeId)
        {
            // Modification du nuple seulement sur la catégorie a changé
            if (CurrentItem.ListeNuple.CurrentItem != null &&
                !CurrentItem.ListeNuple.CurrentItem.CategorieId.IsEqual(categorieSelectionneeId) &&
                categorieSelectionneeId.HasValue)
            {
                // Verifie que l'instance est modifiable afin de provoquer le passage du state en modification    
                CurrentItem.ListeNuple.CurrentItem.CheckEditState();
                // Setting the category raises CategorieIdProperty_Changed, which then copies the
                // category's processus onto the nuple.
                CurrentItem.ListeNuple.CurrentItem.CategorieId = categorieSelectionneeId.Value;
            }
        }

        #endregion

        #region RelationNuple

        /// <summary>
        /// Gére les paramètres pour le lookup de classe métier parente de RelationNuple
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClasseMetierLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupClasseMetier> e)
        {
            // Only business classes of the active perimeter are offered as parents.
            e.Params.ListePerimetreId = new List<Guid>() { ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif };
            if (CurrentItem.ListeRelationNuple != null && CurrentItem.ListeRelationNuple.CurrentItem != null)
            {
                // When the relation already has a parent processus, the lookup is narrowed to that
                // processus.
                if (CurrentItem.ListeRelationNuple.CurrentItem.ProcessusParentId != null)
                {
                    // ProcessusParentId is non-null here, so Value cannot throw.
                    e.Params.ListeProcessusId = new List<Guid>() { CurrentItem.ListeRelationNuple.CurrentItem.ProcessusParentId.Value };
                }
            }

            // GEL_0046423 : ajout de la liste de type de ClasseMetier à ignorer pour les classes formulaires
            e.Params.ListeTypeClasseMappeeAIgnorer = new List<EnumTypeClasseMappage>() { EnumTypeClasseMappage.Interface };
        }

        /// <summary>
        /// Gére les paramètres pour le lookup de la cardinalité depuis la classe métier parente de RelationNuple
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CardinaliteNupleParentLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupCardinalite> e)
        {
            if (CurrentItem.ListeRelationNuple.CurrentItem != null)
            {
                // Stays false when the relation has no parent class yet or when the class cannot
                // be loaded.
                var estClasseParentLivree = false;
                if (!CurrentItem.ListeRelationNuple.CurrentItem.ClasseMetierParentId.IsNullOrEmpty())
                {
                    // Loads the parent class only to learn whether it is delivered, because that
                    // limits which cardinalities are allowed.
                    var brClasseMetier = InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(CurrentItem.ListeRelationNuple.CurrentItem.ClasseMetierParentId, null);
                    if (CheckBusinessResult(brClasseMetier) && brClasseMetier.Value != null)
                    {
                        estClasseParentLivree = brClasseMetier.Value.EstLivree;
                    }
                }
                // The allowed cardinalities come from the relation's stored child and parent
                // cardinalities, together with whether the relation and its parent class are
                // delivered.
                e.Params.ListeCardinalite = EnumCardinaliteHelper.ObtenirCardinalitePossible(CurrentItem.ListeRelationNuple.CurrentItem.Entity.CardinaliteEnfant,
                    CurrentItem.ListeRelationNuple.CurrentItem.Entity.CardinaliteParent,
                    CurrentItem.ListeRelationNuple.CurrentItem.EstLivree == true,
                    estClasseParentLivree);
            }
        }

        /// <summary>
        /// Gére les paramètres pour le lookup des nuples
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NupleLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupNuple> e)
        {
            // Only nuples of the active perimeter are offered as relation children.
            e.Params.ListePerimetreId = new List<Guid>() { ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif };
        }

        /// <summary>
        /// Gére l'initialisation d'un RelationNuple
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RelationNupleViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<RelationNuple, RelationNupleView> e)
        {
            // Valorise l'id du nuple enfant avec celui du nuple sélectionné
            e.NewEntity.NupleEnfantId = CurrentItem.ListeNuple.CurrentItem != null ? CurrentItem.ListeNuple.CurrentItem.Id : Guid.Empty;
        }

        /// <summary>
        /// Gére la validation d'un RelationNuple
        /// </summary>
        /// <param name="e"></param>
        private void RelationNupleViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<RelationNuple, RelationNupleView> e)
        {
            // Errors from the relation checks are merged into the validation result and make the
            // relation invalid.
            e.BusinessResult.Merge(VerifierSaisieListeRelationNuple(e.EntityView));
        }

        /// <summary>
        /// Gére le message de confirmation sur une relation nuple lors de la suppréssion
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListeRelationNupleProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<RelationNupleView> e)
        {
            // Only the first selected relation is used for the message, even when several are
            // being deleted.
            var relationNupleSelectionnee = e.DeleteItems.FirstOrDefault();
            if (relationNupleSelectionnee != null)
            {
                // Récupération de la classe métier parent
                var brClasseMetier = InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(relationNupleSelectionnee.ClasseMetierParentId, null);
                // Récupération du nuple enfant
                var brNuple = InstanceFor<NupleDataProvider>(NupleDataProvider.DataProviderDescription).ObtenirNuple(relationNupleSelectionnee.NupleEnfantId);
                // The custom message needs both labels. If either lookup fails or returns nothing,
                // the message is left as it came in.
                if (CheckBusinessResult(brNuple) && CheckBusinessResult(brClasseMetier) && brClasseMetier.Value != null && brNuple.Value != null)
                {
                    // Affiche le message avec le nom de la classe métier et du nuple enfant
                    e.Message = ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.ClasseMetierAdministrerForm.SuppressionRelationClasseMetier", brClasseMetier.Value.Libelle, brNuple.Value.Libelle);
                }
            }
        }

        /// <summary>
        /// Add item bloquant en cas d'utilisation du ListView en mode listItem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListeRelationNupleProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<RelationNupleView> e)
        {
            // Blocks adding a relation while the selected nuple is still being added and cannot
            // yet be recorded. This reads the current nuple without a null test.
            e.Handled = CurrentItem.ListeNuple.CurrentItem.IsAdding && !CurrentItem.ListeNuple.CurrentItem.IsRecordable;
        }

        /// <summary>
        ///  fait apparaitre le lookup nuple lors de l'ajout d'une nouvelle relation nuple.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListeRelationNupleProperty_AddItem(object sender, AddItemEventArgs<RelationNupleView> e)
        {
            // c'est un nouvel item si le nuple en cours n'est pas vide
            if (CurrentItem.ListeNuple != null && CurrentItem.ListeNuple.CurrentItem != null)
            {
                // A new relation fills in its processus from the current parent class only when a
                // nuple is selected.
                e.NewItem.RenseignerProcessusPourClasseMetierCourante();
            }
        }

        /// <summary>
        /// Cancels moving to another nuple while the current relation fails validation, so invalid
        /// relation input is never hidden by the filter.
        /// </summary>
        private void ListeNupleProperty_PreviewCurrentItemChange(object sender, PreviewCurrentItemChangeEventArgs<NupleView> e)
        {
            // The relation is validated as an updatable object; a false result keeps the current
            // nuple selected.
            if (!UIValidationHelper.ValiderUpdatableObjectBase(CurrentItem.ListeRelationNuple.CurrentItem))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The delete tooltip depends on whether the calling module is being edited, which is also
        /// the case in which Manager_PreviewCommandCanExecute disables delete.
        /// </summary>
        private void ListeNupleProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<NupleView> e)
        {
            if (_parametre.ModuleParentEnCoursDeModif)
            {
                InfoBulleSuppression = ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.NupleAdministrerForm.SuppressionAvecModuleParentEnModif");
            }
            else
            {
                InfoBulleSuppression = ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.NupleAdministrerForm.SuppressionMessageDeBase");
            }
            // Passes null when no nuple becomes current.
            AppliquerFiltreRelationNuple(e.NewCurrentItem?.Id);
        }
        #endregion

        #region Mehodes
        /// <summary>
        /// Renvoi le BusinessResult avce la verif en doublon
        /// </summary>
        /// <param name="nuple"></param>
        /// <returns></returns>
        private BusinessResult VerifierNupleEnDoublon(NupleView nuple)
        {
            // Returns at most one error: the checks run in a fixed order and the first match stops
            // the others.
            var businessResult = new BusinessResult();
            // Accents are removed, then the text is upper-cased and trimmed. For example "  Été "
            // becomes "ETE". The other labels are normalised the same way before comparing.
            var nomNuple = nuple.Libelle.WithoutAccent().ToUpperInvariant().Trim();

            // A blank label skips every check and returns a successful result.
            if (!String.IsNullOrWhiteSpace(nomNuple))
            {
                // Kept for the error expressions below, which point each error at the entity's
                // Libelle.
                var nouveauNuple = nuple.Entity;

                // Recherche si l'élément existe déjà dans la liste des nuples
                if (CurrentItem.ListeNuple.Any(c => !c.Id.IsEqual(nuple.Id)
                           && c.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif)
                           && String.Equals(c.Libelle.WithoutAccent().Trim().ToUpperInvariant(), nomNuple)))
                {
                    // Another nuple with the same normalised label in the active perimeter blocks
                    // the name. The nuple's own entry is left out by id.
                    businessResult.AddError(() => nouveauNuple.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.Nuple.NupleExisteDeja);
                }
                else
                {
                    // Récupération de la liste des classes métiers
                    var brClasseMetier = InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirListeClasseMetier(null);
                    // A failed load of business classes is merged, and the checks that follow are
                    // skipped.
                    businessResult.Merge(brClasseMetier);

                    if (businessResult.IsSuccess)
                    {
                        // Recherche si l'élément existe déjà dans la liste des classes métier
                        if (brClasseMetier.Value != null && brClasseMetier.Value.Any(n => n.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) && String.Equals(n.Libelle.WithoutAccent().Trim().ToUpperInvariant(), nomNuple)))
                        {
                            // A business class in the active perimeter with the same normalised
                            // label also blocks the name.
                            businessResult.AddError(() => nouveauNuple.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.Nuple.NupleExisteDejaClasseMetier);
                        }
                        else
                        {
                            // Récupération de la liste des fonctions
                            var brFonctions = InstanceFor<FonctionDataProvider>(FonctionDataProvider.DataProviderDescription).ObtenirListeFonction();
                            // A failed function load ends the checks with that error.
                            businessResult.Merge(brFonctions);

                            if (businessResult.IsSuccess)
                            {
                                // Recherche si l'élément existe déjà dans la liste des fonctions
                                if (brFonctions.Value.Any(f => String.Equals(f.Code.ToUpperInvariant(), nomNuple)))
                                {
                                    // Function codes are only upper-cased, without accent removal
                                    // or trimming. So "SOMME" matches a nuple named "Somme", and a
                                    // code written with an accent would not match.
                                    businessResult.AddError(() => nouveauNuple.Libelle, BusinessErrorKindsApplicationParametree.NomEgaleFonction, BusinessErrorResApplicationParametree.DonneeDefinition.NomEgaleFonction);
                                }
                                else
                                {
                                    // Recherche si l'élément existe déjà dans la liste des relations nuples
                                    var rn = CurrentItem.ListeRelationNuple.FirstOrDefault(c => c.NupleEnfantId.IsEqual(nuple.Id) && String.Equals(c.Libelle.WithoutAccent().Trim().ToUpperInvariant(), nomNuple));
                                    // Only relations whose child is this nuple are compared, so a
                                    // nuple cannot have the same label as one of its own
                                    // relations.
                                    if (rn != null)
                                    {
                                        // Both labels are read for the error message. This reads
                                        // Value from the class lookup without checking the result.
                                        var classeMetierParent = InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(rn.ClasseMetierParentId, null).Value.Libelle;
                                        // Uses First because the child nuple is the one being
                                        // checked and must be in the loaded list.
                                        var nupleEnfant = CurrentItem.ListeNuple.First(c => c.Id.IsEqual(rn.NupleEnfantId)).Libelle;
                                        businessResult.AddError(() => nouveauNuple.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.Nuple.NupleExisteDejaRelation, classeMetierParent, nupleEnfant);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Renvoi le BusinessResult associé à la verif de saisie des coordonnées dans les nuples
        /// </summary>
        /// <param name="relationNuple"></param>
        /// <returns>BusinessResult avec la verif</returns>
        private BusinessResult VerifierSaisieListeRelationNuple(RelationNupleView relationNuple)
        {
            // Checks run in sequence, and each later step runs only while no error has been
            // recorded.
            BusinessResult businessResult = new BusinessResult();
            // Relation labels are lower-cased with the current UI culture, unlike nuple labels,
            // which are upper-cased invariantly. For example "  Adresse Émise" becomes "adresse
            // emise".
            string libelleRelationFormate = relationNuple.Libelle.WithoutAccent().ToLower(CultureInfo.CurrentUICulture).Trim();

            // A blank label skips every check.
            if (!string.IsNullOrWhiteSpace(libelleRelationFormate))
            {
                RelationNuple nouvelleRelationNuple = relationNuple.Entity;

                // Recherche si l'élément existe déjà dans la liste des relations nuples
                if (CurrentItem.ListeRelationNuple.Any(c => !c.Id.IsEqual(relationNuple.Id)
                    && c.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif)
                    && c.ClasseMetierParentId.IsEqual(relationNuple.ClasseMetierParentId)
                    && string.Equals(c.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture), libelleRelationFormate)))
                {
                    // Another relation in the active perimeter under the same parent class with
                    // the same label blocks it. The same label under a different parent class is
                    // allowed.
                    businessResult.AddError(() => nouvelleRelationNuple.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationNuple.RelationNupleExisteDeja);
                }
                else
                {
                    // Récupération de la liste des fonctions
                    var brFonctions = InstanceFor<FonctionDataProvider>(FonctionDataProvider.DataProviderDescription).ObtenirListeFonction();
                    businessResult.Merge(brFonctions);

                    // Function codes are only lower-cased before comparing.
                    if (businessResult.IsSuccess && brFonctions.Value.Any(f => string.Equals(f.Code.ToLower(CultureInfo.CurrentUICulture), libelleRelationFormate)))
                    {
                        businessResult.AddError(() => nouvelleRelationNuple.Libelle, BusinessErrorKindsApplicationParametree.NomEgaleFonction, BusinessErrorResApplicationParametree.DonneeDefinition.NomEgaleFonction);
                    }

                    // A relation cannot have the same label as its own child nuple.
                    if (businessResult.IsSuccess && CurrentItem.ListeNuple.Any(c => c.Id.IsEqual(relationNuple.NupleEnfantId)
                        && string.Equals(c.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture), libelleRelationFormate)))
                    {
                        businessResult.AddError(() => nouvelleRelationNuple.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationNuple.RelationNupleExisteDejaNuple);
                    }

                    if (businessResult.IsSuccess)
                    {
                        // Loads the parent class for two checks: its label, and whether it is
                        // delivered.
                        var brClasseParent = InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(relationNuple.ClasseMetierParentId, null);
                        businessResult.Merge(brClasseParent);

                        if (businessResult.IsSuccess && brClasseParent.Value != null)
                        {
                            // Example: a relation labelled "Adresse" under a parent class labelled
                            // "adresse" fails here.
                            if (string.Equals(brClasseParent.Value.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture), libelleRelationFormate))
                            {
                                businessResult.AddError(() => nouvelleRelationNuple.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationNuple.RelationNupleExisteDejaClasseMetier);
                            }

                            // Vérification que l'on valorise pas EstUnique si la classe est déjà livré
                            if (relationNuple.EstUnique == true && brClasseParent.Value.EstLivree && (relationNuple.IsAdded || relationNuple.IsAdding))
                            {
                                // Turning on EstUnique is refused only for new relations whose
                                // parent class is already delivered. Existing relations keep their
                                // value.
                                businessResult.AddError(() => nouvelleRelationNuple.EstUnique, BusinessErrorKindsApplicationParametree.DonneeUtiliseeCleSurParentLivre, BusinessErrorResApplicationParametree.DonneeDefinition.DonneeUtiliseeCleSurParentLivre);
                            }
                        }
                    }

                    // Vérification que la relation n'existe pas déjà
                    if (businessResult.IsSuccess)
                    {
                        // Loads the class-to-class relations visible from the authorised
                        // perimeters.
                        var brListeRelationClasseMetier = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeRelationClasseMetier(ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                        businessResult.Merge(brListeRelationClasseMetier);

                        // A class relation whose parent or child is this relation's parent class
                        // and that has the same label blocks it.
                        if (businessResult.IsSuccess && brListeRelationClasseMetier.Value.Any(c => (c.ClasseMetierParentId.IsEqual(relationNuple.ClasseMetierParentId) || c.ClasseMetierEnfantId.IsEqual(relationNuple.ClasseMetierParentId)) && string.Equals(c.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture), libelleRelationFormate)))
                        {
                            businessResult.AddError(() => nouvelleRelationNuple.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationNuple.RelationNupleExisteDejaRelation);
                        }
                    }

                    // Vérification que l'on a pas déjà une donnée définition du même nom déjà associée à la classe métier ou au nuple (GEL_0046483)
                    if (businessResult.IsSuccess)
                    {
                        // Données rattachées à la classe métier
                        var brNbDonneesRattacheesClasse = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirNombreDonneeDefinition(
                            new FiltreDonneeDefinition
                            {
                                CodeMetier = libelleRelationFormate,
                                ListeClasseMetierId = new List<Guid> {relationNuple.ClasseMetierParentId},
                                ListePerimetreId = new List<Guid> {relationNuple.PerimetreId}
                            },
                            ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                            ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                        // Counts data definitions on the parent class whose business code equals
                        // the normalised label, within the relation's perimeter.
                        businessResult.Merge(brNbDonneesRattacheesClasse);
                        // One or more matches on the class is an error. Otherwise the same count
                        // is run on the child nuple.
                        if (businessResult.IsSuccess && brNbDonneesRattacheesClasse.Value > 0)
                        {
                            businessResult.AddError(() => nouvelleRelationNuple.Libelle,
                                BusinessErrorKindsApplicationParametree.DonneeExisteDeja,
                                BusinessErrorResApplicationParametree.RelationNuple.RelationNupleExisteDejaDonneeDefinition);
                        }
                        else
                        {
                            // Données rattachées au nuple
                            brNbDonneesRattacheesClasse = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirNombreDonneeDefinition(
                                new FiltreDonneeDefinition
                                {
                                    CodeMetier = libelleRelationFormate,
                                    ListeNupleId = new List<Guid> { relationNuple.NupleEnfantId },
                                    ListePerimetreId = new List<Guid> { relationNuple.PerimetreId }
                                },
                                ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                                ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                            // The variable is reused for the nuple count, and it raises the same
                            // error as the class check.
                            businessResult.Merge(brNbDonneesRattacheesClasse);
                            if (businessResult.IsSuccess && brNbDonneesRattacheesClasse.Value > 0)
                            {
                                businessResult.AddError(() => nouvelleRelationNuple.Libelle,
                                    BusinessErrorKindsApplicationParametree.DonneeExisteDeja,
                                    BusinessErrorResApplicationParametree.RelationNuple.RelationNupleExisteDejaDonneeDefinition);
                            }
                        }
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Impossible de supprimer la relation dont on essaie de supprimer le nuple si la relation est dans une formule
        /// </summary>
        /// <param name="nupleId"></param>
        /// <returns></returns>
        private BusinessResult VerifierSupprimerRelationPourNuple(Guid nupleId)
        {
            // Stops at the first service failure or at the first relation used in a formula, so at
            // most one relation is named in the error.
            var businessResult = new BusinessResult();
            foreach (var relationNuple in CurrentItem.ListeRelationNuple.Where(r => r.NupleEnfantId.IsEqual(nupleId)))
            {
                // Only relations whose child is this nuple are checked, one service call each.
                var brListeIdFormule = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeFormuleIdPourElementReferenceId(relationNuple.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                businessResult.Merge(brListeIdFormule);
                if (!businessResult.IsSuccess)
                {
                    break;
                }
                if (brListeIdFormule.Value.Count > 0)
                {
                    businessResult.AddError(BusinessErrorKindsApplicationParametree.DonneeUtiliseeDansFormule, BusinessErrorResApplicationParametree.RelationClasseMetier.RelationUtiliseeDansFormule, relationNuple.Libelle);
                    break;
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Verifie si il y a une ou plusieurs relationnuple pour l'id de nuple
        /// </summary>
        /// <param name="nupleId"></param>
        /// <returns></returns>
        private bool VerifierRelationExistePourNupleId(Guid nupleId)
        {
            // True as soon as any loaded relation has this nuple as its child, whatever the
            // current filter shows.
            return CurrentItem.ListeRelationNuple.Any(r => r.NupleEnfantId.IsEqual(nupleId));
        }

        /// <summary>
        /// Applique le filtre par rapport au nuple selectionné 
        /// </summary>
        /// <param name="nupleId"></param>
        private void AppliquerFiltreRelationNuple(Guid? nupleId)
        {
            // Afin de valider les entrées pour les relation nuple, suite au changement de nuple
            if (UIValidationHelper.ValidateObject(CurrentItem.ListeRelationNuple))
            {
                // Filters the default collection view, so only the selected nuple's relations are
                // displayed. If validation fails, the previous filter stays.
                CollectionViewSource.GetDefaultView(CurrentItem.ListeRelationNuple).Filter = cm => ((RelationNupleView)cm).NupleEnfantId.IsEqual(nupleId);
                // Sélectionne la classe métier parente
                CurrentItem.ListeRelationNuple.Where(cm => cm.NupleEnfantId.IsEqual(nupleId)).ForEach(rn => rn.RenseignerProcessusPourClasseMetierCourante());
            }
        }
        #endregion

        /// <summary>
        /// Nuples as they are in the active versions of the active perimeter. It is null until
        /// Initialiser has loaded the versions, and it also stays null when the version call
        /// returns no list.
        /// </summary>
        public List<Nuple> ListeNupleVersionLivree { get; private set; }

        /// <summary>
        /// Initialisation de l'écran
        /// </summary>
        /// <param name="parametre">Paramètre d'initialisation de la modale</param>
        public void Initialiser(ParamAdministrerNupleForm parametre)
        {
            // A null parameter is allowed only in test mode, where a default parameter is used
            // instead.
            if (parametre == null)
            {
                if (TestUiFormProxy)
                {
                    parametre = new ParamAdministrerNupleForm();
                }
                else
                {
                    throw new ArgumentNullException(nameof(parametre), "Le paramétre d'initialisation ne peut être null");
                }
            }
            // Stored before loading, so a failed load still leaves the new parameter in place for
            // a later refresh.
            _parametre = parametre;

            // Récupération de la liste des nuples et des relation nuples
            BusinessResult<List<Nuple>> brListeNuple = null;
            BusinessResult<List<RelationNuple>> brListeRelationNuple = null;
            var br = new BusinessResult();
            // Each load runs only if the previous one succeeded, and br gathers every error.
            brListeNuple = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeNuple(ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
            br.Merge(brListeNuple);
            if (br.IsSuccess)
            {
                brListeRelationNuple = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeRelationNuple(ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                br.Merge(brListeRelationNuple);
                if (br.IsSuccess)
                {
                    // Récupération de la liste des nuples appartenant aux versions livrées pour restituer le droit de modification sur la date fin de surchage périmètre
                    var brVersionsPourPerimetre = ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ObtenirListeVersionActivePourPerimetre(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                    br.Merge(brVersionsPourPerimetre);
                    if (br.IsSuccess && brVersionsPourPerimetre.Value != null)
                    {
                        // Rebuilt on each successful version load, so entries from an earlier load
                        // are not kept.
                        ListeNupleVersionLivree = new List<Nuple>();
                        foreach (var version in brVersionsPourPerimetre.Value)
                        {
                            // If one version fails, br stays failed: later versions are still
                            // requested, but their nuples are not added.
                            var brListeNupleVersion = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeNuple(ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, version.Id);
                            br.Merge(brListeNupleVersion);
                            if (br.IsSuccess)
                            {
                                ListeNupleVersionLivree.AddRange(brListeNupleVersion.Value);
                            }
                        }
                    }
                }
            }

            // The screen entity is replaced only when every load succeeded. Otherwise the errors
            // are shown and the previous data and private lists are left as they were.
            if (CheckBusinessResult(br))
            {
                // Emptied before the new entity is assigned, so multivalued changes from earlier
                // edits are dropped on reload.
                ViderListesPrivees();

                CurrentEntity = new UINupleAdministrer
                {
                    ListeNuple = brListeNuple.Value,
                    ListeRelationNuple = brListeRelationNuple.Value
                };

                // Récupération de la liste des nuples valorisés
                if (!CurrentEntity.ListeNuple.IsNullOrEmpty())
                {
                    // The right calculations below sit inside this test, so they only run when at
                    // least one valued nuple id comes back.
                    var brNuplesValorisesId = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeNupleValoriseId(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                    if (CheckBusinessResult(brNuplesValorisesId) && !brNuplesValorisesId.Value.IsNullOrEmpty())
                    {
                        foreach (var nupleView in CurrentItem.ListeNuple)
                        {
                            // EstValorise is what SupprimerNuple uses to refuse deletion.
                            nupleView.EstValorise = brNuplesValorisesId.Value.Contains(nupleView.Id);
                            var nupleInitial = ListeNupleVersionLivree?.FirstOrDefault(n => n.Id.Equals(nupleView.Id));

                            // The surchargeable flag is editable only in a standard perimeter, for
                            // a nuple of the active perimeter, that is either not delivered or was
                            // not yet surchargeable in the delivered version.
                            nupleView.DroitModificationEstSurchargeableDomaine = 
                                (VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre) && nupleView.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif)
                                     && (nupleView.EstLivree != true || !nupleInitial.EstSurchargeableDomaine))
                                ? RightType.Update
                                : RightType.Hidden;
                            // Same rule as EstSurchargeableDomaineProperty_Changed, plus the
                            // standard-perimeter test. Example: a delivered nuple that is
                            // surchargeable with no delivered end date gives Update.
                            nupleView.DroitModificationDateFinSurchargeDomaine =
                                (VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre) && nupleView.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) && 
                                 (nupleView.EstSurchargeableDomaine == true &&
                                  (nupleView.EstLivree != true ||
                                   !nupleInitial.DateFinSurchargeDomaine.HasValue)))
                                ? RightType.Update
                                : RightType.Hidden;
                        }
                    }
                }

                // Mise à jour des tris
                // Tri de la liste des nuples par catégorie et des relations par libellé
                CurrentItem.ListeNuple.SortDescriptions.Add(new SortDescription(NupleView.CategorieIdProperty.Name, ListSortDirection.Ascending));
                // Nuples are sorted by category id and relations by label, both ascending.
                CurrentItem.ListeRelationNuple.SortDescriptions.Add(new SortDescription(RelationNupleView.LibelleProperty.Name, ListSortDirection.Ascending));

                // Positionnement du curseur
                if (_parametre.NupleSelectionneeId == null
                    || !CurrentItem.ListeNuple.MoveCurrentToFirst(c => _parametre.NupleSelectionneeId.IsEqual(c.Id)))
                {
                    // Falls back to the first nuple when no id was given or when the requested
                    // nuple is not in the list.
                    CurrentItem.ListeNuple.MoveCurrentToFirst();
                }
                // Moves the relation cursor as well; relations are filtered when the nuple
                // selection changes.
                CurrentItem.ListeRelationNuple.MoveCurrentToFirst();
                // With no current nuple, the relation filter is applied with null here.
                if (CurrentItem.ListeNuple.CurrentItem == null) AppliquerFiltreRelationNuple(null);
            }
        }

        /// <summary>
        /// Created on first use and then reused, so messages queued during a save are sent by the
        /// same instance.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }

                return _notificationManager;
            }
        }

        private NotificationManager _notificationManager;

        /// <summary>
        /// Set by test code before Initialiser, to allow a null parameter.
        /// </summary>
        public bool TestUiFormProxy
        {
            get => _testUiFormProxy;
            set => _testUiFormProxy = value;
        }

        public ViewCommand ValiderCommand => this.GetValue(ValiderCommandProperty);

        public static readonly ViewCommandProperty<NupleAdministrerModule> ValiderCommandProperty =
            new ViewCommandProperty<NupleAdministrerModule>(
                nameof(ValiderCommand),
                ValiderCommandProperty_Execute);

        /// <summary>
        /// Closes the dialog only after the default save succeeds. Otherwise the form stays open
        /// with the errors shown.
        /// </summary>
        private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<NupleAdministrerModule> e)
        {
            if (((UIModuleManager)e.EntityView.Manager).SaveExecutedDefault(e.EntityView))
            {
                if (e.EntityView._parametre?.ActionRetourPourSelection != null)
                {
                    // Sends the selected nuple's id back to the caller, or null when no nuple is
                    // selected.
                    e.EntityView._parametre.ActionRetourPourSelection(e.EntityView.CurrentItem.ListeNuple.CurrentItem?.Id);
                }
                UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
            }
        }

        public ViewCommand AnnulerCommand => this.GetValue(AnnulerCommandProperty);

        public static readonly ViewCommandProperty<NupleAdministrerModule> AnnulerCommandProperty =
            new ViewCommandProperty<NupleAdministrerModule>(
                nameof(AnnulerCommand),
                AnnulerCommandProperty_Execute);

        /// <summary>
        /// Closes the dialog with Cancel directly. Unlike the Cancel command, it shows no warning
        /// and does not empty the private lists.
        /// </summary>
        private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<NupleAdministrerModule> e)
        {
            UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
        }

        public ViewCommand AideNupleAdministrerCommand => this.GetValue(AideNupleAdministrerCommandProperty);

        public static readonly ViewCommandProperty<NupleAdministrerModule> AideNupleAdministrerCommandProperty =
            new ViewCommandProperty<NupleAdministrerModule>(
                nameof(AideNupleAdministrerCommand),
                AideNupleAdministrerCommandProperty_Execute);

        /// <summary>
        /// Shows the contextual help page for this form.
        /// </summary>
        private static void AideNupleAdministrerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<NupleAdministrerModule> e)
        {
            FenetreAideHelper.AfficherAide("//ApplicationParametree.Administrer.NupleAdministrerForm.AideContextuelle");
        }
    }
}
