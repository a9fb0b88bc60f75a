/*
 * Drives the pointage of ledger movements in the consultation screen: command handlers for
 * pointing, modifying, cancelling a pointage or only its selection, plus the private routines they
 * share. The handlers keep their selection lists and mode flags in PointageUIManager and open
 * States scopes that DeselectionnerP checks to decide whether those lists are reported, kept or
 * emptied. After a save, FaireApresEnregistrementPointage writes rapprochement ids back onto the
 * movements, sends notifications, clears the flags, deselects, and rebuilds filters and an empty
 * rapprochement. When the account grants assistant access, pointing and modifying open the
 * rapprochement consultation instead of acting on the rows.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    using System.Collections.Generic;
    using System.Linq;
    using Data;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using Lanlavik.ServiceModel;
    using Wait = Lanlavik.Wait;
    using ConsultationGLUIView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.ConsultationGLUIView;
    using RapprochementView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.RapprochementView;
    
    /// <summary>
    /// Le module GLConsultationModule
    /// </summary>
    public partial class ConsultationGLModule : ConsultationGLModuleBase, IConsultationMvtUIIntegration
    {
        /// <summary>
        /// Réinitialise les datePointage des écritures pointées
        /// </summary>
        private void DeselectionnerP()
        {
            // The mass-processing state lasts only for this using block, so code that checks it
            // sees every row change below as one bulk operation.
            using (States.Include(PointageUIManager.EtatTraitementDeMassePointage))
            {
                // Annule la traduction en cours lors de la selection du "tout " si une ligne était selectionnée.
                if (CurrentItem.ParamAffichage.EstPointageGlobal)
                {
                    this.CurrentItem.ParamAffichage.EstPointageGlobal = false;
                }

                // ListeMvt est jouée 3 fois dans le for each avec seulement deux lignes donc mémorisation proactive
                var extraitListeMvt = DonnerListeMvtView(Lanlavik.Data.CloneableManager.DeepCopy(PointageUIManager.ListeMvtsSelectionnes));

                
                // The deselected ids are reported to the manager only during a modification and
                // under the cancel-selection state, which
                // AnnulerSelectionPointageCommandProperty_Execute opens.
                // FaireApresEnregistrementPointage clears EstModificationPointageEnCours before
                // calling here, so it never takes this branch.
                if (PointageUIManager.EstModificationPointageEnCours && States.IsActive(PointageUIManager.EtatAnnulationSelectionPointageEnCours))
                {
                   PointageUIManager.MAJListeMvtPointeApresDeselectionEnMasse(extraitListeMvt.Select(a => a.Id).ToList());
                }

                // Example: two selected rows, one with debit 100 and one with credit 40, plus an
                // unselected row with debit 500, give montantDebitPointe 100 and
                // montantCreditPointe 40; the unselected row adds nothing and keeps its flag.
                decimal montantDebitPointe = 0, montantCreditPointe = 0;
                foreach (LigneConsultationMvtUIView mvt in extraitListeMvt)
                {
                    if (mvt.EstSelectionP)
                    {
                        mvt.EstSelectionP = false;
                        if (mvt.MontantDebit.HasValue)
                        {
                            montantDebitPointe += mvt.MontantDebit.Value;
                        }

                        if (mvt.MontantCredit.HasValue)
                        {
                            montantCreditPointe += mvt.MontantCredit.Value;
                        }

                        if (mvt.DatePointage.HasValue)
                        {
                            // Only rows that already carry a pointage date get their counter
                            // bumped. ModifierPointageCommand depends on this counter, so its
                            // state is re-evaluated.
                            mvt.CompteurCouleurDatePointage++;
                        }
                    }
                }

                // Credit goes first and debit second, so the example above calls
                // SoustraireSoldesPointes(40, 100).
                SoustraireSoldesPointes(montantCreditPointe, montantDebitPointe);

                // Under the cancel-selection state the manager's lists are left as they are. In
                // every other call they are emptied after all rows have been processed.
                if (!States.IsActive(PointageUIManager.EtatAnnulationSelectionPointageEnCours))
                {
                    PointageUIManager.ViderListesApresDeselectionEnMasse();
                }


            }
        }

        /// <summary>
        /// Effectue les traitements post enregistrement pointage.
        /// </summary>
        /// <param name="afficherAssistantRapprochement">si set to <c>true</c> [afficher boite dialogue rapprochement].</param>
        private void FaireApresEnregistrementPointage(bool afficherAssistantRapprochement)
        {
            // Newly selected movements take the rapprochement id in progress. Previously pointed
            // movements that were deselected get null, which detaches them from any rapprochement.
            MAJIdRapprochementMvt(PointageUIManager.ListeNouveauMvtSelectionne,
                PointageUIManager.RapprochementIdEnCours);
            MAJIdRapprochementMvt(PointageUIManager.ListeMvtPointeDeselectionne, null);
            CacherPanelPointageEtAfficherCommentaireCompte();
            // A VAT rapprochement goes through the declaration service and gets its own
            // notification type. Any other rapprochement only queues the generic notification.
            if (CurrentEntity.Rapprochement.EstRapprochementTVA)
            {
                BusinessResult<bool> requalifierResult =
                    ServiceProviderHelper<IDeclarationTVAService>.Instance.
                        RequalifierDeclarationTvaSuitePointageTva(this.DossierId);

                // The user is asked to confirm only when the requalification succeeded and
                // returned true. A failed call or a false value skips the dialog and goes straight
                // to the check below.
                if (requalifierResult.IsSuccess && requalifierResult.Value)
                {
                    if (Windows.DialogBox.Confirm(
                        "ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVAForm.ModifierFlagCalculPointageSuiteDepointage") ==
                        System.Windows.MessageBoxResult.OK)
                    {
                        // Merging the two results lets the single CheckBusinessResult below cover
                        // errors from the requalification and from the activation.
                        requalifierResult.Merge(
                            ServiceProviderHelper<IDeclarationTVAService>.Instance.ActiverCalculAPartirPointage(
                                this.DossierId));
                    }
                }

                // The VAT notification is queued only if the combined result passes the check.
                if (CheckBusinessResult(requalifierResult))
                {
                    this.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationPointageTVAFaite);
                }
            }
            else
            {
                NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationPointageFaite);
            }

            // The flags are cleared before DeselectionnerP so that its modification branch does
            // not run after a save.
            this.PointageUIManager.EstPointageEnCours = false;
            this.PointageUIManager.EstModificationPointageEnCours = false;
            // DeselectionnerP reads ListeMvtsSelectionnes, so it has to run before Reinitialiser
            // resets the manager.
            DeselectionnerP();
            PointageUIManager.Reinitialiser();
            // Notifications queued above are sent only here, once the pointage state has been
            // reset.
            NotificationManager.EnvoyerMessages();

            //cela permet de rafraichir la date du rapprochement associé au compte
            this.InitialiserFiltresVisuels();

            // On créé un rapprochement en mode pointage, pour éviter que l'état en cours soit nul et donc que la date du pointage ne se rafraichisse pas
            CurrentItem.SetValueWithoutEdit(
                ConsultationGLUIView.RapprochementProperty,
                DonnerRapprochementVidePourViewEnCours());

            // The optimised lists are refreshed and PointerCommand is re-queried so its CanExecute
            // sees the cleared selection.
            ActualiserListesOptimiseesManagerPointage();
            this.PointerCommand.Refresh();

            // The assistant opens only when the caller asks for it and the module allows it.
            if (afficherAssistantRapprochement && EstAssistantRapprochementActif)
            {
                OuvrirConsultationRapprochement();
            }
        }

        /// <summary>
        /// Obtient la commande pour Selectionner les mouvements non pointés
        /// </summary>
        public ViewCommand SelectionnerMouvementsNonPointesCommand
        {
            get { return GetValue(SelectionnerMouvementsNonPointesCommandProperty); }
        }

        /// <summary>
        /// Déclenche la selection de tous les mouvements non pointés.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void SelectionnerMouvementsNonPointesCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            // Only the global flag on the visual parameters is set here. The selection itself is
            // not changed in this handler.
            e.EntityView.ParametrageVisuel.EstPointageGlobal = true;
        }

        /// <summary>
        /// Obtient la commande pour annuler le pointage
        /// </summary>
        public ViewCommand AnnulerPointageCommand
        {
            get { return GetValue(AnnulerPointageCommandProperty); }
        }

        /// <summary>
        /// Déclenche l'annulation du pointage des MVT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void AnnulerPointageCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            // The wait status is shown before the reset, which walks every selected movement.
            Wait.ShowWaitStatus();

            // The cancel-pointage state covers the reset and the possible opening of the
            // assistant. AppliquerFiltre runs after the scope has closed.
            using (e.EntityView.States.Include(e.EntityView.PointageUIManager.EtatAnnulationPointageEnCours))
            {
                e.EntityView.ReinitialiserPointageApresAnnulation();

                // The assistant reopens only if a pointage is still flagged as in progress after
                // the reset.
                if (e.EntityView.PointageUIManager.EstPointageEnCours
                    && e.EntityView.EstAssistantRapprochementActif)
                {
                    e.EntityView.OuvrirConsultationRapprochement();
                }
            }

            e.EntityView.AppliquerFiltre();
        }

        /// <summary>
        /// Rolls back an unsaved pointage in a fixed order: restore dates, deselect rows, reset the
        /// manager, blank the rapprochement fields, then hide the panel.
        /// </summary>
        private void ReinitialiserPointageApresAnnulation()
        {
            // Lorsque l'on a des MVT pointés avant perso  on va remettre leurs datePointages à la date liée au rapprochement
            if (PointageUIManager.ListeMvtPointeDeselectionne.HasElement())
            {
                // This must run before DateRapprochement is cleared further down, because it reads
                // that date to give the deselected movements their previous pointage date back.
                MAJDatePointageMouvement(PointageUIManager.ListeMvtPointeDeselectionne,
                    CurrentItem.Rapprochement.DateRapprochement);
            }

            // It runs before Reinitialiser because DeselectionnerP reads the manager's selected
            // list.
            DeselectionnerP();
            PointageUIManager.Reinitialiser();
            // Seven rapprochement values are set to null, so the panel shows no balances, comment
            // or dates from the cancelled pointage.
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeDebitCalculeProperty, null);
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeCreditCalculeProperty, null);
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeCreditAObtenirProperty, null);
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeDebitAObtenirProperty, null);
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.CommentaireProperty, null);
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.DateModificationProperty, null);
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.DateRapprochementProperty, null);

            CacherPanelPointageEtAfficherCommentaireCompte();
        }

        /// <summary>
        /// Vérifie les pré-requis du pointage.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ViewCommandCanExecuteEventArgs{ConsultationGLModule}" /> instance containing the event data.</param>
        private static void PointerCommandProperty_CanExecute(
            object sender,
            ViewCommandCanExecuteEventArgs<ConsultationGLModule> e)
        {
            // Only the first selected movement is checked. Its view row is found through an entity
            // key built from it.
            LigneConsultationMvtUIView ligne = e.EntityView.CurrentItem.ListeMvt
                .GetViewFromEntityKey(
                    ConsultationMvtUIRules.CreerLigneConsultationMvtUIEntityKey(
                        e.EntityView.PointageUIManager.ListeMvtsSelectionnes.FirstOrDefault())) as LigneConsultationMvtUIView;

            // If no row matches that key, the command falls through to enabled.
            if (ligne != null)
            {
                // Example: if the first selected movement already has a pointage date, pointing is
                // disabled, whatever the other selected rows hold.
                if (ligne.DatePointage.HasValue)
                {
                    e.CanExecute = false;
                    return;
                }
            }

            e.CanExecute = true;
        }

        /// <summary>
        /// Obtient la commande pour pointer les mouvements
        /// </summary>
        [DependOn("CurrentItem.ListeMvt[AnyItems].EstSelectionP")]
        public ViewCommand PointerCommand
        {
            // The DependOn attribute makes this command re-evaluate whenever any row's
            // EstSelectionP changes.
            get { return GetValue(PointerCommandProperty); }
        }

        /// <summary>
        /// Déclenche l'affectation de la date de rapprochement.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void PointerCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            // Assistant access takes priority over direct pointing. With no assistant and an empty
            // grid selection, the command does nothing.
            if (e.EntityView.Compte.CompteInfosExerciceCompl.AccesAssistantRapprochement)
            {
                e.EntityView.OuvrirConsultationRapprochement();
            }
            else if (!e.EntityView.CurrentItem.ListeMvt.SelectedItems.IsEmpty())
            {
                // A row is marked directly only when exactly one row is selected and it is the
                // current row. Example: two selected rows, or one selected row that is not
                // current, raise the business error instead.
                if (e.EntityView.CurrentItem.ListeMvt.SelectedItems.Count == 1
                    && e.EntityView.CurrentItem.ListeMvt.SelectedItems[0].Id.IsEqual(
                        e.EntityView.CurrentItem.ListeMvt.CurrentItem.Id))
                {
                    e.EntityView.CurrentItem.ListeMvt.SelectedItems[0].EstSelectionP = true;
                }
                else
                {
                    e.EntityView.CheckBusinessError(
                        COBusinessErrorKinds.DonneeIncorrecte,
                        ConsultationGLUIRules.ObtenirResource("PointageAucuneSelectionPFmt"),
                        ApplicationResources.Instance.GetString(
                            "ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.EnteteIndicateurPointage"));
                }
            }
        }

        /// <summary>
        /// Obtient la commande pour modifier le pointage des mouvements
        /// </summary>
        [DependOn("CurrentItem.ListeMvt[AnyItems].EstSelectionP")]
        [DependOn("CurrentItem.ListeMvt[AnyItems].CompteurCouleurDatePointage")]
        public ViewCommand ModifierPointageCommand
        {
            // The two DependOn attributes re-query this command when a row's selection flag or
            // colour counter changes. DeselectionnerP and the modify handler both bump that
            // counter.
            get { return GetValue(ModifierPointageCommandProperty); }
        }

        /// <summary>
        /// Vérifie les pré-requis de la modification du pointage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ModifierPointageCommandProperty_CanExecute(
            object sender,
            ViewCommandCanExecuteEventArgs<ConsultationGLModule> e)
        {
            // Example: while in consultation mode with no modification running, the command is
            // enabled. After ActiverModificationPointage, the first condition presumably fails;
            // this depends on what that method sets.
            e.CanExecute = !e.EntityView.PointageUIManager.EstModificationPointageEnCours && e.EntityView.PointageUIManager.EstConsultationPointage;
        }

        /// <summary>
        /// Déclenche  la modification du pointage des MVT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ModifierPointageCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            // Active la modification du pointage en enlevant le filtre du pointage en cours
            e.EntityView.PointageUIManager.ActiverModificationPointage();

            // As in PointerCommand, assistant access diverts to the rapprochement consultation,
            // after modification has been activated.
            if (e.EntityView.Compte.CompteInfosExerciceCompl.AccesAssistantRapprochement)
            {
                e.EntityView.OuvrirConsultationRapprochement();
            }
            else
            {
                e.EntityView.PointageUIManager.DesactiverConsultationPointage();
                // The first row with EstSelectionP supplies the date. If no row is selected,
                // DateRapprochement is left unchanged.
                LigneConsultationMvtUIView premierMvtSelectionne =
                    e.EntityView.CurrentItem.ListeMvt.FirstOrDefault(x => x.EstSelectionP);
                if (premierMvtSelectionne != null)
                {
                    // The row's DatePointage is written as it is, so a null date also becomes the
                    // rapprochement date.
                    e.EntityView.CurrentItem.Rapprochement.SetValueWithoutEdit(
                        RapprochementView.DateRapprochementProperty,
                        premierMvtSelectionne.DatePointage);
                }

                foreach (
                    LigneConsultationMvtUIView mvt in e.EntityView.CurrentItem.ListeMvt.Where(x => x.EstSelectionP))
                {
                    // Bumping every selected row's counter triggers the DependOn on
                    // ModifierPointageCommand.
                    mvt.CompteurCouleurDatePointage++;
                }
            }
        }

        /// <summary>
        /// Obtient la commande pour anuler la selection du pointage
        /// </summary>
        public ViewCommand AnnulerSelectionPointageCommand
        {
            get { return GetValue(AnnulerSelectionPointageCommandProperty); }
        }

        /// <summary>
        /// Déclenche l'annulation de la sélection sur les mouvements en parametre.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void AnnulerSelectionPointageCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            Wait.ShowWaitStatus();

            // Under this state DeselectionnerP reports the deselected ids during a modification
            // and does not empty the manager's lists.
            using (e.EntityView.States.Include(e.EntityView.PointageUIManager.EtatAnnulationSelectionPointageEnCours))
            {
                e.EntityView.DeselectionnerP();

                // The manager is reset and the panel hidden only in consultation mode. Otherwise
                // the lists kept by DeselectionnerP remain.
                if (e.EntityView.PointageUIManager.EstConsultationPointage)
                {
                    e.EntityView.PointageUIManager.Reinitialiser();
                    e.EntityView.CacherPanelPointageEtAfficherCommentaireCompte();
                }
            }
        }

        /// <summary>
        /// The getter only returns the registered command; its handlers are not part of this class
        /// section.
        /// </summary>
        public ViewCommand ModifierRapprochementCommand
        {
            get { return GetValue(ModifierRapprochementCommandProperty); }
        }
    }
}
