/*
 * Validates selected bank statement operations, or returns validated ones to the
 * accounting-available state, in the bank statement entry module. Both commands act on the
 * selected rows, or on the current row when nothing is selected. Each row's statement state is
 * changed inside BeginEdit/EndEdit. The change is then saved through the view manager while the
 * TraitementSansMajRecoAuto state is included. Afterwards the command updates the grid and cursor,
 * removing rows only when the save succeeds and the filter is not Rapproche. Before devalidating,
 * the code loads operation-to-entry links, deletes them in cascade after confirmation, and leaves
 * still-linked operations untouched.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class SaisieReleveBancaireModule : ReleveBancaireModuleBase, IFournisseurDonneesExercice
    {
        /// <summary>
        /// Returns Value true unless the collaborative-folder confirmation is shown and the user
        /// does not press OK. The errors of the folder check are merged into the result, so a
        /// failed check gives an unsuccessful result whose Value is still true.
        /// </summary>
        private static BusinessResult<bool> AvertirPrestataire(ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            BusinessResult<bool> brEstAvertir = new BusinessResult<bool>
            {
                Value = true
            };
            SaisieReleveBancaireModule view = e.EntityView;

            // The flag is set once the dialog has been shown, whatever the answer, so the question
            // is asked at most once per view and later calls return true.
            if (!view.EstPrestataireDejaAvertieCreationEcriture)
            {
                BusinessResult<bool> brEstModuleActive = view.ReleveBancaireEcriStrategie.EstDossierCollaboratifSaisie(EntreeComptaUIContext.DefaultContext.IdDomaine, EntreeComptaUIContext.DefaultContext.DossierId, ClientContext.Current.InstalledLicence.Modules);
                brEstAvertir.Merge(brEstModuleActive);
                // The dialog appears only when the folder check succeeded and reported the
                // collaborative module as active.
                if (brEstModuleActive.IsSuccess && brEstModuleActive.Value)
                {
                    brEstAvertir.Value = DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.ConfirmGenerationCollaboratifOuAuxiliaire")) == MessageBoxResult.OK;
                    view.EstPrestataireDejaAvertieCreationEcriture = true;
                }
            }

            return brEstAvertir;
        }

        /// <summary>
        /// Preloads the visa lists once per distinct period of the given entries, merging every
        /// provider result. For example, five entries spread over two periods give two provider
        /// calls. A null or empty list returns a result with nothing merged.
        /// </summary>
        private static BusinessResult PrechargerDicoListeVisa(Guid dossierId, List<Ecriture> listeEcriture, FournisseurDonneesEcriture fournisseur)
        {
            BusinessResult br = new BusinessResult();

            if (!listeEcriture.IsNullOrEmpty())
            {
                HashSet<Guid> listePeriodeIdUniquePourEcriture = new HashSet<Guid>();
                foreach (Ecriture ecriture in listeEcriture)
                {
                    listePeriodeIdUniquePourEcriture.Add(ecriture.EcritureInfosBase.PeriodeId);
                }

                foreach (Guid periodeId in listePeriodeIdUniquePourEcriture)
                {
                    br.Merge(fournisseur.PrechargerDicoListeVisa(dossierId, periodeId));
                }
            }

            return br;
        }

        #region ValiderOperationCommand

        /// <summary>
        /// The command requires the Update right on the entry grid and is disabled for a closed
        /// fiscal year. When the session is closed it returns without setting CanExecute. If
        /// loading the fiscal year fails, CheckBusinessResult is false and the command ends up
        /// enabled.
        /// </summary>
        private static void ValiderOperationCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e)
        {
            if (e.EntityView.GrilleEcritureMvtRightType != RightType.Update)
            {
                e.CanExecute = false;
                return;
            }

            if (ApplicationHelper.EstSessionFermee())
            {
                return;
            }

            BusinessResult<Exercice> brExercice = e.EntityView.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(EntreeComptaUIContext.DefaultContext.IdEntreprise, e.EntityView.ExerciceId);
            if (e.EntityView.CheckBusinessResult(brExercice) && brExercice.Value != null && brExercice.Value.EtatExerciceId == EtatExercice.Clos)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = true;
        }

        /// <summary>
        /// Commande de type <see cref="ViewCommand"/> : Effectue la validation des opérations du relevé bancaire sélectionnés ou le curent item
        /// </summary>
        public ViewCommand ValiderOperationCommand
        {
            get
            {
                return GetValue<ViewCommand>(ValiderOperationCommandProperty);
            }
        }

        /// <summary>
        /// Validates the targeted rows, saves, then moves the cursor to the row after the last one
        /// validated.
        /// </summary>
        private static void ValiderOperationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            List<SaisieEcritures.EcritureUIView> ListeOperationASurbrillance = e.EntityView.CurrentItems.SelectedItems.ToList();

            if (ListeOperationASurbrillance.IsEmpty() && e.EntityView.CurrentItems.CurrentItem != null)
            {
                ListeOperationASurbrillance.Add(e.EntityView.CurrentItems.CurrentItem);
            }

            if (ListeOperationASurbrillance.IsNullOrEmpty())
            {
                return;
            }

            // If any targeted row is not in the accounting-available state, the whole command does
            // nothing, so a mixed selection validates nothing.
            if (ListeOperationASurbrillance.ToList().FindAll(r => !EtatOperationReleveBancaireHelper.EstDispoComptable(r.InfosReleveBancaire.Etat)).ToList().IsNotNullOrEmpty())
            {
                return;
            }

            List<EcritureUI> listeEcrituresValidees = new List<EcritureUI>();
            foreach (SaisieEcritures.EcritureUIView ecritureUI in ListeOperationASurbrillance)
            {
                // Rows that are already validated are skipped and are not added to the list used
                // for removal and cursor placement.
                if (!EtatOperationReleveBancaireHelper.EstValide(ecritureUI.InfosReleveBancaire.Etat))
                {
                    ecritureUI.BeginEdit();
                    ecritureUI.InfosReleveBancaire.BeginEdit();
                    ecritureUI.InfosReleveBancaire.Etat = EtatOperationReleveBancaireHelper.Etat(estValide: true);
                    ecritureUI.InfosReleveBancaire.EndEdit();
                    ecritureUI.EndEdit();
                    // Validated rows become read-only; the devalidation command clears this flag
                    // again.
                    ecritureUI.IsReadOnly = true;
                    listeEcrituresValidees.Add(ecritureUI.Entity);
                }
            }

            bool returnValue = false;
            // The state is excluded in finally, so it does not stay set if the save throws. Note
            // that the save runs even when no row changed.
            e.EntityView.States.Include(e.EntityView.TraitementSansMajRecoAuto);
            try
            {
                returnValue = e.EntityView.Manager.SaveExecutedDefault(e.EntityView);
            }
            finally
            {
                e.EntityView.States.Exclude(e.EntityView.TraitementSansMajRecoAuto);
            }

            if (listeEcrituresValidees.IsNullOrEmpty())
            {
                return;
            }

            // The cursor target is the row following the last validated entity, unless that entity
            // is already the last item. For example, if the last validated row is at index 3 of 6
            // items, the target is index 4.
            EcritureUI dernierOperationPasseEtatValidee = listeEcrituresValidees[listeEcrituresValidees.Count - 1];
            int indexOperationAPointee = e.EntityView.CurrentEntities.IndexOf(dernierOperationPasseEtatValidee);

            if (indexOperationAPointee < e.EntityView.CurrentItems.Count - 1)
            {
                indexOperationAPointee++;
            }

            // The id is read before the validated rows are removed, so the cursor can find the
            // same row after the refresh.
            Guid eocriurteId = e.EntityView.CurrentItems[indexOperationAPointee].Id;

            // Validated rows leave the grid only when the save succeeded and the filter is not
            // Rapproche. Otherwise they stay visible, and a failed save also cancels the pending
            // edit.
            if (!listeEcrituresValidees.IsNullOrEmpty() && returnValue && e.EntityView.FiltreOperationsVisibles != TypeVisibiliteOperationBancaire.Rapproche)
            {
                e.EntityView.CurrentEntities.RemoveRange(listeEcrituresValidees);
                e.EntityView.CurrentItems.Refresh();
                e.EntityView.SelectionOperationSuivanteSuitePassageEtatValidee(eocriurteId);
            }
            else
            {
                e.EntityView.SelectionOperationSuivanteSuitePassageEtatValidee(eocriurteId);

                if (!returnValue)
                {
                    e.EntityView.CurrentItems.CancelEdit();
                }
            }
        }

        /// <summary>
        /// Moves the cursor to the item with the given id. If that item is no longer in the view,
        /// for example because it was filtered out, the cursor goes to the last item instead.
        /// </summary>
        private void SelectionOperationSuivanteSuitePassageEtatValidee(Guid operationAPointeeId)
        {
            List<SaisieEcritures.EcritureUIView> listeOperationFiltree = CurrentItems.Where(operation => operationAPointeeId.IsEqual(operation.Id)).ToList();

            if (!listeOperationFiltree.IsNullOrEmpty())
            {
                CurrentItems.MoveCurrentTo(listeOperationFiltree[0]);
            }
            else
            {
                CurrentItems.MoveCurrentToLast();
            }
        }

        /// <summary>
        /// Recomputed whenever a row state, the cursor position or the selection changes, so the
        /// button follows EstPossibleValiderOperation.
        /// </summary>
        [DependOn("CurrentItems[AnyItems].InfosReleveBancaire.Etat")]

        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems[AnyItems].IsSelected")]
        public Visibility VisibiliteValiderOperation
        {
            get
            {
                if (!EstPossibleValiderOperation())
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Hidden and Update mirror the Collapsed and Visible values of VisibiliteValiderOperation,
        /// driven by the same EstPossibleValiderOperation check.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems[AnyItems].Id")]
        [DependOn("CurrentItems[AnyItems].IsSelected")]
        public RightType ValiderOperationRightType
        {
            get
            {
                if (!EstPossibleValiderOperation())
                {
                    return RightType.Hidden;
                }

                return RightType.Update;
            }
        }

        #endregion ValiderOperationCommand

        #region DevaliderOperationCommand

        public ViewCommand DevaliderOperationCommand
        {
            get
            {
                return GetValue<ViewCommand>(DevaliderOperationCommandProperty);
            }
        }

        /// <summary>
        /// Returns validated rows among the targeted ones to the accounting-available state. Rows
        /// in other states are ignored rather than blocking the command.
        /// </summary>
        private static void DevaliderOperationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            List<SaisieEcritures.EcritureUIView> ListeOperationASurbrillance = e.EntityView.CurrentItems.SelectedItems.ToList<SaisieEcritures.EcritureUIView>();

            if (ListeOperationASurbrillance.IsEmpty() && e.EntityView.CurrentItems.CurrentItem != null)
            {
                ListeOperationASurbrillance.Add(e.EntityView.CurrentItems.CurrentItem);
            }

            List<SaisieEcritures.EcritureUIView> ListeOperationAModifPasseDispoComptable = ListeOperationASurbrillance.FindAll(r => EtatOperationReleveBancaireHelper.EstValide(r.InfosReleveBancaire.Etat)).ToList();

            if (ListeOperationAModifPasseDispoComptable.IsNotNullOrEmpty())
            {
                // The returned Value lists the operations whose links were not removed; they must
                // not be devalidated.
                BusinessResult<List<SaisieEcritures.EcritureUIView>> brListeOperationLienNonSupprime = SupprimerLiensOperationEcrtiture(ListeOperationAModifPasseDispoComptable);

                e.EntityView.CheckBusinessResult(brListeOperationLienNonSupprime);

                // If the link lookup failed and gave no list, nothing is devalidated.
                if (!brListeOperationLienNonSupprime.IsSuccess && brListeOperationLienNonSupprime.Value == null)
                {
                    ListeOperationAModifPasseDispoComptable.Clear();
                }

                if (brListeOperationLienNonSupprime.Value.IsNotNullOrEmpty())
                {
                    // Operations that still carry links, for example because the user refused the
                    // deletion, are dropped here.
                    ListeOperationAModifPasseDispoComptable.RemoveAll(o => brListeOperationLienNonSupprime.Value.Contains(o));
                }

                List<EcritureUI> listeEcrituresDevalidees = new List<EcritureUI>();
                foreach (SaisieEcritures.EcritureUIView ecritureUIView in ListeOperationAModifPasseDispoComptable)
                {
                    // The read-only flag is cleared before editing, which undoes the lock set by
                    // validation.
                    ecritureUIView.IsReadOnly = false;
                    ecritureUIView.BeginEdit();
                    ecritureUIView.InfosReleveBancaire.BeginEdit();
                    ecritureUIView.InfosReleveBancaire.Etat = EtatOperationReleveBancaireHelper.Etat(estValide: false);
                    ecritureUIView.InfosReleveBancaire.EndEdit();
                    ecritureUIView.EndEdit();
                    listeEcrituresDevalidees.Add(ecritureUIView.Entity);
                }

                if (!listeEcrituresDevalidees.IsNullOrEmpty())
                {
                    // The notification is queued and sent before the save, so it goes out even if
                    // the save later fails.
                    e.EntityView.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.PasserEcrituresAlEtatDisponibleComptable);
                    e.EntityView.NotificationManager.EnvoyerMessages();

                    // The window is updated only when the save succeeded and the filter is not
                    // Rapproche.
                    if (SauvegarderModifications(e) && e.EntityView.FiltreOperationsVisibles != TypeVisibiliteOperationBancaire.Rapproche)
                    {
                        MiseAJourFenetre(e, ListeOperationAModifPasseDispoComptable, listeEcrituresDevalidees);
                    }
                }
            }

            // Runs on every path, including when no row was targeted or none changed state.
            e.EntityView.CurrentItems.CancelEdit();
        }

        /// <summary>
        /// Saves through the view manager with TraitementSansMajRecoAuto included, excluding the
        /// state in finally even if the save throws.
        /// </summary>
        private static bool SauvegarderModifications(ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            bool returnValue = false;

            e.EntityView.States.Include(e.EntityView.TraitementSansMajRecoAuto);
            try
            {
                returnValue = e.EntityView.Manager.SaveExecutedDefault(e.EntityView);
            }
            finally
            {
                e.EntityView.States.Exclude(e.EntityView.TraitementSansMajRecoAuto);
            }

            return returnValue;
        }

        /// <summary>
        /// Loads the links for the given operations and sets Value to the operations that have at
        /// least one link. If the user answers No, all of them are returned and the caller leaves
        /// them unchanged. On Yes, each link is deleted in cascade, and an operation leaves Value
        /// once all its links are gone. The first failure returns immediately, so operations not
        /// fully processed stay in Value. For example, with A having two links and B one, No
        /// returns [A, B] and full success returns an empty list. When no link exists, Value is
        /// never assigned.
        /// </summary>
        private static BusinessResult<List<SaisieEcritures.EcritureUIView>> SupprimerLiensOperationEcrtiture(List<SaisieEcritures.EcritureUIView> operationsSelectionnesValide)
        {
            BusinessResult<List<SaisieEcritures.EcritureUIView>> br = new BusinessResult<List<SaisieEcritures.EcritureUIView>>();

            BusinessResult<Dictionary<Guid, List<Guid>>> brLiensOperationsEcritures = ServiceProviderHelper<IReleveBancaireService>.Instance.ChargerListeLiensOperationEcriture(EntreeComptaUIContext.DefaultContext.DossierId, operationsSelectionnesValide.Select(r => r.Id).ToList());
            br.Merge(brLiensOperationsEcritures);

            if (br.IsSuccess && brLiensOperationsEcritures.Value.IsNotNullOrEmpty())
            {
                br.Value = operationsSelectionnesValide.FindAll(o => brLiensOperationsEcritures.Value.Keys.Contains(o.Id)).ToList();

                if (DialogBox.ShowMessage(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.MarquerNonValideEcrituresConfirm", CultureInfo.CurrentUICulture), MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    return br;
                }

                foreach (KeyValuePair<Guid, List<Guid>> operation in brLiensOperationsEcritures.Value)
                {
                    foreach (Guid ecritureLieUneOperationId in operation.Value)
                    {
                        BusinessResult brSupprLiens = ServiceProviderHelper<IReleveBancaireService>.Instance.SupprimerLienOperationEcritureCascade(EntreeComptaUIContext.DefaultContext.DossierId, operation.Key, ecritureLieUneOperationId);

                        br.Merge(brSupprLiens);
                        if (!br.IsSuccess)
                        {
                            return br;
                        }
                    }

                    br.Value.RemoveWhere(o => o.Id.Equals(operation.Key));
                }
            }

            return br;
        }

        #endregion DevaliderOperationCommand
    }
}
