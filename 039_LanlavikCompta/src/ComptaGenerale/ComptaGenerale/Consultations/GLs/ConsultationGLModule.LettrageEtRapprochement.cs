/*
 * Handles two interactive workflows on the ledger consultation lines: manual lettering (selecting,
 * deselecting, putting a lettrage into modification and cancelling it) and bank reconciliation
 * pointing (opening the reconciliation form, applying the chosen reconciliation, saving). Static
 * command handlers check rights and context, then call the instance methods. Those methods read
 * and update the shared selection lists held by LettrageManuelUIManager and PointageUIManager, and
 * push the results back onto the LigneConsultationMvtUIView rows with SetValueWithoutEdit. Bulk
 * passes include a mass-processing state in States for their duration and always exclude it in a
 * finally block, even when an exception escapes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;

using Lanlavik.Compta.Common;
using static Lanlavik.Compta.Common.IdentifiantsFonctionnalites;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    public partial class ConsultationGLModule : ConsultationGLModuleBase, IConsultationMvtUIIntegration
    {
        #region Proprietes

        /// <summary>
        /// Permet de changer l'état de l'indicateur de la sélection sur la ligne
        /// </summary>
        public ViewCommand DeselectionnerLettrageCommand => GetValue(DeselectionnerLettrageCommandProperty);

        /// <summary>
        /// Permet de lettrer la ligne
        /// </summary>
        public ViewCommand LettrerLigneCommand => GetValue(LettrerLigneCommandProperty);

        #endregion

        #region Methodes
        /// <summary>
        /// Méthode reliée à la commande d'annulation d'une modification de lettrage
        /// </summary>
        private void AnnulerModificationLettrage()
        {
            // The code and the ids under modification are captured before the manager's cancel
            // call, because the restoration loop below relies on these saved values rather than on
            // the manager after cancellation.
            string codeLettrageEnModification = LettrageManuelUIManager.CodeLettrageEnModification;
            List<Guid> listeMvtEnModification = new List<Guid>();
            // Copied into a separate list so that later changes to the manager's list do not alter
            // the set of rows restored here.
            listeMvtEnModification.AddRange(LettrageManuelUIManager.ListeMvtIdEnModification);

            // Cancel in the manager first, then clear the current selection; only after both are
            // the saved rows given back their original code.
            LettrageManuelUIManager.AnnulerModificationLettrage();
            DeselectionnerLettrage();

            foreach (LigneConsultationMvtUIView ligneMvt in DonnerListeMvtView(listeMvtEnModification))
            {
                ligneMvt.SetValueWithoutEdit(LigneConsultationMvtUIView.CodeLettrageProperty, codeLettrageEnModification);
                // The partial flag is read after cancellation. Only a true value sets
                // EstLettragePartiel on the row; false or null leaves the row's flag as it is.
                if (LettrageManuelUIManager.EstCodeLettragePartiel.HasValue)
                {
                    if (LettrageManuelUIManager.EstCodeLettragePartiel.Value)
                    {
                        ligneMvt.EstLettragePartiel = true;
                    }
                }
                // Incremented on every restored row so that whatever is bound to
                // CompteurCouleurCodeLettrage sees a change even when the code value is identical.
                ligneMvt.CompteurCouleurCodeLettrage++;
            }
            // The cancel command's availability depends on the manager state that just changed, so
            // it is re-evaluated here.
            AnnulerModificationLettrageCommand.Refresh();
        }

        /// <summary>
        /// Permet de déselectionner les mouvements sélectionnés pour le lettrage
        /// </summary>
        private void DeselectionnerLettrage()
        {
            // Passes the manager's own selected list; the overload therefore iterates a copy,
            // because it removes ids from this same list.
            DeselectionnerLettrage(LettrageManuelUIManager.ListeMvtsSelectionnes);
        }

        /// <summary>
        /// Méthode reliée à la commande de changer l'état de l'indicateur de la sélection sur la ligne
        /// </summary>
        private void DeselectionnerLettrage(List<Guid> listeMouvementIdCandidat)
        {
            // Does nothing when the current item has no movements or the candidate list has no
            // elements, so the mass-processing state is never entered for an empty pass.
            if (!CurrentItem.ListeMvt.IsNullOrEmpty() && listeMouvementIdCandidat.HasElement())
            {
                // Marks a bulk operation for the whole loop; the finally block guarantees it is
                // removed again.
                States.Include(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel);
                try
                {
                    // A copy is enumerated because SupprimerLigneSelectionnee below may shrink the
                    // list passed in, which can be the manager's selection list itself.
                    List<Guid> copieListeMouvementIdCandidat = listeMouvementIdCandidat.DeepCopy();
                    foreach (LigneConsultationMvtUIView ligneMvt in DonnerListeMvtView(copieListeMouvementIdCandidat))
                    {
                        // A selected row is deselected in two cases: outside modification mode,
                        // always; in modification mode, only when it has no LettrageId or its
                        // lettrage is not the one being modified. Rows of the lettrage under
                        // modification therefore stay selected.
                        if ((LettrageManuelUIManager.EstModificationLettrage && ligneMvt.EstSelectionLettrage &&
                                      (!ligneMvt.LettrageId.HasValue ||
                                        (ligneMvt.LettrageId.HasValue && !LettrageManuelUIManager.EstLettrageEnModification(ligneMvt.LettrageId.Value)))) ||
                                      (!LettrageManuelUIManager.EstModificationLettrage && ligneMvt.EstSelectionLettrage))
                        {
                            // The displayed code is blanked only when VerifierLettrageMouvement
                            // rejects the row's LettrageId; otherwise the row keeps its existing
                            // code and just loses the selection mark.
                            if (!MouvementRules.VerifierLettrageMouvement(ligneMvt.LettrageId))
                            {
                                ligneMvt.SetValueWithoutEdit(LigneConsultationMvtUIView.CodeLettrageProperty, (string)null);
                            }
                            ligneMvt.EstSelectionLettrage = false;
                        }
                        // Any row that is no longer selected, whether deselected just now or
                        // earlier, is removed from the manager's selection so the list matches the
                        // rows; rows that stayed selected remain in it.
                        if ((!LettrageManuelUIManager.ListeMvtsSelectionnes.IsNullOrEmpty() &&
                            LettrageManuelUIManager.ListeMvtsSelectionnes.Contains(ligneMvt.Id)) && !ligneMvt.EstSelectionLettrage)
                        {
                            LettrageManuelUIManager.SupprimerLigneSelectionnee(ligneMvt.Id);
                        }
                    }

                    // After a partial or complete deselection the "global lettering" display flag
                    // can no longer hold, so it is reset.
                    if (CurrentItem.ParamAffichage != null && CurrentItem.ParamAffichage.EstLettrageGlobal)
                    {
                        CurrentItem.ParamAffichage.EstLettrageGlobal = false;
                    }

                }
                finally
                {
                    // Runs on normal exit and on exception, so the mass-processing state never
                    // stays included.
                    States.Exclude(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel);
                }
            }
        }

        /// <summary>
        /// Méthode permettant de déselectionner un mouvement de lettrage
        /// </summary>
        /// <param name="sender">Emetteur</param>
        /// <param name="e">Event args</param>
        private static void DeselectionnerLettrageCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            // The command is ignored only when EstDepuisApplicationExterne is true; false or null
            // both proceed.
            if (e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne != true)
            {
                e.EntityView.DeselectionnerLettrage();
            }
        }

        /// <summary>
        /// Méthode reliée à la opération ModifierLettrage
        /// </summary>
        private void ModifierLettrage()
        {
            // Without any selected movement there is nothing to put into modification and no state
            // change happens.
            if (LettrageManuelUIManager.ListeMvtsSelectionnes.HasElement())
            {
                States.Include(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel);
                try
                {
                    // The first selected movement determines which lettrage enters modification;
                    // the rest of the selection is then aligned on that lettrage's code.
                    List<Guid> copieListeMouvementIdCandidat = LettrageManuelUIManager.ListeCloneeMvtsSelectionnes;
                    // The row is looked up through the entity key built from the movement id, the
                    // same key form used by the consultation list.
                    LigneConsultationMvtUIView entity = ListeLigneConsultation.GetViewFromEntityKey(ConsultationMvtUIRules.CreerLigneConsultationMvtUIEntityKey(copieListeMouvementIdCandidat[0])) as LigneConsultationMvtUIView;

                    // On ne rentre pas dans cette branche si le lettrage n'en a pas, cas possible du lettrage automatique
                    if (entity.LettrageId.HasValue)
                    {
                        // En cas d'un Ajout d'un lettrage sur les mouvements
                        if (!LettrageManuelUIManager.EstLettrageEnModification(entity.LettrageId.Value))
                        {
                            // The lettrage must be registered before the loop, because the loop
                            // reads CodeLettrageEnModification, which is only set after this call.
                            LettrageManuelUIManager.AjouterLettrageEnModification(entity.LettrageId.Value, entity.CodeLettrage, entity.EstLettragePartiel);
                            // Set after the registration so the manager's stored partial state for
                            // the modification starts as false.
                            LettrageManuelUIManager.EstCodeLettragePartiel = false;

                            foreach (LigneConsultationMvtUIView findEntity in DonnerListeMvtView(copieListeMouvementIdCandidat))
                            {
                                findEntity.SetValueWithoutEdit(LigneConsultationMvtUIView.CodeLettrageProperty, LettrageManuelUIManager.CodeLettrageEnModification);
                                // A row flagged as partial is switched to false while under
                                // modification; rows with false or null are left unchanged.
                                if (findEntity.EstLettragePartiel.HasValue)
                                {
                                    if (findEntity.EstLettragePartiel.Value)
                                    {
                                        findEntity.SetValueWithoutEdit(LigneConsultationMvtUIView.EstLettragePartielProperty, false);
                                    }
                                }
                                // Same counter bump as in cancellation, so bound visuals refresh
                                // for each row taking the modification code.
                                findEntity.CompteurCouleurCodeLettrage++;
                            }
                            AnnulerModificationLettrageCommand.Refresh();
                        }
                    }
                }
                finally
                {
                    States.Exclude(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel);
                }
            }
        }

        /// <summary>
        /// Méthode reliée à la commande lettrer la ligne
        /// </summary>
        /// <param name="sender">L'expéditeur de l'événement,</param>
        /// <param name="e">requis pour la poursuite de l'événements.</param>
        private static void LettrerLigneCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            // The toggle requires the LettrageAutomatique right; without it the command does
            // nothing.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Lettrage.LettrageAutomatique))
            {
                // Also requires a non-external context, a current row, and a visible lettering
                // ribbon; any failing condition makes the command a no-op.
                if (e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne != true && e.EntityView.ListeLigneConsultation.CurrentItem != null && e.EntityView.VisibiliteRubanLettrage == Visibility.Visible)
                {
                    // Toggles rather than sets, so a second execution on the same row undoes the
                    // first.
                    e.EntityView.ListeLigneConsultation.CurrentItem.EstSelectionLettrage = !e.EntityView.ListeLigneConsultation.CurrentItem.EstSelectionLettrage;
                    // The focus callback is optional and is only invoked when a handler has been
                    // attached.
                    if (e.EntityView.DemanderVisuelMettreFocusSurCelluleIndicateurLettrage != null)
                    {
                        e.EntityView.DemanderVisuelMettreFocusSurCelluleIndicateurLettrage();
                    }
                }
            }
        }

        /// <summary>
        /// Permet de déterminer si la consultation du rapprochement est possible
        /// </summary>
        /// <returns>Result de l'opération</returns>
        private BusinessResult DeterminerEstConsultationRapprochementPossible()
        {
            // The same interval is later passed to the reconciliation rules, so both exercise
            // lookups and the check share one date range.
            IntervalDate intervalleDateConsultationGL = DonnerIntervalleDateConsultationGL();
            BusinessResult resultat = new BusinessResult();

            // On recupere le premier exercice ouvert ou reouvert
            BusinessResult<Exercice> resultatPremierExercice = ExerciceDataProvider.ChargerPremierExerciceOuvert(EntreeComptaUIContext.DefaultContext.DossierId);
            // Errors from loading the first open exercise are merged first; if it failed, the
            // second lookup is skipped and the merged errors are returned.
            resultat.Merge(resultatPremierExercice);

            if (resultat.IsSuccess)
            {
                // On recupere l'exercice dont la date se trouve entre l'intervalle de date
                BusinessResult<Exercice> resultatExercice = ExerciceDataProvider.ChargerExerciceParDateEtParEtat(
                    EntreeComptaUIContext.DefaultContext.DossierId, 
                    intervalleDateConsultationGL,
                    Periodes.Enumerations.EtatExercice.Ouvert);
                // The second lookup searches for an exercise in the Ouvert state covering the
                // consultation interval.
                resultat.Merge(resultatExercice);

                // The rule check runs only when both loads succeeded; a negative answer adds a
                // DonneeIncorrecte error rather than throwing.
                if (resultat.IsSuccess && !PointageUIRules.DeterminerConsultationRapprochementEstPossible(resultatPremierExercice.Value, resultatExercice.Value, intervalleDateConsultationGL))
                {
                    // La consultation n'est pas possible
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Erreurs.ErreurConsultationRapprochementImpossible");
                }
            }

            // The caller decides what to do with the result; success means both exercises were
            // loaded and the rule allowed the consultation.
            return resultat;
        }

        /// <summary>
        /// Permet d'ouvrir le rapprochement
        /// </summary>
        public void OuvrirConsultationRapprochement()
        {
            DateTime? datePointageEnCours = null;
            // A pointing date is passed to the form only when the current movement exists and is
            // marked for pointing; otherwise the context carries null.
            if (CurrentItem.ListeMvt.CurrentItem != null && CurrentItem.ListeMvt.CurrentItem.EstSelectionP)
            {
                datePointageEnCours = CurrentItem.ListeMvt.CurrentItem.DatePointage;
            }
            // On vérifie que le compte est bien un compte de TVA
            BusinessResult<bool> resultat = EstCompteTVA();

            // The && means the feasibility check is evaluated only when the VAT-account result
            // passes CheckBusinessResult.
            if (CheckBusinessResult(resultat) && CheckBusinessResult(DeterminerEstConsultationRapprochementPossible()))
            {
                // Recomputed here to fill the context; the same method also fed the feasibility
                // check above.
                IntervalDate intervalleDateConsultationGL = DonnerIntervalleDateConsultationGL();

                // Chargement du contexte de rapprochement
                ContexteRapprochement contexteRapprochement = new ContexteRapprochement
                {
                    DatePointage = datePointageEnCours,
                    CompteId = CompteId,
                    DateDebutConsultation = intervalleDateConsultationGL.DateDebut,
                    DateFinConsultation = intervalleDateConsultationGL.DateFin,
                    EstCompteTVA = resultat.Value,
                    ListeMvtParPointageId = this.PointageUIManager.ListeMvtParPointageIdPourIntervalDate(intervalleDateConsultationGL),
                };

                // Ouverture du formulaire
                Rapprochement rapprochementSelectionne;
                List<DateTime> listeDatePointageVide;
                // The form returns two values through out parameters: the reconciliation picked
                // and the pointing dates that ended up empty.
                DialogResult resultatForm = ConsultationRapprochementFormProxy.Instance.OuvrirConsultationRapprochement(out rapprochementSelectionne, out listeDatePointageVide, contexteRapprochement);
                // The wait status is shown after the form returns, covering the grid updates that
                // follow.
                Wait.ShowWaitStatus();
                // Post-processing requires OK, a reconciliation and its date, because
                // FaireApresSelectionRapprochementBancaire reads DateRapprochement.Value.
                if (resultatForm == DialogResult.OK && rapprochementSelectionne != null && rapprochementSelectionne.DateRapprochement != null)
                {
                    // Si un item est retourné on fait les opérations
                    FaireApresSelectionRapprochementBancaire(rapprochementSelectionne);
                }

                // Si la liste de date est différente de null, il faut traiter les pointages vides
                if (listeDatePointageVide != null && !listeDatePointageVide.IsEmpty())
                {
                    // Empty pointing dates are processed whatever the dialog result. Each row
                    // pointed at such a date loses its selection mark, its date and its
                    // reconciliation id.
                    foreach (DateTime datePointageVide in listeDatePointageVide)
                    {
                        foreach (LigneConsultationMvtUIView entity in DonnerListeMvtParDatePointage(datePointageVide))
                        {
                            entity.EstSelectionP = false;
                            entity.SetValueWithoutEdit(LigneConsultationMvtUIView.DatePointageProperty, null);
                            entity.SetValueWithoutEdit(LigneConsultationMvtUIView.RapprochementIdProperty, null);
                        }
                    }

                    // Called once after all dates are processed instead of once per row.
                    ActualiserListesOptimiseesManagerPointage();
                }

            }
        }

        /// <summary>
        /// Permet de faire les opérations après la selection du rapprochement bancaire
        /// </summary>
        /// <param name="rapprochementSelectionne">Rapprochement sélectionné</param>
        private void FaireApresSelectionRapprochementBancaire(Rapprochement rapprochementSelectionne)
        {
            // On passe en mode pointage avec la récupération de tout les éléments nécessaire au rapprochement
            DeselectionnerPDifferentDeDate(rapprochementSelectionne.DateRapprochement.Value);
            // Order matters: rows at other dates are deselected first, then consultation mode is
            // switched off and pointing mode on, before the current reconciliation id and date are
            // recorded in the manager.
            this.PointageUIManager.DesactiverConsultationPointage();
            this.PointageUIManager.ActiverPointage();
            this.PointageUIManager.RapprochementIdEnCours = rapprochementSelectionne.Id;
            this.PointageUIManager.DateRapprochementEnCours = rapprochementSelectionne.DateRapprochement;
            // The selected reconciliation's fields are copied one by one into the current item's
            // Rapprochement view without starting an edit; EnregistrerPointageCommand depends on
            // its DateRapprochement.
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.IdProperty, rapprochementSelectionne.Id);
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.DateRapprochementProperty, rapprochementSelectionne.DateRapprochement);
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.DateModificationProperty, rapprochementSelectionne.DateModification);
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.CommentaireProperty, rapprochementSelectionne.Commentaire);
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.CompteIdProperty, rapprochementSelectionne.CompteId);
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.DossierIdProperty, rapprochementSelectionne.DossierId);
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.EstRapprochementTVAProperty, rapprochementSelectionne.EstRapprochementTVA);
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeCreditAObtenirProperty, rapprochementSelectionne.SoldeCreditAObtenir);
            CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeDebitAObtenirProperty, rapprochementSelectionne.SoldeDebitAObtenir);
            // When movements are already selected, each gets a counter bump. Only the undated ones
            // take the reconciliation date and are registered as newly pointed; already dated rows
            // keep their date.
            if (!this.PointageUIManager.ListeMvtsSelectionnes.IsNullOrEmpty())
            {
                foreach (LigneConsultationMvtUIView findEntity in DonnerListeMvtView(this.PointageUIManager.ListeMvtsSelectionnes))
                {
                    findEntity.CompteurCouleurDatePointage++;
                    if (!findEntity.DatePointage.HasValue)
                    {
                        findEntity.SetValueWithoutEdit(LigneConsultationMvtUIView.DatePointageProperty, rapprochementSelectionne.DateRapprochement.Value);
                        this.PointageUIManager.AjouterNouveauMvtPointe(findEntity.Id);
                    }
                }
            }
            else
            {
                // On ne fait le calcul que s'il n'y a pas de mouvements pour éviter un double ajout de solde
                CalculerSoldesPointesPointageAnterieurs();
            }

            // On repointe les mouvements de la date
            SelectionnerOuDeselctionneMvtsADatePointage(rapprochementSelectionne.DateRapprochement.Value, true);
            // Shown last, once manager state, reconciliation view and row selections are
            // consistent.
            AfficherPanelPointage();
        }

        /// <summary>
        /// Permet d'enregistrer le pointage
        /// </summary>
        [DependOn("CurrentItem.Rapprochement.DateRapprochement")]
        public ViewCommand EnregistrerPointageCommand => GetValue(EnregistrerPointageCommandProperty);


        /// <summary>
        /// Méthode reliée à la commande EnregistrerPointageCommand
        /// </summary>
        /// <param name="sender">L'expéditeur de l'événement,</param>
        /// <param name="e">requis pour la poursuite de l'événements.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        private static void EnregistrerPointageCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationGLModule> e)
        {
            // Saving is allowed only with a current item, a reconciliation having a date, and
            // pointing in progress in the manager; any missing part disables the command.
            e.CanExecute = e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.Rapprochement != null && e.EntityView.CurrentItem.Rapprochement.DateRapprochement.HasValue && e.EntityView.PointageUIManager.EstPointageEnCours;
        }

        /// <summary>
        /// Méthode permettant d'enregistrer un pointage
        /// </summary>
        /// <param name="sender">Emetteur</param>
        /// <param name="e">Event args</param>
        private static void EnregistrerPointageCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            // The wait status is shown before the save starts, as the save may take time.
            Wait.ShowWaitStatus();
            bool existePointageDepasse;
            // EnregistrerPointage reports through an out flag whether an exceeded pointing exists;
            // this flag is handed to the follow-up step.
            BusinessResult<bool> resultat = e.EntityView.EnregistrerPointage(out existePointageDepasse);
            // The follow-up runs only when the result passes CheckBusinessResult and its Value is
            // true; a successful result carrying false skips it.
            if (e.EntityView.CheckBusinessResult(resultat) && resultat.Value)
            {
                e.EntityView.FaireApresEnregistrementPointage(existePointageDepasse);
            }
        }

        /// <summary>
        /// Permet de changer le Rapprochement Id des listes de mouvement view
        /// </summary>
        /// <param name="listeMvt">Liste de mouvement View</param>
        /// <param name="rapprochementId">Nouvel id du rapprochement</param>
        private void MAJIdRapprochementMvt(List<Guid> listeMvt, Guid? rapprochementId)
        {
            // A null or empty list is a no-op. A null rapprochementId is written as is, which
            // clears the link on the rows.
            if (!listeMvt.IsNullOrEmpty())
            {
                foreach (LigneConsultationMvtUIView findEntity in DonnerListeMvtView(listeMvt))
                {
                    findEntity.SetValueWithoutEdit(LigneConsultationMvtUIView.RapprochementIdProperty, rapprochementId);
                }
            }
        }

        /// <summary>
        /// Permet de changer la date pointage de la liste de mouvement Id
        /// </summary>
        /// <param name="listeMvt">Liste de mouvement Id</param>
        /// <param name="datePointage">Nouvelle date de pointage</param>
        private void MAJDatePointageMouvement(List<Guid> listeMvt, DateTime? datePointage)
        {
            // Each row's date is overwritten, including with null, which removes the pointing
            // date.
            foreach (LigneConsultationMvtUIView findEntity in DonnerListeMvtView(listeMvt))
            {
                findEntity.SetValueWithoutEdit(LigneConsultationMvtUIView.DatePointageProperty, datePointage);
            }

            // The manager's optimised lists are refreshed once after all rows are updated so they
            // reflect the new dates.
            ActualiserListesOptimiseesManagerPointage();
        }

        /// <summary>
        /// Permet de déselection les mouvements qui ont une date différente de la date indiqué
        /// </summary>
        /// <param name="datePointage">Date servant de déterminant pour les mouvements à déselectionner</param>
        private void DeselectionnerPDifferentDeDate(DateTime datePointage)
        {
            // Marks a bulk pointing operation; removed in the finally block even if an exception
            // occurs.
            States.Include(PointageUIManager.EtatTraitementDeMassePointage);
            try
            {
                // Deselecting part of the rows breaks "global pointing", so the display flag is
                // reset first.
                if (CurrentItem.ParamAffichage.EstPointageGlobal)
                {
                    CurrentItem.ParamAffichage.EstPointageGlobal = false;
                }
                // Rows are resolved from a copy of the selected ids, so the set processed is fixed
                // before any change to the manager's selection.
                List<LigneConsultationMvtUIView> copieListeMouvement = DonnerListeMvtView(PointageUIManager.ListeMvtsSelectionnes.DeepCopy());

                decimal totalDebit = 0;
                decimal totalCredit = 0;
                bool estNouveauPointageSelectionne = false;

                foreach (LigneConsultationMvtUIView mvt in copieListeMouvement)
                {
                    // Only selected rows whose pointing date differs in its date part are
                    // candidates. Example with target date 31/03: a row dated 28/02 with debit 100
                    // is deselected and adds 100 to totalDebit; a row dated 31/03 stays selected.
                    if (mvt.EstSelectionP && !mvt.DatePointage.IsEqualTo(datePointage, DateComparisonType.DateOnly))
                    {
                        // A selected row without a date is a new selection not yet pointed; it is
                        // kept even though its date differs from the target.
                        if (mvt.DatePointage.HasValue)
                        {
                            mvt.EstSelectionP = false;
                            if (mvt.MontantDebit.HasValue)
                            {
                                totalDebit += mvt.MontantDebit.Value;
                            }

                            if (mvt.MontantCredit.HasValue)
                            {
                                totalCredit += mvt.MontantCredit.Value;
                            }
                            // Bumped on each deselected row so bound visuals notice the change.
                            mvt.CompteurCouleurDatePointage++;
                            if (!estNouveauPointageSelectionne) estNouveauPointageSelectionne = true;
                        }
                    }
                }
                // The debit and credit totals of the deselected rows are removed from the pointed
                // balances; when nothing was deselected both totals are 0. Note the argument
                // order: credit first, then debit.
                SoustraireSoldesPointes(totalCredit, totalDebit);

                // Permettant de ne considérer que nouveaux pointage
                if (estNouveauPointageSelectionne) PointageUIManager.ViderListesApresDeselectionEnMasse();
            }
            finally
            {
                States.Exclude(PointageUIManager.EtatTraitementDeMassePointage);
            }
        }
        #endregion
    }
}
