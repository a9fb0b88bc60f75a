/*
 * Drives the piece-by-piece accounting entry screen. The constructor subscribes to edit, delete
 * and movement-list events of the entry views, and each of these is refused when the strategy's
 * check on the entry's validation date fails. The save command either deletes a single entry
 * through the entry service or records an added or modified entry, with an optional confirmation
 * first. In document-display mode the screen walks a context list of entries one at a time:
 * EcritureChargee advances after each recorded save or abandoned addition, and the screen closes
 * with a notice once the list runs out. Alongside this it keeps the document viewer in step with
 * the current entry, reloads movements and VAT lines of entries saved during the session, and
 * reacts to notification messages about documents being attached or detached elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

using Lanlavik.Data;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Menus;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
	/// Behaviour that differs by screen mode is chosen from ContexteSaisieCourant.ModeAffichage,
	/// read each time it is needed rather than stored. Most other state lives in the base class and
	/// its States set.
	/// </summary>
	public class SaisieSurPieceModule : SaisieEcrituresModuleBase
    {
        /// <summary>
        /// Incremented only in MAJContexteSaisieDocumentApresAjout, and only when the last save
        /// left EtatEcritureEnregistree at Enregistree. It is read only when the
        /// end-of-document-entry telemetry event is sent, and nothing in this class resets it.
        /// </summary>
        private int _compteurAjoutEcriture;
        /// <summary>
        /// Holds ids of entries saved during this session whose movements and VAT lines must be
        /// fetched again the next time they become current in an unedited state.
        /// SuiteMiseAJourEcritureApresEnregistrement adds an id without duplicates, and
        /// MettreAJourEnfantsEcritureRechargee removes it once the reload succeeds.
        /// </summary>
        private List<Guid> _listeIdEcritureARecharger;

        /// <summary>
        /// Every subscription is made through members reached via the EcritureUIView and
        /// EcritureRecapTVAView types and the NotificationManager, not through one particular
        /// entry. Handlers therefore receive the affected view in their event arguments, or they
        /// work on CurrentItems.
        /// </summary>
        public SaisieSurPieceModule(ContexteSaisieEcriture contexte)
            : base(contexte)
        {
            // Gestion globale des évènements des entitées / ListeOfEntities
            EcritureUIView.EcritureUIViewInstance.PreviewEdit += new EventHandler<EntityInstancePropertyBaseEventArgs<EcritureUI, EcritureUIView>>(EcritureUIViewInstance_PreviewEdit);
            // Previewing an edit and previewing a delete both go through
            // ControlerModificationPossibleEcriture, so one validation-date rule governs both
            // actions.
            EcritureUIView.EcritureUIViewInstance.PreviewDelete += new EventHandler<EntityInstancePropertyBaseEventArgs<EcritureUI, EcritureUIView>>(EcritureUIViewInstance_PreviewDelete);
            // Runs once a deletion has gone through. It advances the document-entry context and
            // keeps the document cache consistent after a cancelled edit.
            EcritureUIView.EcritureUIViewInstance.Delete += new EventHandler<EntityInstancePropertyBaseEventArgs<EcritureUI, EcritureUIView>>(EcritureUIViewInstance_Delete);

            // Adding and inserting movement lines use the entry-level check. Deleting lines uses
            // the separate movement-level check in ListeMouvementProperty_PreviewDeleteItems.
            EcritureUIView.ListeMouvementProperty.PreviewAddItem += ListeMouvementProperty_PreviewAddItem;
            EcritureUIView.ListeMouvementProperty.PreviewInsertItem += ListeMouvementProperty_PreviewInsertItem;
            EcritureUIView.ListeMouvementProperty.PreviewDeleteItems += ListeMouvementProperty_PreviewDeleteItems;

            // A change of current entry drives both the reload of saved entries and the document
            // viewer refresh. A cancel request only clears the pending-deletion state.
            CurrentItemsProperty.CurrentItemChange += CurrentItemsProperty_CurrentItemChange;
            CurrentItemsProperty.CancelRequestMessage += CurrentItemsProperty_CancelRequestMessage;
            // The list is also re-created lazily in SuiteMiseAJourEcritureApresEnregistrement if
            // it is ever null.
            _listeIdEcritureARecharger = new List<Guid>();
            // Any change to a VAT recap amount may trigger automatic balancing and validation of
            // the entry through MontantProperty_Changed.
            EcritureRecapTVAView.MontantRecapTVAProperty.Changed += MontantProperty_Changed;

            // Lets this module react to attach and detach messages sent by other screens.
            // InternalTraiterMessagesRecus filters the batch by message type and context.
            NotificationManager.OnDemandeTraiterMessagesRecusEvent += NotificationManager_OnDemandeTraiterMessagesRecusEvent;
        }

        /// <summary>
        /// AfterSaveExecutedInterne tests this state to skip appending a fresh entry after a save
        /// while a key-down preview is in progress.
        /// </summary>
        private readonly State previewKeyDownEnCours = new State("KeyDown");
        public State PreviewKeyDownEnCours { get { return previewKeyDownEnCours; } }

        /// <summary>
        /// Included only when a delete request produced a confirmation message.
        /// MAJContexteSaisieDocumentApresSuppression requires it before treating a deletion as
        /// abandoning a new entry in document mode. It is cleared after the delete, on cancel, and
        /// at the start of every new delete request, so it never outlives one request.
        /// </summary>
        private readonly State _demandeSuppressionEnCours = new State("DemandeSuppressionEnCours");
        /// <summary>
        /// Excludes the state only when it is active, so calling this when no deletion is pending
        /// has no effect.
        /// </summary>
        private void ReinitialiserStateDemandeSuppressionEncours()
        {
            if (this.States.IsActive(_demandeSuppressionEnCours))
            {
                this.States.Exclude(_demandeSuppressionEnCours);
            }
        }

        /// <summary>
        /// Does nothing during the initialisation that follows a change of financial year, and also
        /// when the base reports automatic validation as off or not possible. Otherwise it runs the
        /// balance command and inspects EcritureValidee afterwards. If that state is active, the
        /// change is marked handled and the state cleared; if not, _annulerValidation is set.
        /// </summary>
        private void MontantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureRecapTVA, EcritureRecapTVAView, decimal?> e)
        {
            if (!this.States.IsActive(SaisieEcrituresModuleBase.InitialisationSuiteChangementExo) &&
                EstValidationAutoActivee() && EstValidationAutoPossible())
            {
                // ValidationAutoEnCours is active only for the duration of the command. The
                // finally block removes it even when SolderEcritureCommand throws.
                this.States.Include(this.ValidationAutoEnCours);
                try
                {
                    SolderEcritureCommand.Execute(null);
                    // EcritureValidee is read as the outcome of the command and excluded straight
                    // away, so the next amount change starts from a cleared state.
                    if (this.States.IsActive(this.EcritureValidee))
                    {
                        e.Handled = true;
                        this.States.Exclude(this.EcritureValidee);
                    }
                    else
                    {
                        _annulerValidation = true;
                    }
                }
                finally
                {
                    this.States.Exclude(this.ValidationAutoEnCours);
                }
            }
        }

        /// <summary>
        /// Acts only on a non-null new entry. An unedited entry (EditState.None) is reloaded if its
        /// id was saved this session, and then the viewer is refreshed for a change of entry. An
        /// entry in EditState.New gets the new-entry viewer refresh instead. Any other edit state
        /// does nothing here.
        /// </summary>
        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<EcritureUIView> e)
        {
            if (e.NewCurrentItem != null)
            {
                var etatEnregistrement = e.NewCurrentItem.EditState;
                if (etatEnregistrement == EditState.None)
                {
                    if (_listeIdEcritureARecharger != null && _listeIdEcritureARecharger.Contains(e.NewCurrentItem.Id))//Le test sur la liste a été ajouté pour éviter les lenteurs de chargement des écritures (rechargement effectué que si écriture sauvegardée)
                    {
                        // The entry is fetched again with the default content levels for both
                        // entries and movements, so it comes back with the contents the rules
                        // define as standard.
                        var result = InstanceFor<EcritureDataProvider>().ChargerEcriture(
                          e.NewCurrentItem.DossierId, e.NewCurrentItem.Id,
                          EcritureRules.DonnerNiveauContenuEcritureParDefaut(),
                          MouvementRules.DonnerNiveauContenuMouvementParDefaut());

                        // A failed load or a null value leaves the displayed entry unchanged, and
                        // no message is shown. The id stays in the list, so the reload is tried
                        // again the next time the entry becomes current.
                        if (result.IsSuccess && result.Value != null)
                        {
                            var ecrUIReload = UIRules.EcritureUITransformation
                                .EcritureVersEcritureUI(result.Value,
                                FournisseurDonneesEcriture,
                                (EcritureRules)EcritureStrategieBase.SaisieEcrituresRulesBase,
                                EcritureStrategieBase.SaisieEcrituresUIRulesBase,
                                ContexteSaisieCourant.ModeAffichage,
                                EstRecapTVAParametre);

                            // A non-null movement list is required because
                            // MettreAJourEnfantsEcritureRechargee replaces the view's movements
                            // with it unconditionally. When the list is null, the id is also kept
                            // for another attempt.
                            if (ecrUIReload.IsSuccess && ecrUIReload.Value != null && ecrUIReload.Value.ListeMouvement != null)
                            {
                                MettreAJourEnfantsEcritureRechargee(e.NewCurrentItem, ecrUIReload.Value);
                            }
                        }
                    }

                    // EstPossibleManipulerDocumentEcriture is computed once and cached. Viewer
                    // refreshes therefore follow the preferences as they were first loaded.
                    if (EstPossibleManipulerDocumentEcriture)
                    {
                        ActualiserVisionneuseChangementEcriture(e);
                    }
                    
                }
                else if (EstPossibleManipulerDocumentEcriture && etatEnregistrement == EditState.New)
                {
                    ActualiserVisionneuseNouvelleEcriture(e);
                }
            }
        }

        /// <summary>
        /// Handles a newly created entry. In document-display mode it rebuilds the document cache
        /// for the entry from its in-edit document list, then opens the dependent online viewer in
        /// scan mode, or refreshes it if one is already shown. In other modes it refreshes the
        /// generic viewer with a null document list.
        /// </summary>
        private void ActualiserVisionneuseNouvelleEcriture(CurrentItemChangeEventArgs<EcritureUIView> e)
        {
            // Apres sauvegarde, en mode adding.! 
            if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.AffichageDocument)
            {
                //Actualiser le cache de l'écriture actuelle dont elle est en cours de création afin d'intercepter les documents attachées à l'écriture.
                InstanceFor<DocumentDataProvider>().ViderCache(e.NewCurrentItem.Id, e.NewCurrentItem.PeriodeId, TypeAssociationDocument.EnregistrementComptable);
                // The cache is emptied before it is filled, so it holds exactly the documents
                // currently attached to the entry being created, taken from UpdatingEntity.
                InstanceFor<DocumentDataProvider>().MettreAJourCache(e.NewCurrentItem.Id, e.NewCurrentItem.PeriodeId, TypeAssociationDocument.EnregistrementComptable, e.NewCurrentItem.UpdatingEntity.ListeDocumentEcriture);


                //En AffichageDocument, ouvrir la visionneuse que si aucune n'est déjà en lancée (visionneuse documents en ligne)
                if (!GEDHelper.EstVisionneuseDocEnLigneDependantAffichee())
                {
                    // The online-document flag and GED path are passed through as the module
                    // computed them; ModeVisualisationDocument.AffichageDuScan selects the scan
                    // display.
                    GEDHelper.VisualiserDocument(e.NewCurrentItem.DossierId, e.NewCurrentItem.Id, 
                        e.NewCurrentItem.PeriodeId, TypeAssociationDocument.EnregistrementComptable, 
                        GEDModuleAppelant.ModuleComptaGene, 
                        EstGestionDocumentEnLigne, CheminGedComptaGene, ModeVisualisationDocument.AffichageDuScan);
                }
                else
                {
                    // Reached when a dependent viewer is already shown. It is pointed at the new
                    // entry rather than a second viewer being opened.
                    GEDHelper.ActualiserVisionneuseDocEnLigneDependant(e.NewCurrentItem.DossierId, e.NewCurrentItem.Id,
                          e.NewCurrentItem.PeriodeId, GEDModuleAppelant.ModuleComptaGene, TypeAssociationDocument.EnregistrementComptable);
                }
            }
            else
            {
                // Outside document-display mode the generic viewer is refreshed with a null
                // document list.
                GEDHelper.ActualiserVisionneuse(e.NewCurrentItem.DossierId,
                  e.NewCurrentItem.Id,
                  e.NewCurrentItem.PeriodeId,
                  TypeAssociationDocument.EnregistrementComptable,
                  null,
                  GEDModuleAppelant.ModuleComptaGene,
                  CheminGedComptaGene);
            }
        }

        /// <summary>
        /// Handles moving to an existing entry. Unlike the new-entry path, it neither touches the
        /// document cache nor opens a viewer. In document-display mode it only refreshes the
        /// dependent online viewer; otherwise it refreshes the generic viewer the same way as for a
        /// new entry.
        /// </summary>
        private void ActualiserVisionneuseChangementEcriture(CurrentItemChangeEventArgs<EcritureUIView> e)
        {
            if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.AffichageDocument)
            {
                GEDHelper.ActualiserVisionneuseDocEnLigneDependant(e.NewCurrentItem.DossierId, e.NewCurrentItem.Id,
                     e.NewCurrentItem.PeriodeId, GEDModuleAppelant.ModuleComptaGene, TypeAssociationDocument.EnregistrementComptable);
            }
            else
            {
                GEDHelper.ActualiserVisionneuse(e.NewCurrentItem.DossierId,
                  e.NewCurrentItem.Id,
                  e.NewCurrentItem.PeriodeId,
                  TypeAssociationDocument.EnregistrementComptable,
                  null,
                  GEDModuleAppelant.ModuleComptaGene,
                  CheminGedComptaGene);
            }
        }

        /// <summary>
        /// Uses SetValueWithoutEdit so that replacing the children does not put the view into edit
        /// mode. The VAT recap is replaced only when the reloaded list has items, so an empty
        /// reload keeps the current lines. Removing the id means the entry is not reloaded again
        /// until a later save adds it back.
        /// </summary>
        private void MettreAJourEnfantsEcritureRechargee(EcritureUIView nouvelElementVisuel, EcritureUI ecritureSauvegardee)
        {
            //Set les mouvements
            nouvelElementVisuel.SetValueWithoutEdit(EcritureUIView.ListeMouvementProperty, ecritureSauvegardee.ListeMouvement);
            //Set RecapTVA
            if (!EnumerableHelper.IsNullOrEmpty(ecritureSauvegardee.ListeEcritureRecapTVA))
            {
                nouvelElementVisuel.SetValueWithoutEdit(EcritureUIView.ListeEcritureRecapTVAProperty, ecritureSauvegardee.ListeEcritureRecapTVA);
            }
            _listeIdEcritureARecharger.Remove(nouvelElementVisuel.Id);
        }

        /// <summary>
        /// Does nothing for a null new entry. When the previous entry was being added, the base
        /// processing is skipped and the new entry's totals are initialised later through the
        /// dispatcher. The work is queued at Input priority, so already-queued operations of higher
        /// priority, such as data binding and rendering, run first.
        /// </summary>
        protected override void TraitementSuiteChangementEcritureCourante(object sender, CurrentItemChangeEventArgs<EcritureUIView> e)
        {
            if (e.NewCurrentItem != null)
            {
                if (e.OldCurrentItem == null || !e.OldCurrentItem.IsAdding)
                {
                    base.TraitementSuiteChangementEcritureCourante(sender, e);
                }
                else
                {
                    ApplicationBase.Current.Dispatcher.BeginInvoke((System.Action)delegate
                    {
                        e.NewCurrentItem.InitialisationDataTotal(true);
                    }, DispatcherPriority.Input);
                }
            }
        }

        /// <summary>
        /// Runs the base update first, then records the id. This makes
        /// CurrentItemsProperty_CurrentItemChange reload the saved entry the next time it becomes
        /// current. The null guard re-creates the list if needed, and the Contains test keeps ids
        /// unique.
        /// </summary>
        protected override void SuiteMiseAJourEcritureApresEnregistrement(Guid ecritureId)
        {
            base.SuiteMiseAJourEcritureApresEnregistrement(ecritureId);
            if (_listeIdEcritureARecharger == null)
            {
                _listeIdEcritureARecharger = new List<Guid>();
            }
            if (!_listeIdEcritureARecharger.Contains(ecritureId))
            {
                _listeIdEcritureARecharger.Add(ecritureId);
            }
        }

        #region Contrôle avant modification

        /// <summary>
        /// The strategy judges the entry from its in-edit validation date. On success the result
        /// still goes through CheckBusinessResult, whose return value is ignored, and true is
        /// returned. On failure every violation message is shown in one warning box and false is
        /// returned.
        /// </summary>
        protected override bool ControlerModificationPossibleEcriture(EcritureUIView ecriture)
        {
            bool resultat = true;
            var result = EcritureStrategieBase.ControlerAvantModificationEcriture(ecriture.UpdatingEntity.DateValidation);
            if (result.IsSuccess)
            {
                CheckBusinessResult(result);
            }
            else
            {
                Windows.DialogBox.Warning(result.GetAllViolationMessages());
                resultat = false;
            }
            return resultat;
        }

        private void EcritureUIViewInstance_PreviewEdit(object sender,
            EntityInstancePropertyBaseEventArgs<EcritureUI, EcritureUIView> e)
        {
            // The event is marked handled only when the check refuses modification. When the check
            // passes, Handled is set to false.
            e.Handled = !ControlerModificationPossibleEcriture(e.EntityView);
        }

        private void EcritureUIViewInstance_PreviewDelete(object sender,
            EntityInstancePropertyBaseEventArgs<EcritureUI, EcritureUIView> e)
        {
            // Same rule as for editing, applied before an entry is deleted.
            e.Handled = !ControlerModificationPossibleEcriture(e.EntityView);
        }

        #region Traiter lors de la suppression d'une écriture

        /// <summary>
        /// Runs after a deletion. It first advances the document-entry context if the deletion
        /// abandoned a new entry, then clears the pending-deletion state. If the deletion came from
        /// cancelling an edit, it also refreshes the document cache from the entity's document
        /// list.
        /// </summary>
        private void EcritureUIViewInstance_Delete(object sender,
                    EntityInstancePropertyBaseEventArgs<EcritureUI, EcritureUIView> e)
        {
            ActualiserSaisieApresSuppression(e.EntityView);

            // Must come after ActualiserSaisieApresSuppression, which reads the pending-deletion
            // state through MAJContexteSaisieDocumentApresSuppression.
            ReinitialiserStateDemandeSuppressionEncours();

            //Actualise le cache des documents en mode édition (annulation de l'édition ne passe pas le flux UI, utilisation de l'événement 'Annuler' de scold)
            if (e.EntityView.IsCancelingEdit)
            {
                // Unlike the new-entry viewer path, this reads documents from Entity rather than
                // UpdatingEntity, and passes false as the last argument.
                DonnerFournisseurDocument(TypeAssociationDocument.EnregistrementComptable)
                    .ActualiserCacheDocument(e.EntityView.Id,
                                            e.EntityView.PeriodeId,
                                            TypeAssociationDocument.EnregistrementComptable,
                                            e.EntityView.Entity.ListeDocumentEcriture,
                                            false);
            }
        }

        #endregion

        #region Traiter lors de la suppression de mouvements

        /// <summary>
        /// When there is no current entry, the addition is left untouched. Otherwise it is refused
        /// when the current entry may not be modified.
        /// </summary>
        private void ListeMouvementProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<MouvementUIView> e)
        {
            //Si en edition, on contrôle si l'écriture/les mouvements ne sont pas revus
            if (base.CurrentItems != null && base.CurrentItems.CurrentItem != null)
            {
                e.Handled = !ControlerModificationPossibleEcriture(base.CurrentItems.CurrentItem);
            }
        }

        /// <summary>
        /// Same rule as adding, applied when a movement is inserted at a position.
        /// </summary>
        private void ListeMouvementProperty_PreviewInsertItem(object sender, PreviewInsertItemEventArgs<MouvementUIView> e)
        {
            //Si en edition, on contrôle si l'écriture/les mouvements ne sont pas revus
            if (base.CurrentItems != null && base.CurrentItems.CurrentItem != null)
            {
                e.Handled = !ControlerModificationPossibleEcriture(base.CurrentItems.CurrentItem);
            }
        }

        /// <summary>
        /// Besides a current entry, a current movement in the list view is required. The
        /// movement-level check receives the entry's validation date and that current movement.
        /// </summary>
        private void ListeMouvementProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<MouvementUIView> e)
        {
            //Si en edition, on contrôle si l'écriture/les mouvements ne sont pas revus
            if (base.CurrentItems != null && base.CurrentItems.CurrentItem != null && e.ListView.CurrentItem != null)
            {
                var resultat = EcritureStrategieBase.ControlerAvantSuppressionMouvement(base.CurrentItems.CurrentItem.UpdatingEntity.DateValidation,
                    e.ListView.CurrentItem.UpdatingEntity);
                // The result is checked through the entry view's own CheckBusinessResult, and a
                // false return marks the deletion handled.
                if (!base.CurrentItems.CurrentItem.CheckBusinessResult(resultat))
                {
                    e.Handled = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Reports failure when the focused grid says entry is not active. With no pending changes,
        /// success depends only on whether an entry is current. Pending deletions take precedence
        /// over additions and modifications in the same batch. Exactly one deletion goes through
        /// SupprimerEcriture, while two or more throw NotImplementedException.
        /// </summary>
        protected override void SaveExecutedInterne(object sender, ExecutedEventArgs e)    //côté producteur de Save
        {
            if (EstSaisieCouranteActive())
            {
                // Example: pressing save right after opening the screen, without typing, gives
                // three zero counts. The result is then true only when CurrentItems has a current
                // entry.
                if (DeletedEntities.Count == 0 && AddedEntities.Count == 0 && ModifiedEntities.Count == 0) //cmd saisie
                {
                    if (CurrentItems.CurrentItem == null)
                    {
                        e.Success = false;
                    }
                    else
                    {
                        e.Success = true;
                    }
                }
                else
                {
                    if (DeletedEntities.Count != 0)	//suppression
                    {
                        if (DeletedEntities.Count == 1)
                        {
                            e.Success = SupprimerEcriture(DeletedEntities[0]);
                        }
                        else
                        {
                            throw new NotImplementedException("Suppression multiple non gérée pour le moment !");
                        }
                    }
                    else //Ajout ou modification	
                    {
                        // A true Value is what sends the save to the confirmation dialog below.
                        // CheckBusinessResult handles any messages in the result first.
                        var resultEcritureEquilibreeHorsEuro = EcritureStrategieBase.AfficherBoiteConfirmation();
                        CheckBusinessResult(resultEcritureEquilibreeHorsEuro);

                        // The confirmation is skipped while ValidationF11ouMajF12EnCours is
                        // active, so that validation path records the entry directly.
                        if (resultEcritureEquilibreeHorsEuro.Value && !States.IsActive(ValidationF11ouMajF12EnCours))
                        {
                            // Choosing Cancel leaves the entry unsaved and reports failure. OK
                            // calls EnregistrerEcriture.
                            MessageBoxResult dialogResult = DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.ConfirmerValidationEcriture", CultureInfo.CurrentCulture), MessageBoxButton.OKCancel);
                            if (dialogResult == MessageBoxResult.Cancel)
                            {
                                e.Success = false;
                            }
                            else
                            {
                                EnregistrerEcriture();
                            }
                        }
                        else
                        {
                            EnregistrerEcriture();
                        }
                    }
                }
            }
            else
            {
                e.Success = false;
            }
        }

        /// <summary>
        /// The flag starts at true, so entry counts as active unless ObtenirFocusGrilleCourante
        /// clears it for the focused grid.
        /// </summary>
        protected override bool EstSaisieCouranteActive()
        {
            var focusGrille = new FocusGrilleCouranteEventArgs { EstSaisieActive = true };
            ObtenirFocusGrilleCourante(focusGrille);
            return focusGrille.EstSaisieActive;
        }

        /// <summary>
        /// Returns false when the matching check fails, when the user cancels, or when the service
        /// deletion fails. On success it invalidates the entry in the data provider and broadcasts
        /// an EvenementChanged notification.
        /// </summary>
        private bool SupprimerEcriture(EcritureUI ecriture)
        {
            bool deleted = true;
            var resultLettrage =
                ServiceProviderHelper<IEcritureService>.Instance.ControlerEcritureLettree(
                    ecriture.DossierId, ecriture.Id);
            // When the matching check itself fails, nothing is deleted and deleted is set to false,
            // so the caller reports the save as failed.
            if (CheckBusinessResult(resultLettrage))
            {
                // The question is asked only when the service reports the entry as matched; an
                // unmatched entry is deleted without confirmation. Cancelling sets deleted to
                // false and skips the service call.
                if (resultLettrage.Value && DialogBox.Confirm("ComptaGenerale.Ecritures.SaisieSurPieceForm.ConfirmerSuppressionLettrage") == MessageBoxResult.Cancel)
                {
                    deleted = false;
                }

                if (deleted)
                {
                    // The wait status is shown just before the service deletion.
                    Wait.ShowWaitStatus();
                    var informationsRetourMetierSuppresssionEcritures =
                         ServiceProviderHelper<IEcritureService>.Instance.
                         SupprimerEcriture(ecriture.DossierId, ecriture.Id, ModuleAppelant.SaisieEcritures);

                    // Only a successful deletion invalidates the provider copy and sends the
                    // notification. A failed one returns false so the save is reported as failed.
                    if (CheckBusinessResult(informationsRetourMetierSuppresssionEcritures))
                    {
                        // Invalide une écriture déjà persistée
                        this.EcritureDataProvider.InvaliderEcriture(ecriture.Id);
                        deleted = true;

                        // This module also listens to received messages, but
                        // InternalTraiterMessagesRecus acts only on messages whose context is a
                        // document detachment or a bannette attachment.
                        NotificationManager.AjouterMessageAEnvoyer(Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.EvenementChanged);
                        NotificationManager.EnvoyerMessages();
                    }
                    else
                    {
                        deleted = false;
                    }
                }
            }
            else
            {
                deleted = false;
            }
            return deleted;
        }

        /// <summary>
        /// Runs after the base post-save processing. The order matters: clear the matching info
        /// list, advance the document context after a recorded save, then either refresh and start
        /// a new entry, or notify the user and close the screen. EtatEcritureEnregistree is reset
        /// at the end so the next save starts with no recorded outcome.
        /// </summary>
        protected override void AfterSaveExecutedInterne(object sender, ExecutedEventArgs e)
        {
            base.AfterSaveExecutedInterne(sender, e);

            ListeMvtInfosLettrage.Clear();

            // Runs before the refresh decision, so any advance of EcritureChargee has already
            // happened when DoitRafraichirEtPasserEnCreationApresSauvegarde is evaluated.
            MAJContexteSaisieDocumentApresAjout();

            if (DoitRafraichirEtPasserEnCreationApresSauvegarde())
            {
                // After a deletion the current view is not refreshed; only the account balance
                // result cache is cleared.
                if (DeletedEntities.Count == 0)
                {
                    RafraichirVueEcritureCourante();
                }
                else
                {
                    CacheResultatCptBalance.Clear();
                }

                // A fresh entry is appended through the manager only when no key-down preview is
                // in progress.
                if (!States.IsActive(PreviewKeyDownEnCours))
                {
                    Manager.AppendExecutedDefault(CurrentItems);
                }
            }
            else
            {
                // The end-of-document notice appears only in document-display mode, and then the
                // entry screen is closed.
                NotifierFinSaisieSurDocument();
                LancerFermetureSaisie();
            }
            //on reintialise l'état de fin de sauvegarde à null
            EtatEcritureEnregistree = null;
        }

        #region Saisie sur document

        /// <summary>
        /// In document-display mode, forces the journal display mode to Anglees on the loaded
        /// parameters. A null parameter set, or a null context, returns the base result unchanged.
        /// </summary>
        protected override ParamSaisieEcritures ChargerParamSaisie()
        {
            ParamSaisieEcritures paramEcriture = base.ChargerParamSaisie();

            if (ContexteSaisieCourant?.ModeAffichage == ModeAffichageSaisieEcriture.AffichageDocument && paramEcriture != null)
            {
                paramEcriture.ModeAffichageJournal = ModeAffichageJournal.Anglees;
            }

            return paramEcriture;
        }

        /// <summary>
        /// Public so that callers can show the end-of-document-entry notice. Nothing is shown
        /// outside document-display mode.
        /// </summary>
        public void NotifierFinSaisieSurDocument()
        {
            if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.AffichageDocument)
            {
                NotifierUtilisateurFinSaisieSurDocument();
            }
        }

        /// <summary>
        /// Ends a document-display session; other modes return immediately. It sends the telemetry
        /// event with the dossier id and entry count, closes the dependent online viewer, restores
        /// single-panel presentation if the session began in double mode, and refreshes the
        /// bannette page.
        /// </summary>
        public void ActualiserContexteApresSaisieSurDocument()
        {
            if (ContexteSaisieCourant.ModeAffichage != ModeAffichageSaisieEcriture.AffichageDocument) return;

            NotifierAppInsightFinSaisieSurDocument();

            GEDHelper.FermerVisionneuseDocEnLigneDependant();

            ReinitialiserModePresentation();

            DocumentPageWebHelper.RafraichirConsulterBannette();
        }

        /// <summary>
        /// The two property names and the event name are read from string resources. The count is
        /// sent as text, so three recorded entries give "3".
        /// </summary>
        private void NotifierAppInsightFinSaisieSurDocument()
        {
            //AppInsight : Transmission des informations du nombre d'écritures saisies sur document par session
            var traceParameter = new TraceEventParameters();

            traceParameter.SetProperty(ApplicationResources.Instance.GetString("Common.Performances.Performance.DossierIdSaisieDocument"), EntreeComptaUIContext.DefaultContext.DossierId.ToString());
            traceParameter.SetProperty(ApplicationResources.Instance.GetString("Common.Performances.Performance.NbEcrituresSaisieDocument"), _compteurAjoutEcriture.ToString());

            Lanlavik.Diagnostics.Trace.TrackEvent(ApplicationResources.Instance.GetString("Common.Performances.Performance.NbEcrituresSAIDOCSession"), traceParameter);
        }

        private static void NotifierUtilisateurFinSaisieSurDocument()
        {
            Windows.DialogBox.ShowInformation("ComptaGenerale.Ecritures.SaisieSurPieceForm.FinSaisieSurDocument");
        }

        /// <summary>
        /// Only an initial mode of SwapperMode.Double triggers SinglePanelCommand. No stored
        /// initial mode, or any other value, leaves the presentation unchanged.
        /// </summary>
        private void ReinitialiserModePresentation()
        {
            if (ContexteSaisieCourant.ModePresentationInitial.HasValue)
            {
                if (ContexteSaisieCourant.ModePresentationInitial.Value == SwapperMode.Double)
                {
                    Lanlavik.Progiciel.Windows.Commands.SinglePanelCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// The document refresh runs only when the deletion actually advanced the document context.
        /// </summary>
        private void ActualiserSaisieApresSuppression(EcritureUIView ecriUIView)
        {
            if (MAJContexteSaisieDocumentApresSuppression(ecriUIView))
            {
                ActualiserSaisieDocumentApresSuppression();
            }
        }

        /// <summary>
        /// When another entry remains in the list, the view is refreshed and a new entry is
        /// appended for it. When EcritureChargee became null because the list ran out, the pending
        /// default addition is cancelled, cancel-edit state is cleared, and the user is notified
        /// before the screen closes.
        /// </summary>
        private void ActualiserSaisieDocumentApresSuppression()
        {
            if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.AffichageDocument)
            {
                if (ContexteSaisieCourant.EcritureChargee != null)
                {
                    RafraichirVueEcritureCourante();
                    Manager.AppendExecutedDefault(CurrentItems);
                }
                else
                {
                    Manager.CancelExecutedDefault(this);
                    ClearCancelEditInternal();
                    NotifierFinSaisieSurDocument();
                    LancerFermetureSaisie();
                }
            }
        }

        /// <summary>
        /// In normal mode only, the current position is moved to -1 after loading. Other modes keep
        /// whatever position loading produced.
        /// </summary>
        protected void TraitementApresChargementModule()
        {
            if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Normale)
            {
                CurrentItems.MoveCurrentToPosition(-1);
            }
        }

        /// <summary>
        /// The entry strategy is the viewer variant only in VisionScan mode; a null context falls
        /// back to the piece-entry strategy. Movement and focus strategies are always the
        /// piece-entry ones.
        /// </summary>
        protected override void DeclarerTranslateForStrategies()
        {
            if (ContexteSaisieCourant != null && ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.VisionScan)
            {
                TranslateFor(Strategies.EcritureStrategieBase.StrategieBaseDescription, Strategies.VisionneuseEcriStrategie.StrategieVisioDescription);
            }
            else
            {
                TranslateFor(Strategies.EcritureStrategieBase.StrategieBaseDescription, Strategies.SaisieSurPieceEcriStrategie.StrategieDescription);
            }

            TranslateFor(Strategies.MouvementStrategieBase.StrategieBaseDescription, Strategies.SaisieSurPieceMvtStrategie.StrategieDescription);
            TranslateFor(Strategies.FocusStrategieBase.StrategieBaseDescription, Strategies.SaisieSurPieceFocusStrategie.StrategieDescription);
        }

        /// <summary>
        /// The right for transferring a movement's automatic label is fixed at Update on this
        /// screen.
        /// </summary>
        public override RightType TransfertLibelleAutoMvtRightType
        {
            get { return RightType.Update; }
        }

        /// <summary>
        /// The bottom buttons show only in VisionScan mode. ModeVisionneuseVisibilite below is its
        /// exact opposite.
        /// </summary>
        public Visibility BoutonsBasPageVisibilite
        {
            get { return BoolToVisibility(ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.VisionScan); }

        }

        public Visibility ModeVisionneuseVisibilite
        {
            get { return BoolToVisibility(ContexteSaisieCourant.ModeAffichage != ModeAffichageSaisieEcriture.VisionScan); }
        }

        /// <summary>
        /// Hidden keeps the navigator's layout space in PageWeb and Aide modes, whereas Collapsed
        /// in VisionScan and unlisted modes removes it.
        /// </summary>
        public virtual Visibility NavigateurEcritureVisibilite
        {
            get
            {
                switch (ContexteSaisieCourant.ModeAffichage)
                {
                    case ModeAffichageSaisieEcriture.Normale:
                    case ModeAffichageSaisieEcriture.VisioAchat:
                    case ModeAffichageSaisieEcriture.AffichageDocument:
                        return Visibility.Visible;
                    case ModeAffichageSaisieEcriture.PageWeb:
                    case ModeAffichageSaisieEcriture.Aide:
                        return Visibility.Hidden;
                    case ModeAffichageSaisieEcriture.VisionScan:
                        return Visibility.Collapsed;
                    default:
                        return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Normal and document-display modes get edit, delete, view and file-cabinet buttons.
        /// VisioAchat gets the same set without edit, and any other mode gets none.
        /// </summary>
        public virtual NavigatorButtons BoutonsNavigateurEcritureVisibilite
        {
            get
            {
                switch (ContexteSaisieCourant.ModeAffichage)
                {
                    case ModeAffichageSaisieEcriture.Normale:
                    case ModeAffichageSaisieEcriture.AffichageDocument:
                        return NavigatorButtons.Edit | NavigatorButtons.Delete | NavigatorButtons.View | NavigatorButtons.FileCabinet;
                    case ModeAffichageSaisieEcriture.VisioAchat:
                        return NavigatorButtons.Delete | NavigatorButtons.View | NavigatorButtons.FileCabinet;
                }

                //ne doit pas se produire
                return NavigatorButtons.None;
            }
        }

        public override ContexteLibelleAuto ContexteLibelleAuto { get { return ContexteLibelleAuto.SaisieRapide; } }

        /// <summary>
        /// Maps the entry mask to the window code. An unlisted mask falls back to the piece code,
        /// the same result as Normal.
        /// </summary>
        protected override string ObtenirCodeFenetre()
        {
            switch (ContexteSaisieCourant.MasqueSaisieEcriture)
            {
                case MasqueSaisieEcriture.Normal:
                    return Transverses.Vues.Constantes.CstVueCodeFenetre.EcritureSaisiePiece;
                case MasqueSaisieEcriture.Bordereau:
                    return Transverses.Vues.Constantes.CstVueCodeFenetre.EcritureSaisieBordereau;
                case MasqueSaisieEcriture.Achat:
                    return Transverses.Vues.Constantes.CstVueCodeFenetre.EcritureSaisieAchats;
                case MasqueSaisieEcriture.Vente:
                    return Transverses.Vues.Constantes.CstVueCodeFenetre.EcritureSaisieVentes;
                case MasqueSaisieEcriture.Tresorerie:
                    return Transverses.Vues.Constantes.CstVueCodeFenetre.EcritureSaisieTresorerie;
                case MasqueSaisieEcriture.OD:
                    return Transverses.Vues.Constantes.CstVueCodeFenetre.EcritureSaisieOD;
                default:
                    return Transverses.Vues.Constantes.CstVueCodeFenetre.EcritureSaisiePiece;
            }
        }

        /// <summary>
        /// Registers this module as owner of the business form, passing the two flags as true and
        /// false.
        /// </summary>
        public override void BrancherVueModule(Progiciel.Windows.UIForm uiFormMetier)
        {
            VueModule.InitializeModuleOwner(this, uiFormMetier,
                                            true,
                                            false);
        }

        /// <summary>
        /// Builds an automatic-label draft from the current entry's first movement and opens the
        /// creation dialog. Nothing happens without a current entry or movements. If the journal
        /// fails to load or is null, no account field is filled, but the dialog still opens with
        /// the label and movement data.
        /// </summary>
        protected override void TransfertLibelleAutomatique()
        {
            var libAutoUI = new LibelleAutomatiqueUI
            {
                EstCritereReconnaissance = false,
                EstLibelleSaisie = true,
            };

            // exerciceId is assigned and used only inside the branch that has at least one
            // movement. It comes from the first movement, not from the module.
            Guid exerciceId;
            EcritureUIView ecr = base.CurrentItems.CurrentItem;
            if (ecr != null)
            {
                ListView<MouvementUIView> listeMouvement = ecr.ListeMouvement;
                if (listeMouvement != null && listeMouvement.Count > 0)
                {
                    libAutoUI.LibellePiece = ecr.Libelle;
                    MouvementUIView premierMouvement = listeMouvement[0];
                    exerciceId = premierMouvement.ExerciceId;
                    var resultJournal = InstanceFor<JournalDataProvider>()
                        .ChargerJournal(EntreeComptaUIContext.DefaultContext.DossierId, exerciceId, ecr.JournalId);
                    if (CheckBusinessResult(resultJournal) && resultJournal.Value != null)
                    {
                        // For a cash or bank journal, the first movement's account number fills
                        // both the treasury code and the commitment account and activates them.
                        // Any other journal type fills the other-journals account instead.
                        if (resultJournal.Value.TypeJournal == TypeJournal.Caisse
                            || resultJournal.Value.TypeJournal == TypeJournal.Banque)
                        {
                            libAutoUI.CodeCptTresorerie = premierMouvement.CompteNumero;
                            libAutoUI.CompteEngagement = premierMouvement.CompteNumero;
                            libAutoUI.EstCodeCptTresorerieActif = true;
                            libAutoUI.EstCompteEngagementActif = true;
                        }
                        else
                        {
                            libAutoUI.CodeCptAutresJournaux = premierMouvement.CompteNumero;
                            libAutoUI.EstCodeCptAutresJournauxActif = true;
                        }
                    }

                    // The movement label and number are copied into the draft, but their active
                    // flags are set to false.
                    libAutoUI.LibelleMouvement = premierMouvement.Libelle;
                    libAutoUI.EstLibMouvementActif = false;
                    libAutoUI.NumeroMouvement = premierMouvement.Numero;
                    libAutoUI.EstNumeroMouvementActif = false;
                    var paramLibelleAutoUI = new ParamCreationLibelleAutomatiqueUI
                    {
                        parentModule = this,
                        ModeUtilisationForm = ModeCreationLibelleAutomatique.SaisieJournal,
                        LibelleAutomatique = libAutoUI,
                        ExerciceId = exerciceId
                    };

                    // ModeCreationLibelleAutomatique.SaisieJournal tells the dialog it was opened
                    // from entry, and the module itself is passed as parent.
                    UIFormProxy<ParametresGeneraux.LibellesAutomatiques.CreationLibelleAutomatiqueFormProxy>.ShowDialogCommand.Execute(paramLibelleAutoUI);
                }
            }
        }

        public ViewCommand OuvrirBalanceCommand { get { return GetValue(OuvrirBalanceCommandProperty); } }
        /// <summary>
        /// Opens the balance consultation when the user holds its right; otherwise the rights error
        /// message is shown.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieSurPieceModule> OuvrirBalanceCommandProperty =
            new ViewCommandProperty<SaisieSurPieceModule>("OuvrirBalanceCommand",
            (sender, e) =>
            {
                if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationBalance))
                {
                    UIFormProxy<ConsultationBalanceFormProxy>.Instance.Show();
                }
                else
                {
                    DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieSurPieceModuleErrors.MsgErreurDroit", MessageBoxButton.OK);
                }
            }
        );

        public ViewCommand OuvrirJournalCommand { get { return GetValue(OuvrirJournalCommandProperty); } }
        /// <summary>
        /// Needs the journal consultation right, then a current entry, whose absence gives the
        /// no-journal message. It loads the entry's journal and the module's financial year; the
        /// year's start and end become the consultation dates, and both stay null if the year fails
        /// to load. If the journal fails to load, nothing opens beyond the messages from
        /// CheckBusinessResult.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieSurPieceModule> OuvrirJournalCommandProperty =
            new ViewCommandProperty<SaisieSurPieceModule>("OuvrirJournalCommand",
            (sender, e) =>
            {
                if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationJournaux))
                {
                    if (e.EntityView != null && e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null)
                    {
                        DateTime? dtDeb = null;
                        DateTime? dtFin = null;
                        var resultJnl = e.EntityView.InstanceFor<JournalDataProvider>()
                                            .ChargerJournal(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.ExerciceId, e.EntityView.CurrentItems.CurrentItem.JournalId);
                        e.EntityView.CheckBusinessResult(resultJnl);
                        if (resultJnl.IsSuccess && resultJnl.Value != null)
                        {
                            var resultExo = e.EntityView.InstanceFor<ExerciceDataProvider>().ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.ExerciceId);
                            e.EntityView.CheckBusinessResult(resultExo);
                            if (resultExo.IsSuccess && resultExo.Value != null)
                            {
                                dtDeb = resultExo.Value.DtDeb;
                                dtFin = resultExo.Value.DtFin;
                            }

                            // Only the journal code, not its id, is passed to the consultation
                            // context.
                            var ctx = new ContexteInformationJnl(new ContexteConsultationJnl()
                            {
                                Journal = resultJnl.Value.Code,
                                DateDtConsultation = dtDeb,
                                DateFinConsultation = dtFin
                            });

                            UIFormProxy<ConsultationJournalFormProxy>.Instance.Show(ctx);
                        }
                    }
                    else
                    {
                        DialogBox.ShowMessage("ComptaGenerale.Ecritures.SaisieSurPieceForm.MsgAucunJnlSpecifie", MessageBoxButton.OK);
                    }
                }
                else
                {
                    DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieSurPieceModuleErrors.MsgErreurDroit", MessageBoxButton.OK);
                }
            }
        );

        /// <summary>
        /// Any stale pending-deletion state is cleared before the base builds the request. When the
        /// base produced a non-empty confirmation message, it is replaced with this screen's text
        /// and the deletion is marked pending. The Delete handler reads that mark afterwards.
        /// </summary>
        protected override void CurrentItemsPropertyDeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<EcritureUIView> e)
        {
            ReinitialiserStateDemandeSuppressionEncours();
            base.CurrentItemsPropertyDeleteRequestMessage(sender, e);
            if (!string.IsNullOrEmpty(e.Message))
            {
                e.Message = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.ConfirmationSupEcriture", CultureInfo.CurrentUICulture);
                States.Include(_demandeSuppressionEnCours);
            }
        }

        /// <summary>
        /// Cancelling the deletion request clears the pending state. A later deletion then cannot
        /// be mistaken for abandoning a new document entry.
        /// </summary>
        private void CurrentItemsProperty_CancelRequestMessage(object sender, CancelRequestMessageEventArgs<EcritureUIView> e)
        {
            ReinitialiserStateDemandeSuppressionEncours();
        }

        public ViewCommand PreferencesCommand { get { return GetValue(PreferencesCommandProperty); } }
        /// <summary>
        /// The preferences window id is SaisiePieceUtil, an underscore, and the mask name. For
        /// example, mask Achat gives the SaisiePieceUtil value followed by "_Achat".
        /// </summary>
        public static readonly ViewCommandProperty<SaisieSurPieceModule> PreferencesCommandProperty =
            new ViewCommandProperty<SaisieSurPieceModule>("PreferencesCommand",
            (sender, e) =>
            {
                var idFenetre = new StringBuilder();
                idFenetre.Append(PreferenceActionName.SaisiePieceUtil);
                idFenetre.Append("_");
                idFenetre.Append(e.EntityView.ContexteSaisieCourant.MasqueSaisieEcriture);
                CommandMenuManager.PreferencesComptaCommand.Execute(idFenetre.ToString());
            }
        );
        #endregion

        #endregion

        #region Context saisie

        #region Initialisation contexte saisie
        /// <summary>
        /// Returns false when the user cancels a change of financial year or no open year is
        /// available, and the module is then not loaded. In normal and document modes the default
        /// year is loaded first. In other modes with a loaded entry, the entry's own year is
        /// loaded.
        /// </summary>
        protected override bool InitialiserContexteSaisie()
        {
            var result = true;
            // Traitement des paramètres d'entrée de saisie
            InitialiserContexteSaisieDocument();

            if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Normale ||
                ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.AffichageDocument)
            {
                // Récupération de l'exercice courant puis possibilité de fait de changement d'exo au travers un lookUp
                InstanceFor<Periodes.Exercices.ExerciceCourantDProvider>().ChargerExerciceIdCourant(InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut);

                //Possibilité de changer d'exo (pour ouvrir évidemment) sur le dossier, s'il n'y a au moins pas un exo en ouvert
                Guid exerciceChoisi;
                // Only the ExerciceClosCreationImpossible violation starts the year-change flow;
                // other violations in this result are not acted on here.
                var resultVerifExo = EcritureStrategieBase.VerifierOuvertureExercice(DossierId, ExerciceId);
                if (resultVerifExo.HasViolations(BusinessErrorKindsCompta.Ecriture.ExerciceClosCreationImpossible))
                {
                    // Cancel on this warning makes the method return false and the screen is not
                    // loaded.
                    var msgRetour = DialogBox.Warning(resultVerifExo.GetAllViolationMessages(BusinessErrorKindsCompta.Ecriture.ExerciceClosCreationImpossible), MessageBoxButton.OKCancel);
                    if (msgRetour == MessageBoxResult.OK)
                    {
                        //Changer d'exo : Afficher la liste des exo ouvert. 
                        var criteresChangementExo = new Periodes.Exercices.FiltreExercice { EtatExercice = Periodes.Enumerations.FiltreEtatExercice.Ouvert, DossierId = DossierId };
                        // The filter asks for open years of the current dossier. A failing check
                        // shows its messages and aborts.
                        var retourVerifExo = EcritureStrategieBase.VerifierListeExerciceOuvert(criteresChangementExo);
                        if (retourVerifExo.IsSuccess)
                        {
                            var retour = LookupHelperExercice.ShowDialog();
                            var rechargerListe = true;
                            // Each pass either accepts the selected year or, after a revision year
                            // is rejected, shows the lookup again. Cancelling the lookup or
                            // selecting nothing ends the loop with a false result.
                            while (rechargerListe)
                            {
                                if (retour == Windows.DialogResult.OK && LookupHelperExercice.SelectedKeys.Count > 0)
                                {
                                    //Convertir la clef sélectionnée en GUID 
                                    exerciceChoisi = ((List<Guid>)LookupHelperExercice.SelectedKeys).First();

                                    //Vérifier que l'exercice sélectionné n'est pas un exo de révision, sinon changer.
                                    var retourVerifExerciceKey = EcritureStrategieBase.VerifierRevisionExercice(DossierId, exerciceChoisi);
                                    CheckBusinessResult(retourVerifExerciceKey);
                                    if (retourVerifExerciceKey.IsSuccess)
                                    {
                                        rechargerListe = false;
                                        //Charger l'exercice
                                        InstanceFor<Periodes.Exercices.ExerciceCourantDProvider>().ChargerExerciceIdCourant(exerciceChoisi);
                                        // Set after the chosen year has been loaded as current.
                                        RafraichirSaisie = true;
                                    }
                                    else
                                    {
                                        CheckBusinessResult(retourVerifExerciceKey);
                                        retour = LookupHelperExercice.ShowDialog();
                                    }
                                }
                                else
                                {
                                    //Cancel l'ouverture de la saisie
                                    rechargerListe = false;
                                    result = false;
                                }
                            }
                        }
                        else
                        {
                            CheckBusinessResult(retourVerifExo);
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            else if (ContexteSaisieCourant.EcritureChargee != null)
            {
                // The year comes from the preloaded entry's base information.
                InstanceFor<Periodes.Exercices.ExerciceCourantDProvider>().ChargerExerciceIdCourant(ContexteSaisieCourant.EcritureChargee.EcritureInfosBase.ExerciceId);
            }

            if (result)
            {
                // TraitementApresChargementModule runs after ChargerModule so the normal-mode
                // position reset applies to the loaded items.
                ChargerModule(true);
                TraitementApresChargementModule();
            }
            return result;
        }

        /// <summary>
        /// In document mode the first listed entry becomes the loaded one. A null or empty list
        /// sets IsCriticalState instead.
        /// </summary>
        private void InitialiserContexteSaisieDocument()
        {
            if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.AffichageDocument)
            {
                if (!EnumerableHelper.IsNullOrEmpty(ContexteSaisieCourant.ListeEcriture))
                {
                    ContexteSaisieCourant.EcritureChargee = ContexteSaisieCourant.ListeEcriture.First();
                }
                else
                {
                    IsCriticalState = true;
                }
            }
        }

        /// <summary>
        /// Does nothing when no outcome was recorded or the outcome is anything other than
        /// Enregistree. Otherwise it advances the document context and counts the entry.
        /// </summary>
        private void MAJContexteSaisieDocumentApresAjout()
        {
            if (EtatEcritureEnregistree != null)
            {
                if (EtatEcritureEnregistree.Value == EtatEcriture.Enregistree)
                {
                    MAJContexteSaisieDocument();
                    IncrementerCompteurAjoutEcriture();
                }
            }
        }

        /// <summary>
        /// A deletion counts as abandoning a new document entry only when all of these hold: the
        /// screen is in document mode, no entities are pending deletion, a confirmed delete request
        /// is pending, and the entry is both being added and recordable.
        /// </summary>
        private bool MAJContexteSaisieDocumentApresSuppression(EcritureUIView ecriUIView)
        {
            if ((ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.AffichageDocument) &&
                            DeletedEntities.Count == 0 && this.States.IsActive(_demandeSuppressionEnCours) &&
                            ecriUIView.IsAdding && ecriUIView.IsRecordable)
            {
                MAJContexteSaisieDocument();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Moves EcritureChargee to the item after the current one, matched by id. With list [A, B,
        /// C] and B loaded, the result is C; with C loaded, the result is null, which closes the
        /// session elsewhere. If the loaded id is absent, SkipWhile consumes every item and the
        /// result is also null.
        /// </summary>
        private void MAJContexteSaisieDocument()
        {
            if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.AffichageDocument &&
                        !EnumerableHelper.IsNullOrEmpty(ContexteSaisieCourant.ListeEcriture) &&
                        ContexteSaisieCourant.EcritureChargee != null)
            {
                var ecriturePrecedenteId = ContexteSaisieCourant.EcritureChargee.Id;

                ContexteSaisieCourant.EcritureChargee = ContexteSaisieCourant.ListeEcriture
                    .SkipWhile(ecr => !GuidHelper.IsEqual(ecriturePrecedenteId, ecr.Id))
                    .Skip(1)
                    .FirstOrDefault();
            }
        }

        private void IncrementerCompteurAjoutEcriture()
        {
            _compteurAjoutEcriture++;
        }

        #endregion

        #region préférences générales

        /// <summary>
        /// Loaded lazily for the current dossier. A failed load leaves the field null, so the load
        /// is tried again on the next read.
        /// </summary>
        private PreferencesGenerales.Preferences.CO_PrefGenerale _preferencesGenerales = null;
        protected PreferencesGenerales.Preferences.CO_PrefGenerale PreferencesGenerales
        {
            get
            {
                if (_preferencesGenerales == null)
                {
                    var resultChargerPreferenceGenerale =
                        InstanceFor<PreferencesGenerales.Preferences.PrefGeneraleDataProvider>().ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);

                    if (CheckBusinessResult(resultChargerPreferenceGenerale))
                    {
                        _preferencesGenerales = resultChargerPreferenceGenerale.Value;
                    }
                }

                return _preferencesGenerales;
            }
        }
        #endregion

        #region libelle attacher liste document anglees

        /// <summary>
        /// Recomputed from the preferences while the cached text is null or empty, and kept once it
        /// has content.
        /// </summary>
        private string _libelleAttacherListeDocument = null;
        public string LibelleAttacherListeDocument
        {
            get
            {
                if (EnumerableHelper.IsNullOrEmpty(_libelleAttacherListeDocument))
                {
                    _libelleAttacherListeDocument = 
                        DocumentRules.DonnerLibelleAttacherListeDocument(PreferencesGenerales);
                }

                return _libelleAttacherListeDocument;
            }
        }
        #endregion

        #region libelle consulter détacher liste document anglees

        /// <summary>
        /// Same caching rule as the attach label: recomputed while null or empty.
        /// </summary>
        private string _libelleConsulterDetacherListeDocument = null;
        public string LibelleConsulterDetacherListeDocument
        {
            get
            {
                if (EnumerableHelper.IsNullOrEmpty(_libelleConsulterDetacherListeDocument))
                {
                    _libelleConsulterDetacherListeDocument =
                        DocumentRules.DonnerLibelleConsulterDetacherListeDocument(PreferencesGenerales);
                }

                return _libelleConsulterDetacherListeDocument;
            }
        }
        #endregion

        #region Est gestion document en ligne

        /// <summary>
        /// Computed once from the preferences on first read, then reused for the life of the
        /// module.
        /// </summary>
        private bool? _estGestionDocumentEnLigne = null;
        public bool EstGestionDocumentEnLigne
        {
            get
            {
                if (!_estGestionDocumentEnLigne.HasValue)
                {
                    _estGestionDocumentEnLigne =
                        DocumentRules.EstGestionDocumentEnLigne(PreferencesGenerales);
                }

                return _estGestionDocumentEnLigne.Value;
            }
        }

        #endregion

        #region Est possible manipuler document ecriture

        /// <summary>
        /// Computed once from the operating mode, a false flag and the online-document setting.
        /// That setting is read again from the preferences instead of through
        /// EstGestionDocumentEnLigne.
        /// </summary>
        private bool? _estPossibleManipulerDocumentEcriture = null;
        public bool EstPossibleManipulerDocumentEcriture
        {
            get
            {
                if (!_estPossibleManipulerDocumentEcriture.HasValue)
                {
                    _estPossibleManipulerDocumentEcriture =
                        DocumentRules.EstPossibleManipulerDocumentEcriture(
                        ApplicationHelper.ModeFonctionnement,
                        false,
                        DocumentRules.EstGestionDocumentEnLigne(PreferencesGenerales));
                }

                return _estPossibleManipulerDocumentEcriture.Value;
            }
        }

        #endregion

        #region attacher liste document commande

        /// <summary>
        /// Evaluated on every CanExecute query, with the same rule as
        /// EstPossibleManipulerDocumentEcriture and the cached online-document setting.
        /// </summary>
        private static void AttacherListeDocumentCommandProperty_CanExecute(object sender,
            ViewCommandCanExecuteEventArgs<SaisieSurPieceModule> e)
        {
            e.CanExecute = DocumentRules.EstPossibleManipulerDocumentEcriture(ApplicationHelper.ModeFonctionnement,
                false, e.EntityView.EstGestionDocumentEnLigne);
        }

        public ViewCommand AttacherListeDocumentCommand
        {
            get { return GetValue(AttacherListeDocumentCommandProperty); }
        }

        public static readonly ViewCommandProperty<SaisieSurPieceModule> AttacherListeDocumentCommandProperty =
            new ViewCommandProperty<SaisieSurPieceModule>("AttacherListeDocumentCommand",
            (sender, e) =>
            {
                e.EntityView.AttacherListeDocument();
            },
            (sender, e) => { AttacherListeDocumentCommandProperty_CanExecute(sender, e); });

        /// <summary>
        /// Builds GED documents from the current entry's documents. A null domain falls back to the
        /// context domain, and a null modification date becomes the default. An entry without
        /// documents passes a null list. Violations are shown whatever the outcome, and
        /// PossedeDocumentAssocie is recomputed from the final list.
        /// </summary>
        private void AttacherListeDocument()
        {
            if (CurrentItems != null && CurrentItems.CurrentItem != null)
            {
                List<Document> listDocForGed = null;
                if (!EnumerableHelper.IsNullOrEmpty(CurrentItems.CurrentItem.ListeDocumentEcriture))
                {
                    listDocForGed = new List<Document>();
                    foreach (DocumentView docUIView in CurrentItems.CurrentItem.ListeDocumentEcriture)
                    {
                        var doc = new Document
                        { 
                            DomaineId = docUIView.DomaineId ?? EntreeComptaUIContext.GetContext(this).IdDomaine,
                            DossierId = docUIView.DossierId,
                            Id = docUIView.Id,
                            PeriodeId = docUIView.PeriodeId,
                            NomFichier = docUIView.NomFichier,
                            TypeEmplacement = docUIView.TypeEmplacement,
                            DtModif = docUIView.DtModif.GetValueOrDefault(),
                            ModeStockage = docUIView.ModeStockage,
                            DateEnvoiPrestataire = docUIView.DateEnvoiPrestataire,
                            ReferenceId = docUIView.ReferenceId
                        };
                        listDocForGed.Add(doc);
                    }
                }

                var docProvider = DonnerFournisseurDocument(TypeAssociationDocument.EnregistrementComptable);
                var resultRules = DocumentRules.AssocierListeDocument(CurrentItems.CurrentItem.DossierId,
                    CurrentItems.CurrentItem.PeriodeId, CheminGedComptaGene, false,
                    CurrentItems.CurrentItem.Id, TypeAssociationDocument.EnregistrementComptable, GEDModuleAppelant.ModuleComptaGene,
                    listDocForGed, docProvider, new Periodes.FournisseurPeriode());

                if (resultRules.IsSuccess && resultRules.Value != null)
                {
                    // The entry's document list is replaced only when association succeeds with a
                    // non-null value. A failure keeps the existing list.
                    CurrentItems.CurrentItem.ListeDocumentEcriture.Clear();
                    if (resultRules.Value.HasElement())
                    {
                        foreach (var doc in resultRules.Value)
                        {
                            CurrentItems.CurrentItem.ListeDocumentEcriture.AddEntity(doc);
                        }
                    }
                }

                UIBusinessResultHelper.ShowViolations(resultRules, false);
                CurrentItems.CurrentItem.PossedeDocumentAssocie = CurrentItems.CurrentItem.ListeDocumentEcriture.HasElement();
            }
        }

        #endregion

        #region Consulter/détacher liste document anglees

        /// <summary>
        /// Refused outright when the right type is None. Otherwise the same rule as the attach
        /// command applies.
        /// </summary>
        private static void ConsulterDetacherListeDocumentEcritureCommandProperty_CanExecute(object sender,
            ViewCommandCanExecuteEventArgs<SaisieSurPieceModule> e)
        {
            if (e.EntityView.ConsulterDetacherListeDocumentEcritureCommandRightType == RightType.None)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = DocumentRules.EstPossibleManipulerDocumentEcriture(ApplicationHelper.ModeFonctionnement,
                false, e.EntityView.EstGestionDocumentEnLigne);
        }

        public ViewCommand ConsulterDetacherListeDocumentEcritureCommand
        {
            get { return GetValue(ConsulterDetacherListeDocumentEcritureCommandProperty); }
        }

        /// <summary>
        /// Bound to Ctrl+F8. It opens the viewer in list mode for the current entry, and does
        /// nothing without one.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieSurPieceModule> ConsulterDetacherListeDocumentEcritureCommandProperty =
            new ViewCommandProperty<SaisieSurPieceModule>("ConsulterDetacherListeDocumentEcritureCommand",
            (sender, e) =>
            {
                if (e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null)
                {
                    GEDHelper.VisualiserDocument(e.EntityView.CurrentItems.CurrentItem.DossierId,
                        e.EntityView.CurrentItems.CurrentItem.Id,
                        e.EntityView.CurrentItems.CurrentItem.PeriodeId,
                        TypeAssociationDocument.EnregistrementComptable,
                        GEDModuleAppelant.ModuleComptaGene,
                        e.EntityView.EstGestionDocumentEnLigne, e.EntityView.CheminGedComptaGene, ModeVisualisationDocument.AffichageListe);
                }
            },
            (sender, e) => { ConsulterDetacherListeDocumentEcritureCommandProperty_CanExecute(sender, e); },
            new ExtendedKeyGesture(Key.F8, ModifierKeys.Control));
        #endregion

        #region IDP 8F - Document - Filtre visibilité des documents associés

        /// <summary>
        /// Each read reloads the entry parameters and overwrites the backing field, using false
        /// when the load fails or returns null. A value given to the setter is replaced at the next
        /// read.
        /// </summary>
        public bool EstAffichageDocumentAttache
        {
            get
            {
                BusinessResult<ParamSaisieEcritures> result = FournisseurDonneesEcriture.DonnerParamEcriture();
                if (CheckBusinessResult(result) && result.Value != null)
                { _estAffichageDocumentAttache = result.Value.AffichageDocumentsAttaches; }
                else
                { _estAffichageDocumentAttache = false; }
                return _estAffichageDocumentAttache;
            }
            set
            {
                _estAffichageDocumentAttache = value;
            }
        }

        bool _estAffichageDocumentAttache = false;

        #endregion

        #region Lib mvt lookup mode

        /// <summary>
        /// The full lookup is used only when the current movement manages a list of account labels.
        /// When that flag is off, or any link from CurrentItems to the current movement is null,
        /// the lookup is text-only.
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentPosition")]
        public override LookupDisplayMode LibelleMvtLookupMode
        {
            get
            {
                if (CurrentItems != null
                    && CurrentItems.CurrentItem != null
                    && CurrentItems.CurrentItem.ListeMouvement != null
                    && CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
                {
                    return CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstGestionListeLibelleCompte ? LookupDisplayMode.Default : LookupDisplayMode.TextOnly;
                }
                return LookupDisplayMode.TextOnly;
            }
        }
        #endregion

        #region droit affichage devise

        public ViewCommand AfficherDeviseCommand { get { return GetValue(AfficherDeviseCommandProperty); } }
        /// <summary>
        /// Executing only raises AffichageDeviseRightType from None to Update, and any other value
        /// is left alone. The command is enabled only in normal and document-display modes.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> AfficherDeviseCommandProperty =
           new ViewCommandProperty<SaisieEcrituresModuleBase>("AfficherDeviseCommand",
              (sender, e) =>
              {
                  if (e.EntityView.AffichageDeviseRightType == RightType.None)
                  {
                      e.EntityView.AffichageDeviseRightType = RightType.Update;
                  }
              },
              (sender, e) => { e.CanExecute = (e.EntityView.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Normale || e.EntityView.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.AffichageDocument); });

        public override RightType AffichageDeviseRightType
        {
            get { return GetValue(AffichageDeviseRightTypeProperty); }
            set { SetValue(AffichageDeviseRightTypeProperty, value); }
        }

        /// <summary>
        /// Returns None with no entries or no current entry, and returns Update when that right is
        /// already granted. Otherwise the strategy computes the currency column right from whether
        /// the entry is being modified or the screen is in VisioAchat mode. If that computation
        /// fails, the stored AffichageDeviseRightType is returned.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.CompteContrepartieId")]
        [DependOn("AffichageDeviseRightType")]
        public override RightType DroitAffichageDevise
        {
            get 
            { 
                if (!EnumerableHelper.IsNullOrEmpty(CurrentItems) && CurrentItems.CurrentItem != null)
                {
                    //Gestion des droits grilles en consultation
                    if (AffichageDeviseRightType != RightType.Update)
                    {
                        EtatEcriture etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem);

                        var monResult = EcritureStrategieBase.DonnerDroitDeviseColonne(CurrentItems.CurrentItem.UpdatingEntity,
                                                                                       etatEcriture == EtatEcriture.EnModification ||
                                                                                       ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.VisioAchat);

                        CheckBusinessResult(monResult);

                        if (monResult.IsSuccess)
                        {
                            return monResult.Value;
                        }
                    }
                }
                else
                {
                    return RightType.None;
                }

                return AffichageDeviseRightType;
            }
        }
        #endregion

        #region  détachement document

        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            // Unwraps the message list from the notification event and hands it to the shared
            // processing.
            InternalTraiterMessagesRecus(e.ListeMessage);
        }

        /// <summary>
        /// Handles a whole batch, then refreshes the bannette page once at most. For example, two
        /// detachment messages and one unrelated message give two handled messages and a single
        /// refresh.
        /// </summary>
        private void InternalTraiterMessagesRecus(List<MessageNotificationEventArgs> listeMessage)
        {
            //Pour permettre de regrouper les message recus pour l'appel unique à la rafraichissement 
            var traitementMessageAfficherBannetteTermine = false;
            foreach (var m in listeMessage)
            {
                // Only EvenementChanged messages that carry a context are considered, and among
                // those only detachment and bannette-attachment contexts are acted on.
                if (m is MessageNotificationAvecContexteEventArgs mes
                && mes.TypeMessage == Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.EvenementChanged && mes.Contexte != null)
                {
                    if (mes.Contexte is ContexteMessageNotificationDetachementDocument)
                    {
                        TraiterMessageDetachementDocument(mes.Contexte as ContexteMessageNotificationDetachementDocument);
                        traitementMessageAfficherBannetteTermine = true;
                    }
                    else if (mes.Contexte is ContexteMessageNotificationAttachementDocumentBannette)
                    {
                        TraiterMessageAttachementListeDocumentBannette(mes.Contexte as ContexteMessageNotificationAttachementDocumentBannette);
                        traitementMessageAfficherBannetteTermine = true;
                    }
                }
            }

            if (traitementMessageAfficherBannetteTermine)
            {
                DocumentPageWebHelper.RafraichirConsulterBannette();
            }
        }

        // Rafraichissement de la liste des documents liés à une écriture par la page bannette
        private void TraiterMessageAttachementListeDocumentBannette(ContexteMessageNotificationAttachementDocumentBannette contexteAttachement)
        {
            // Entity ids not among the loaded entries are ignored. A successful but empty load
            // goes to the else branch and its result is checked there.
            EcritureUIView ecriture = CurrentItems.FirstOrDefault(ecr => ecr.Id.Equals(contexteAttachement.EntiteId));

            if (ecriture != null)
            {
                var resultDocument =
                    ServiceProviderHelper<IDocumentService>.Instance.ChargerListeDocument(ecriture.DossierId, ecriture.PeriodeId, contexteAttachement.ListeDocumentId);

                if (resultDocument.IsSuccess && resultDocument.Value.IsNotNullOrEmpty())
                {
                    // The merged list holds the newly attached documents first, followed by the
                    // entry's existing ones.
                    resultDocument.Value.AddRange(ecriture.Entity.ListeDocumentEcriture);

                    // An entry being added is put into edit mode before its flag is set, while an
                    // existing entry is updated without starting an edit. In both cases the
                    // document list is set without edit.
                    if (ecriture.IsAdding)
                    {
                        if (!ecriture.IsEditing)
                        {
                            ecriture.BeginEdit();
                        }
                        ecriture.PossedeDocumentAssocie = true;
                        ecriture.SetValueWithoutEdit(EcritureUIView.ListeDocumentEcritureProperty, resultDocument.Value);
                    }
                    else
                    {
                        ecriture.SetValueWithoutEdit(EcritureUIView.PossedeDocumentAssocieProperty, true);
                        ecriture.SetValueWithoutEdit(EcritureUIView.ListeDocumentEcritureProperty, resultDocument.Value);
                    }

                    // The cache is emptied and refilled with the merged list, and the viewer is
                    // then refreshed with that same list.
                    InstanceFor<DocumentDataProvider>().ViderCache(contexteAttachement.EntiteId, ecriture.PeriodeId, TypeAssociationDocument.EnregistrementComptable);
                    InstanceFor<DocumentDataProvider>().MettreAJourCache(contexteAttachement.EntiteId, ecriture.PeriodeId, TypeAssociationDocument.EnregistrementComptable, resultDocument.Value);

                    GEDHelper.ActualiserVisionneuse(ecriture.DossierId,
                                     contexteAttachement.EntiteId,
                                     ecriture.PeriodeId,
                                     TypeAssociationDocument.EnregistrementComptable,
                                     resultDocument.Value,
                                     GEDModuleAppelant.ModuleComptaGene,
                                     null);
                }
                else
                {
                    CheckBusinessResult(resultDocument);
                }
            }
        }

        /// <summary>
        /// A detachment is applied only when it concerns the current entry; other entries are
        /// ignored.
        /// </summary>
        private void TraiterMessageDetachementDocument(ContexteMessageNotificationDetachementDocument contexteDetachement)
        {
            if (CurrentItems.CurrentItem != null && GuidHelper.IsEqual(CurrentItems.CurrentItem.Id, contexteDetachement.EcritureId))
            {
                 SupprimerLienDocumentEnLigne(contexteDetachement.NomFichier);
            }
        }

        /// <summary>
        /// Keeps every document whose file name is not equal to the removed one, using a
        /// case-sensitive comparison. It starts an edit if needed so the change joins the pending
        /// edit. For example, with a.pdf and b.pdf, removing b.pdf leaves a.pdf and the flag true;
        /// removing the only document sets the flag false.
        /// </summary>
        private void SupprimerLienDocumentEnLigne(string nomDocumentASupprimer)
        {
            var listeDocumentMAJ = CurrentItems.CurrentItem.Entity.ListeDocumentEcriture.Where(doc => !doc.NomFichier.Equals(nomDocumentASupprimer)).ToList();
            if (!CurrentItems.CurrentItem.IsEditing)
            {
                CurrentItems.CurrentItem.BeginEdit();
            }

            CurrentItems.CurrentItem.ListeDocumentEcriture.SetValues(listeDocumentMAJ, false);
            CurrentItems.CurrentItem.PossedeDocumentAssocie = listeDocumentMAJ.HasElement();
        }

        #endregion

        #endregion
    }
}
