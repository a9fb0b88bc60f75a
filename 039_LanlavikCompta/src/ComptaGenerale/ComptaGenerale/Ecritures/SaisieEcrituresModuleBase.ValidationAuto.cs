/*
 * Implements two commands for an accounting entry in this partial module: switching off automatic
 * validation, and validating the entry with or without a confirmation box. Switching off sets a
 * flag on the current entry. When the VAT column is editable it also clears the VAT amounts of
 * every movement. It then adds a movement under the AjoutMouvementAutoEnCours state. Validation
 * keeps the ValidationF11ouMajF12EnCours state active while it runs and marks EcritureValidee when
 * a PreviewAddItem is in progress. Three helper predicates decide whether automatic validation is
 * enabled for the entry, whether the entered amounts allow it, and whether the current view states
 * allow it.
 */
using System;
using System.Globalization;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
	/// Classe qui gère la logique commune à la recherche des écritures et la saisie des écritures.
	/// </summary> 
    public abstract partial class SaisieEcrituresModuleBase :
        UIListModule<EcritureUI, SaisieEcritures.EcritureUIView, SaisieEcrituresModuleBaseManager>,
        SaisieEcritures.ISaisieEcrituresModule,
        INotificationModule,
        IVueModule
    {
        #region gestion des commandes

        #region Désactiver la validation automatique des écritures en cours

        /// <summary>
        /// Does nothing unless the command right is Update. The flag set first is the one
        /// CanExecute reads, so afterwards the command greys itself out for this entry.
        /// </summary>
        private static void DesactiverValidationAutoCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            if (e.EntityView.DesactiverValidationAutoCommandRightType == RightType.Update)
            {
                e.EntityView.CurrentItems.CurrentItem.ValidationAutoDesactivee = true;
                if (e.EntityView.CurrentItems.CurrentItem.MontantTVAMvtColonneRightType == RightType.Update)
                {
                    // Pushes the focused control's value into its bound source before the
                    // movements are edited, so a value still being typed reaches the data first.
                    BindingHelper.UpdateSourceFromFocusedElement();
                    int i = 0;

                    // pour chaque mouvement, effecer le contenu de la colonne 'Montant TVA'
                    if (e.EntityView.CurrentItems.CurrentItem.ListeMouvement != null && e.EntityView.CurrentItems.CurrentItem.ListeMouvement.Count > 0)
                    {
                        // Each movement is put into edit and both VAT amounts are set to null.
                        for (i = 0; i < e.EntityView.CurrentItems.CurrentItem.ListeMouvement.Count; i++)
                        {
                            // préparer le mouvement à l'édition
                            e.EntityView.CurrentItems.CurrentItem.ListeMouvement[i].BeginEdit();

                            // déverouiller la colonne montant TVA
                            e.EntityView.CurrentItems.CurrentItem.ListeMouvement[i].MontantTVADebit = null;
                            e.EntityView.CurrentItems.CurrentItem.ListeMouvement[i].MontantTVACredit = null;

                            // Every movement other than the list's current one is committed at
                            // once. The current movement is left in edit, so the row the user is
                            // on stays open.
                            if (e.EntityView.CurrentItems.CurrentItem.ListeMouvement[i] != e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem)
                            {
                                e.EntityView.CurrentItems.CurrentItem.ListeMouvement[i].EndEdit();
                            }

                        }
                    }
                }
                // activer la gestion de l'affichage de la colonne TVA
                e.EntityView.CurrentItems.CurrentItem.SupprimerColMtTVA = true;

                // The extra movement is added only when the list already holds at least one
                // movement. A null or empty list skips this step.
                if (e.EntityView.CurrentItems.CurrentItem.ListeMouvement != null && e.EntityView.CurrentItems.CurrentItem.ListeMouvement.Count > 0)
                {

                    // ajouter une ligne de mouvement avec un etat d'ajout auto de maniere à déclencher les controles
                    // de mise  à jour du solde(Ecriture)
                    e.EntityView.States.Include(e.EntityView.AjoutMouvementAutoEnCours);

                    // The finally block removes the AjoutMouvementAutoEnCours state even if Add
                    // throws. While that state stays active, EstValidationAutoPossibleSelonState
                    // keeps returning false.
                    try
                    {
                        e.EntityView.CurrentItems.CurrentItem.ListeMouvement.Add();
                    }
                    finally
                    {
                        if (e.EntityView.States.IsActive(e.EntityView.AjoutMouvementAutoEnCours))
                        {
                            e.EntityView.States.Exclude(e.EntityView.AjoutMouvementAutoEnCours);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enabled when the default commands are accessible and either there is no current entry or
        /// its automatic validation is still on. For example, once Execute has set
        /// ValidationAutoDesactivee to true, this returns false for that entry.
        /// </summary>
        private static void DesactiverValidationAutoCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
        {
            e.CanExecute = e.EntityView.CommandesAccessiblesParDefaut &&
                            (e.EntityView.CurrentItems.CurrentItem == null ||
                            !e.EntityView.CurrentItems.CurrentItem.ValidationAutoDesactivee);

        }
        #endregion 

        #region Valider l'écriture
        /// <summary>
        /// The ValidationF11ouMajF12EnCours state is included before any check and excluded in
        /// finally, so it stays active for the whole save and is removed even on an exception or an
        /// early exit.
        /// </summary>
        private static void ValiderEcriture(ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e, bool afficherBoiteConfirmation)
        {
            // activer l'état d'exécution de la validation
            e.EntityView.States.Include(e.EntityView.ValidationF11ouMajF12EnCours);

            try
            {
                // When the current input is not active, nothing is saved, but the state is still
                // set and then cleared.
                if (e.EntityView.EstSaisieCouranteActive())
                {
                    BindingHelper.UpdateSourceFromFocusedElement();

                    // si la sauvegarde des données est possible
                    if (e.EntityView.IsModifying || e.EntityView.IsAdding)
                    {
                        // Stays true unless the user cancels the confirmation box.
                        Boolean saveViewData = true;

                        // Affichage de la boite de confirmation
                        if (afficherBoiteConfirmation)
                        {
                            // Cancel sets _annulerValidation to true and skips saving, and OK
                            // resets it to false. When no box is shown, the field keeps its
                            // previous value.
                            if (Windows.DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.ConfirmerValidationEcriture", CultureInfo.CurrentCulture),
                                                     MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                            {
                                saveViewData = false;

                                // On cancel, unless a PreviewAddItem is in progress, a movement
                                // row is added under the same AjoutMouvementAutoEnCours wrapper
                                // used by the disabling command.
                                if (!e.EntityView.States.IsActive(e.EntityView.PreviewAddItemEnCours))
                                {
                                    e.EntityView.States.Include(e.EntityView.AjoutMouvementAutoEnCours);
                                    try
                                    {
                                        e.EntityView.CurrentItems.CurrentItem.ListeMouvement.Add();
                                    }
                                    finally
                                    {
                                        if (e.EntityView.States.IsActive(e.EntityView.AjoutMouvementAutoEnCours))
                                        {
                                            e.EntityView.States.Exclude(e.EntityView.AjoutMouvementAutoEnCours);
                                        }
                                    }
                                }

                                // une annulation de la validation a été demandée
                                e.EntityView._annulerValidation = true;
                            }
                            else
                            {
                                // annlulation de l'annulation de la validation
                                e.EntityView._annulerValidation = false;
                            }
                        }

                        // The && short-circuits, so a cancelled confirmation never calls
                        // SaveExecutedDefault. EcritureValidee is included only when the save
                        // returns true and a PreviewAddItem is in progress.
                        if (saveViewData && e.EntityView.Manager.SaveExecutedDefault(e) && e.EntityView.States.IsActive(e.EntityView.PreviewAddItemEnCours))
                        {
                            e.EntityView.States.Include(e.EntityView.EcritureValidee);
                        }
                    }
                    else if (e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null)
                    {
                        //cas bizarre. Normalement quand un item sauvegardable est en cours de saisie,
                        //la vue est en mode modification ou ajout.

                        // si l'écriture est modifiée
                        if (e.EntityView.CurrentItems.CurrentItem.EditState == EditState.Modified)
                        {
                            // A modified entry is saved even though the view is neither adding nor
                            // modifying. EcritureValidee follows the same rule as above.
                            if (e.EntityView.Manager.SaveExecutedDefault(e) && e.EntityView.States.IsActive(e.EntityView.PreviewAddItemEnCours))
                            {
                                e.EntityView.States.Include(e.EntityView.EcritureValidee);
                            }
                        }
                        // si l'écriture est brouillard, il faut la committer dans la table principale
                        else if (e.EntityView.CurrentItems.CurrentItem.EditState == EditState.None)
                        {

                            // validation de l'écriture brouillard
                            // seulement en mode saisie axée écritures 
                            // sinon c'est la sauvegarde habituelle
                            if (e.EntityView.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.SaisieAxeEcrituresPresent)
                            {
                                // For an unmodified entry in the SaisieAxeEcrituresPresent display
                                // mode, the entry is appended through the manager. In any other
                                // mode the entry window is closed instead.
                                e.EntityView.Manager.AppendExecutedDefault(e.EntityView.CurrentItems);
                            }
                            else
                            {
                                // lancer la commande de fermeture de la fenêtra de saisie en cours
                                e.EntityView.LancerFermetureSaisie();
                            }

                            // activer l'état 'EcritureValidee'
                            if (e.EntityView.States.IsActive(e.EntityView.PreviewAddItemEnCours))
                            {
                                // Here EcritureValidee depends only on the PreviewAddItem state,
                                // not on the outcome of the append or the close.
                                e.EntityView.States.Include(e.EntityView.EcritureValidee);
                            }
                        }
                    }
                }
            }
            finally
            {
                // désactiver l'état d'exécution de la validation
                e.EntityView.States.Exclude(e.EntityView.ValidationF11ouMajF12EnCours);
            }
        }

        /// <summary>
        /// Asks the strategy again on every read. The result of CheckBusinessResult is ignored, so
        /// Value is returned even when the check fails.
        /// </summary>
        private bool AffichageBoiteConfirmation
        {
            get
            {
                BusinessResult<bool> resultat = EcritureStrategieBase.AfficherBoiteConfirmation();
                base.CheckBusinessResult(resultat);
                return resultat.Value;
            }
        }
        #endregion

        /// <summary>
        /// Indique si la validation automatique peut être execuatée
        /// </summary>
        /// <returns>Vraie si la validation automatique peut être execuatée</returns>
        protected virtual bool EstValidationAutoActivee()
        {
            // Stays false when there is no current entry or the strategy call fails.
            bool validationAutoActivee = false;

            // With an empty or null list, or no current item, the strategy is never called.
            if (!CurrentItems.IsNullOrEmpty() && CurrentItems.CurrentItem != null)
            {
                BusinessResult<bool> resultat = EcritureStrategieBase.EstSaisieMensuelle(
                                                                                       CurrentItems.CurrentItem.ProvenanceEcriture,
                                                                                       CurrentItems.CurrentItem.DossierId,
                                                                                       CurrentItems.CurrentItem.ExerciceId,
                                                                                       CurrentItems.CurrentItem.JournalId);
                // A failed business check leaves the result false.
                if (CheckBusinessResult(resultat))
                {
                    // Enabled only when the journal is not in monthly entry mode and the user has
                    // not switched auto validation off.
                    if (!resultat.Value && !CurrentItems.CurrentItem.ValidationAutoDesactivee)
                    {
                        validationAutoActivee = true;
                    }
                }
            }

            return validationAutoActivee;
        }

        /// <summary>
        /// Indique si la validation automatique est possible
        /// </summary>
        /// <returns>Vraie si la validation est possible</returns>
        protected bool EstValidationAutoPossible()
        {
            // Counts movements holding a debit or a credit amount. It stops at two because only
            // that threshold matters.
            int nbMvtRenseignes = 0;

            foreach (MouvementUIView mouvement in CurrentItems.CurrentItem.ListeMouvement)
            {
                if (mouvement.MontantDebit.HasValue || mouvement.MontantCredit.HasValue)
                {
                    nbMvtRenseignes++;
                }

                if (nbMvtRenseignes >= 2)
                {
                    break;
                }
            }

            // When fewer than two movements are filled, VAT recap lines with an amount also count,
            // but only while the recap is displayed. For example, one movement with a debit of 100
            // plus one recap line of 20 gives a count of 2.
            if (nbMvtRenseignes < 2 && EstRecapTVAAAfficher && !CurrentItems.CurrentItem.ListeEcritureRecapTVA.IsNullOrEmpty())
            {
                foreach (EcritureRecapTVAView ligneRecapTVA in CurrentItems.CurrentItem.ListeEcritureRecapTVA)
                {
                    if (ligneRecapTVA.MontantRecapTVA.HasValue)
                    {
                        nbMvtRenseignes++;
                    }

                    if (nbMvtRenseignes >= 2)
                    {
                        break;
                    }
                }
            }

            // Requires both the count and an exactly zero balance. With two filled amounts and a
            // balance of 0.01 the result is false, and with a balance of 0 it is true.
            return nbMvtRenseignes >= 2 && CurrentItems.CurrentItem.SoldeEcriture == 0;
        }

        private bool EstValidationAutoPossibleSelonState()
        {
            // Returns false while a movement is being added automatically, while initialisation
            // after a change of financial year is running, or while the reverse-charge VAT recap
            // line update is requested. InitialisationSuiteChangementExo is read as a static
            // member, unlike the other two states.
            return !this.States.IsActive(this.AjoutMouvementAutoEnCours)
                    && !this.States.IsActive(SaisieEcrituresModuleBase.InitialisationSuiteChangementExo)
                    && !this.States.IsActive(this.DemandeMAJLigneTVAAutoLiquidationRecapTVA);
        }


        #endregion

    }

}
