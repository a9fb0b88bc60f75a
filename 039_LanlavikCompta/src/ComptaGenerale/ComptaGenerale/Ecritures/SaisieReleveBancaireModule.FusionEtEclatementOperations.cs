/*
 * Lets the user merge several bank statement operations into one, or split one operation into
 * several, and provides the rights and visibility values that drive those commands. Both Execute
 * handlers first save pending edits and stop if saving fails. Merging checks the selection, asks
 * for confirmation and lets the bank statement service do the merge, then reloads the entries.
 * Splitting shows a modal form and builds one cloned operation per returned line. It swaps the
 * clones into the grid and saves through the service only if building succeeded. It then either
 * ends the edit and reloads, or cancels the edit on the grid.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;

    /// <summary>
    /// Module saisie releve bancaire
    /// </summary>
    public partial class SaisieReleveBancaireModule : ReleveBancaireModuleBase, IFournisseurDonneesExercice
    {
        /// <summary>
        /// Takes entries off the grid in one of two ways depending on how many operations were
        /// modified. The two branches remove different lists: the modified entities in one case,
        /// the selected valid views in the other.
        /// </summary>
        private static void MiseAJourFenetre(ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e, List<EcritureUIView> operationsSelectionnesValide, List<EcritureUI> operationsModifiees)
        {
            // With 31 modified operations, they are removed from the entity collection and the
            // whole view is refreshed; with 30 or fewer, only the selected valid views are removed
            // from the items and pending updates are cleared.
            if (operationsModifiees.Count > 30)
            {
                e.EntityView.CurrentEntities.RemoveRange(operationsModifiees);
                e.EntityView.CurrentItems.Refresh();
            }
            else
            {
                e.EntityView.CurrentItems.RemoveRange(operationsSelectionnesValide);
                e.EntityView.ClearUpdatesPending();
            }
        }

        /// <summary>
        /// Gets description property VisibiliteDevaliderOperation.
        /// </summary>
        [DependOn(nameof(CurrentItems) + "[" + Lanlavik.Data.ListViewBase.DependOnAnyItemsMarker + "]." + nameof(EcritureUIView.InfosReleveBancaire) + "." + nameof(EcritureUIView.InfosReleveBancaire.Etat))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "[" + Lanlavik.Data.ListViewBase.DependOnAnyItemsMarker + "]." + nameof(EcritureUIView.IsSelected))]
        public System.Windows.Visibility VisibiliteDevaliderOperation
        {
            get
            {
                // Number of selected operations that are not validated; compared below with the
                // selection size to tell whether at least one selected operation is validated.
                int nbOperationsNonValidee = CurrentItems.SelectedItems.Count(o => !EtatOperationReleveBancaireHelper.EstValide(o.InfosReleveBancaire.Etat));

                // Visible when there is no selection and the current item is validated, when
                // exactly one validated item is selected, or when several are selected and at
                // least one is validated. With 3 selected of which 2 are not validated, 3 != 2, so
                // the result is Visible; with all 3 not validated it is Collapsed.
                if ((CurrentItems.SelectedItems.Count == 0 && CurrentItems.CurrentItem != null && EtatOperationReleveBancaireHelper.EstValide(CurrentItems.CurrentItem.InfosReleveBancaire.Etat)) ||
                    (CurrentItems.SelectedItems.Count == 1 && EtatOperationReleveBancaireHelper.EstValide(CurrentItems.SelectedItems[0].InfosReleveBancaire.Etat)) ||
                    (CurrentItems.SelectedItems.Count > 1 && CurrentItems.SelectedItems.Count != nbOperationsNonValidee))
                {
                    return System.Windows.Visibility.Visible;
                }

                return System.Windows.Visibility.Collapsed;
            }
        }

        private static void FusionnerOperationsCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e)
        {
            // Merging is allowed under the same movement-modification authorisation as splitting;
            // the module passes itself as the argument.
            e.CanExecute = e.EntityView.DonneAutorisationModifierMouvement(e.EntityView);
        }

        /// <summary>
        /// Gets description property FusionnerOperationsCommand.
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + nameof(CurrentItems.CurrentItem.IsReadOnly))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.SelectionState))]
        public ViewCommand FusionnerOperationsCommand => GetValue(FusionnerOperationsCommandProperty);

        private static void FusionnerOperationsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            // Pending edits are saved first so the service merges persisted data; if saving fails
            // or is refused, nothing else happens.
            if (!e.EntityView.Manager.SaveExecutedDefault(sender))
            {
                return;
            }

            List<EcritureUIView> operationsSelectionnes = e.EntityView.CurrentItems.SelectedItems.ToList();
            // Merging needs at least two operations; a smaller selection returns without any
            // message.
            if (operationsSelectionnes.Count < 2)
            {
                return;
            }

            // Counts the selected operations that have a credit amount.
            var operationSelectionnesAvecMontantCredit = operationsSelectionnes.FindAll(r => r.MontantCredit.HasValue).Count;
            // All selected operations must be on the same side: either all have a credit amount or
            // none do. With 3 selected and 2 of them credits, the count is neither 0 nor 3, so an
            // error is shown.
            if (operationSelectionnesAvecMontantCredit != 0 && operationSelectionnesAvecMontantCredit != operationsSelectionnes.Count)
            {
                DialogBox.Error(ApplicationResources.Instance.GetStringByLanguage(@"ComptaGenerale.Ecritures.SaisieReleveBancaireForm.FusionErreurSensMontants"));
                return;
            }

            // A validated operation may not be merged; if any selected one is validated, the whole
            // merge is refused.
            if (operationsSelectionnes.FindAll(r => EtatOperationReleveBancaireHelper.EstValide(r.InfosReleveBancaire.Etat)).Count > 0)
            {
                DialogBox.Error(ApplicationResources.Instance.GetStringByLanguage(@"ComptaGenerale.Ecritures.SaisieReleveBancaireForm.FusionErreurValide"));
                return;
            }

            // Counts operations whose first movement carries an account. An operation with no
            // movement counts as having none, so an account must be present on all selected
            // operations or on none.
            int compteIdSelectionnes = operationsSelectionnes.FindAll(r => r.ListeMouvement.Count > 0 && !r.ListeMouvement[0].CompteId.IsNullOrEmpty()).Count;
            if (compteIdSelectionnes != 0 && compteIdSelectionnes != operationsSelectionnes.Count)
            {
                DialogBox.Error(ApplicationResources.Instance.GetStringByLanguage(@"ComptaGenerale.Ecritures.SaisieReleveBancaireForm.FusionErreurCompte"));
                return;
            }

            // Only Cancel aborts; any other answer from the confirmation goes on to the merge.
            if (DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage(@"ComptaGenerale.Ecritures.SaisieReleveBancaireForm.FusionConfirm")) == System.Windows.MessageBoxResult.Cancel)
            {
                return;
            }

            // Transformer la liste des opérations sélectionnées en liste d'ID
            List<Guid> operationsIdsSelectionnes = operationsSelectionnes.Skip(1).Select(of => of.Id).ToList();

            // Appeler la méthode du service qui va réellement fusionner les opérations
            BusinessResult br = ServiceProviderHelper<IReleveBancaireService>.Instance.FusionnerOperations(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.CompteIdCourant, operationsSelectionnes[0].Id, operationsIdsSelectionnes);
            // Reports the service result to the user before the success check below.
            e.EntityView.CheckBusinessResult(br);

            // On failure the grid is not reloaded, so it still shows the operations as they were
            // before the merge.
            if (!br.IsSuccess)
            {
                return;
            }

            // On success the entries are reloaded so the grid shows the merged operation in place
            // of the merged ones.
            e.EntityView.ChargerEcritures();
        }

        /// <summary>
        /// Gets description property DroitsFusionnerOperations.
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.SelectionState))]
        [DependOn(nameof(CurrentItems) + "[" + Lanlavik.Data.ListViewBase.DependOnAnyItemsMarker + "]." + nameof(EcritureUIView.IsSelected))]
        public RightType DroitsFusionnerOperations
        {
            get
            {
                // Update right only for a multiple selection, when the grid's movement right is
                // not None and no selected item is read-only; otherwise None.
                if (CurrentItems.SelectionState == ListSelectionState.Multiple && this.GrilleEcritureMvtRightType != RightType.None && CurrentItems.SelectedItems.Where(rb => rb.IsReadOnly).Count() <= 0)
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.None;
                }
            }
        }

        /// <summary>
        /// Gets description property VisibiliteFusionnerOperations.
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.SelectionState))]
        public System.Windows.Visibility VisibiliteFusionnerOperations
        {
            get
            {
                // The merge command is shown only while several operations are selected.
                if (CurrentItems.SelectionState != ListSelectionState.Multiple)
                {
                    return System.Windows.Visibility.Collapsed;
                }
                else
                {
                    return System.Windows.Visibility.Visible;
                }
            }
        }

        private static void EclaterOperationCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e)
        {
            // Same authorisation check as for merging.
            e.CanExecute = e.EntityView.DonneAutorisationModifierMouvement(e.EntityView);
        }

        /// <summary>
        /// Gets description property EclaterOperationCommand.
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + nameof(CurrentItems.CurrentItem.IsReadOnly))]
        public ViewCommand EclaterOperationCommand => GetValue(EclaterOperationCommandProperty);

        private static void EclaterOperationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            // Saves pending edits before splitting; if that fails, the split is not started.
            if (!e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                return;
            }

            // Splits the current item, not the selection; DroitsEclaterOperation gives no right
            // when there is no current item or several are selected.
            EcritureUIView operationAEclater = e.EntityView.CurrentItems.CurrentItem;
            // A validated operation cannot be split.
            if (EtatOperationReleveBancaireHelper.EstValide(operationAEclater.InfosReleveBancaire.Etat))
            {
                DialogBox.Error(ApplicationResources.Instance.GetStringByLanguage(@"ComptaGenerale.Ecritures.SaisieReleveBancaireForm.EclatementErreurValide"));
                return;
            }

            // Envoi les paramètres sur le formulaire d'éclatement + réception des nouvelles lignes saisies
            ParamEcriUiEclatementOpReleveBancaire param = new ParamEcriUiEclatementOpReleveBancaire
            {
                LibellePiece = operationAEclater.Libelle,
                LibelleMouvement = operationAEclater.ListeMouvement.Count > 0 ? operationAEclater.ListeMouvement[0].Libelle : null,
                MontantDebit = operationAEclater.MontantDebit,
                MontantCredit = operationAEclater.MontantCredit,
            };

            // The modal form returns the split lines; a null or empty list ends the command with
            // no change.
            List<EcriUiEclatementOpReleveBancaire> listeEclatement = UIFormProxy<SaisieReleveBancaireEclaterOperationFormProxy>.Instance.AfficherModale(param);
            if (!listeEclatement.IsNullOrEmpty())
            {
                // Defaults to accepting; confirmation is only asked for below.
                bool ToupeAcception = true;

                // The clones get their movements cleared and rebuilt, so when the original's first
                // movement already has an account the user must confirm before that allocation is
                // replaced.
                if (operationAEclater.ListeMouvement.Count > 0 && !operationAEclater.ListeMouvement[0].CompteId.IsNullOrEmpty())
                {
                    // Demande de confirmation si on a un compte sur le mouvement original
                    ToupeAcception = DialogBox.Confirm(ApplicationResources.Instance.GetString(@"ComptaGenerale.Ecritures.SaisieReleveBancaireForm.EclatementMvtConfirmation")) != System.Windows.MessageBoxResult.Cancel;
                }

                if (ToupeAcception)
                {
                    // Goes ahead with the split only if the user accepted, or if no confirmation
                    // was needed.
                    e.EntityView.AppliquerEclatementOperation(operationAEclater, listeEclatement);
                }
            }
        }

        /// <summary>
        /// The order matters. The clones are built first, then the grid is changed, which records
        /// the original as deleted and the clones as added. Saving uses those recorded changes and
        /// only runs if building succeeded. Reinitialising then ends or cancels the edit depending
        /// on the combined result.
        /// </summary>
        private void AppliquerEclatementOperation(EcritureUIView operationAEclater, List<EcriUiEclatementOpReleveBancaire> listeEclatement)
        {
            List<EcritureUI> listeNouvellesOperations = new List<EcritureUI>();

            BusinessResult br = new BusinessResult();
            br.Merge(ConstruireOperationsSuiteEclatement(operationAEclater, listeEclatement, listeNouvellesOperations));
            // The grid is updated even when building reported errors; in that case
            // ReinitialiserSaisieSuiteEclatement calls CancelEdit on the items.
            MettreAJourElementsVisuelsSuiteEclatement(operationAEclater, listeNouvellesOperations);
            if (br.IsSuccess)
            {
                // Must come after the grid update because saving reads AddedEntities and
                // DeletedEntities.
                br.Merge(EnregistrerOperationsReleveBancaireSuiteEclatement(operationAEclater, listeNouvellesOperations));
            }
            ReinitialiserSaisieSuiteEclatement(br);
        }

        /// <summary>
        /// For each split line, the original entity is deep-copied and given the line's Id. Its
        /// movements and qualification date are reset, it takes the line's libellé, gets one new
        /// movement and takes the line's amount. Errors from building movements are merged, but the
        /// loop still processes every line, so the output list has one operation per line.
        /// </summary>
        private BusinessResult ConstruireOperationsSuiteEclatement(EcritureUIView operationAEclater, List<EcriUiEclatementOpReleveBancaire> listeEclatement, List<EcritureUI> listeNouvellesOperations)
        {
            BusinessResult br = new BusinessResult();

            foreach (EcriUiEclatementOpReleveBancaire ligneEclatement in listeEclatement)
            {
                // Creation d'un objet de type ecriture à partir de l'opération de base
                EcritureUI nouvelleOperation = Lanlavik.Data.CloneableManager.DeepCopy(operationAEclater.Entity);

                // Complements des infos des libellés du relevé bancaire s'il y en a
                AffecterIdOperationSuiteEclatement(nouvelleOperation, ligneEclatement.Id);
                // Runs after the Id is set and before the new movement is added, so the copied
                // movements are discarded and only the new one remains.
                ReinitialiserInformationsOperationSuiteEclatement(nouvelleOperation);
                nouvelleOperation.Libelle = ligneEclatement.LibellePiece;

                // Uses nouvelleOperation.Id as the movement's EcritureId, so the Id must already
                // have been assigned.
                br.Merge(ConstruireMouvementOperationSuiteEclatement(operationAEclater, nouvelleOperation, ligneEclatement));
                MettreAJourMontantsOperationSuiteEclatement(operationAEclater, nouvelleOperation, ligneEclatement);

                listeNouvellesOperations.Add(nouvelleOperation);
            }

            // Needs the complete list, since the first clone is handled differently from the
            // others.
            AlimenterNumeroOrdreOperationsSuiteEclatement(operationAEclater, listeNouvellesOperations);

            return br;
        }

        /// <summary>
        /// The deep copy keeps the original operation's Id on the complementary labels, so each
        /// label is re-pointed to the new operation Id along with the operation itself.
        /// </summary>
        private static void AffecterIdOperationSuiteEclatement(EcritureUI nouvelleOperation, Guid operationId)
        {
            nouvelleOperation.Id = operationId;

            if (nouvelleOperation.InfosReleveBancaire != null && !nouvelleOperation.InfosReleveBancaire.LibellesComplementaires.IsNullOrEmpty())
            {
                foreach (LibelleReleveBancaire libelleComp in nouvelleOperation.InfosReleveBancaire.LibellesComplementaires)
                {
                    libelleComp.OperationReleveBancaireId = operationId;
                }
            }
        }

        /// <summary>
        /// Clears the movements inherited from the clone and the last qualification date, so the
        /// new operation starts unqualified.
        /// </summary>
        private static void ReinitialiserInformationsOperationSuiteEclatement(EcritureUI nouvelleOperation)
        {
            // Supprimer les mouvements qui ont deja ete cree dans la grille des mouvements
            nouvelleOperation.ListeMouvement.Clear();

            if (nouvelleOperation.InfosReleveBancaire != null)
            {
                nouvelleOperation.InfosReleveBancaire.DateDerniereQualification = null;
            }
        }

        /// <summary>
        /// Creates the single movement for a new operation from the split line's movement libellé.
        /// It attaches the movement to the operation and lets the entry strategy initialise it,
        /// using the account number size of the current dossier. It then reuses the original's
        /// movement number.
        /// </summary>
        private BusinessResult ConstruireMouvementOperationSuiteEclatement(EcritureUIView operationAEclater, EcritureUI nouvelleOperation, EcriUiEclatementOpReleveBancaire ligneEclatement)
        {
            BusinessResult br = new BusinessResult();

            // Alimenter le mouvement de la nouvelle operation a partir des parametres saisis
            MouvementUI nouveauMouvement = new MouvementUI()
            {
                InfosReleveBancaire = new MvtUiInfosReleveBancaire(),
                Libelle = ligneEclatement.LibelleMouvement,
                EcritureId = nouvelleOperation.Id,
            };

            // Added to the operation before initialisation, which receives both the movement and
            // the operation.
            nouvelleOperation.ListeMouvement.Add(nouveauMouvement);

            // Mettre à jour les informations matière du mouvement en fonction du compte
            br.Merge(EcritureStrategieBase.InitialiserMouvement(nouveauMouvement, null, nouvelleOperation, this.InstanceFor<ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).TailleNumeroCompte, false, true, null, false, this.ContexteLibelleAuto));

            // Runs after initialisation; the original first movement's Numero is copied only when
            // it is non-empty.
            MettreAJourNumeroOperationSuiteEclatement(operationAEclater, nouveauMouvement);

            return br;
        }

        private static void MettreAJourNumeroOperationSuiteEclatement(EcritureUIView operationAEclater, MouvementUI mouvement)
        {
            if (operationAEclater.ListeMouvement != null && operationAEclater.ListeMouvement.Count > 0 && !string.IsNullOrEmpty(operationAEclater.ListeMouvement[0].Numero))
            {
                mouvement.Numero = operationAEclater.ListeMouvement[0].Numero;
            }
        }

        /// <summary>
        /// Both amounts are cleared and the line amount is set on the side the original used. With
        /// an original credit of 100 split into lines of 60 and 40, the clones get credits of 60
        /// and 40 and null debits.
        /// </summary>
        private static void MettreAJourMontantsOperationSuiteEclatement(EcritureUIView operationAEclater, EcritureUI nouvelleOperation, EcriUiEclatementOpReleveBancaire ligneEclatement)
        {
            nouvelleOperation.MontantCredit = null;
            nouvelleOperation.MontantDebit = null;

            // Reprendre le solde du relevé de l'opération sélectionnée = Montant de la ligne d'éclatement à reprendre
            if (operationAEclater.MontantCredit.HasValue)
            {
                nouvelleOperation.MontantCredit = ligneEclatement.Montant;
            }
            else
            {
                nouvelleOperation.MontantDebit = ligneEclatement.Montant;
            }
        }

        /// <summary>
        /// Numbers the clones in sequence from the original's position. With an original Ordre of 5
        /// and three lines, the clones get 5, 6 and 7. Nothing is renumbered when the original has
        /// no bank statement information.
        /// </summary>
        private static void AlimenterNumeroOrdreOperationsSuiteEclatement(EcritureUIView operationAEclater, List<EcritureUI> listeNouvellesOperations)
        {
            // Mettre l'ordre a jour pour les nouvelles operations creees
            if (operationAEclater.Entity.InfosReleveBancaire != null)
            {
                int ordreNouvelleOperation = 0;
                // The list is never empty here: a non-empty split list is required before this
                // runs, and each line yields one operation.
                Guid idpremiereOperation = listeNouvellesOperations.First().Id;

                foreach (EcritureUI nouvelleOperation in listeNouvellesOperations)
                {
                    if (nouvelleOperation.Id.IsEqual(idpremiereOperation))
                    {
                        // La première opération prend le n° d'ordre de l'opération d'origine
                        nouvelleOperation.InfosReleveBancaire.Ordre = operationAEclater.Entity.InfosReleveBancaire.Ordre;
                    }
                    else
                    {
                        nouvelleOperation.InfosReleveBancaire.Ordre = ordreNouvelleOperation;
                    }

                    // Each following clone takes the previous clone's order plus one; the starting
                    // value 0 is always replaced after the first clone.
                    ordreNouvelleOperation = nouvelleOperation.InfosReleveBancaire.Ordre + 1;
                }
            }
        }

        /// <summary>
        /// Replaces the original with the clones inside one BeginEdit/EndEdit on the items. The
        /// clones are appended through AddRangeEntity.
        /// </summary>
        private void MettreAJourElementsVisuelsSuiteEclatement(EcritureUIView operationAEclater, List<EcritureUI> listeNouvellesOperations)
        {
            CurrentItems.BeginEdit();

            // Remplacer l'opération originale par les nouvelles opérations
            CurrentItems.Remove(operationAEclater);
            CurrentItems.AddRangeEntity(listeNouvellesOperations);

            CurrentItems.EndEdit();
        }

        /// <summary>
        /// Saves only when there are added and deleted entities, a current account is set, the
        /// original has bank statement information and clones exist. Otherwise it returns an empty
        /// result, which the caller treats like any other result.
        /// </summary>
        private BusinessResult EnregistrerOperationsReleveBancaireSuiteEclatement(EcritureUIView operationAEclater, List<EcritureUI> listeNouvellesOperations)
        {
            BusinessResult br = new BusinessResult();

            if (!this.AddedEntities.IsNullOrEmpty() && !CompteIdCourant.IsNullOrEmpty() &&
                operationAEclater != null && operationAEclater.Entity != null && operationAEclater.Entity.InfosReleveBancaire != null &&
                !listeNouvellesOperations.IsNullOrEmpty() && !this.DeletedEntities.IsNullOrEmpty())
            {
                // Added entities, here the clones, are converted to bank statement operations for
                // the service.
                var operationsAjoutees = ReleveBancaireUITransformation.ListeEcritureUIVersOperationReleveBancaire(this.AddedEntities.ToList());
                // Other operations changed in the module are sent too, converted in the same way.
                var operationsModifiees = ReleveBancaireUITransformation.ListeEcritureUIVersOperationReleveBancaire(this.OperationsModifiees());
                // The deleted entities, here the original operation, are sent only by Id.
                var operationsIdsSupprimees = this.DeletedEntities.Select(o => o.Id).ToList();

                // Passes the original's Ordre and the number of extra positions the split creates.
                // For three lines that is 3 - 1 = 2, since the first clone reuses the original
                // position.
                br.Merge(ServiceProviderHelper<IReleveBancaireService>.Instance.EnregistrerOperationsReleveBancaireSuiteEclatement(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId, CompteIdCourant, operationAEclater.Entity.InfosReleveBancaire.Ordre, listeNouvellesOperations.Count - 1, operationsAjoutees, operationsModifiees, operationsIdsSupprimees));
            }

            return br;
        }

        /// <summary>
        /// On a successful result, ends the module's edit and reloads the entries from storage.
        /// Otherwise it cancels the edit on the items.
        /// </summary>
        private void ReinitialiserSaisieSuiteEclatement(BusinessResult br)
        {
            if (this.CheckBusinessResult(br))
            {
                // Réinitialiser les états modifiés des opérations
                this.EndEdit();

                this.ChargerEcritures();
            }
            else
            {
                CurrentItems.CancelEdit();
            }
        }

        /// <summary>
        /// Gets description property DroitsEclaterOperation.
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.SelectionState))]
        public RightType DroitsEclaterOperation
        {
            get
            {
                // Splitting works on one current item, so there is no right when there is no
                // current item or several items are selected.
                if (CurrentItems.CurrentItem == null || CurrentItems.SelectionState == ListSelectionState.Multiple)
                {
                    return RightType.None;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        /// <summary>
        /// Gets description property VisibiliteEclaterOperation.
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.SelectionState))]
        public System.Windows.Visibility VisibiliteEclaterOperation
        {
            get
            {
                // The split command is hidden during a multiple selection, the opposite of the
                // merge command's visibility.
                if (CurrentItems.SelectionState == ListSelectionState.Multiple)
                {
                    return System.Windows.Visibility.Collapsed;
                }
                else
                {
                    return System.Windows.Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Gets description property OuvrirGrandLivreCommand.
        /// </summary>
        public ViewCommand OuvrirGrandLivreCommand
        {
            // Returns the value stored for the registered command property, like the merge and
            // split command properties.
            get { return GetValue(OuvrirGrandLivreCommandProperty); }
        }
    }
}
