/*
 * Handles payment allocation (lettering) and due-date entry for the current movement line of the
 * current entry, and the chain of steps that runs after a movement line is created.
 * TraitementSuiteCreationMouvement drives that chain: it may run AffecterReglementCommand, then
 * LancerOuvertureImmo, then LancementSaisieEcheance, then loan entry and analytic allocation.
 * LancementSaisieEcheance first tries InitialiserEcheanceMouvement and only falls back to the
 * "necessary" or "automatic" popup checks when that returns false. Lettering choices from the
 * allocation modal build up in _listeMvtInfosLettrage. State flags in States guard against
 * re-entry and pick the path taken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <inheritdoc cref="SaisieEcritures.ISaisieEcrituresModule" />
    public abstract partial class SaisieEcrituresModuleBase : UIListModule<EcritureUI, SaisieEcritures.EcritureUIView, SaisieEcrituresModuleBaseManager>, SaisieEcritures.ISaisieEcrituresModule, INotificationModule, IVueModule
    {
        #region Commandes

        /// <summary>
        /// Evénement exécuté lors de l'utilisation de la commande <see cref="AffecterReglementCommand"/>
        /// </summary>
        private static void AffecterReglementCommandProperty_Execute(object sender, Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            // DemandeOuvertureAffectationRglt acts as a re-entry guard: while the allocation modal
            // is open, a second execution of the command does nothing.
            if (!e.EntityView.States.IsActive(e.EntityView.DemandeOuvertureAffectationRglt))
            {
                // The flag is set before the try so the finally below removes it even if the modal
                // or a strategy call throws.
                e.EntityView.States.Include(e.EntityView.DemandeOuvertureAffectationRglt);
                try
                {
                    // Pushes the focused editor's pending value into the bound source, so the
                    // amounts and label read below include what was just typed.
                    BindingHelper.UpdateSourceFromFocusedElement();
                    SaisieEcritures.MouvementUIView mouvementView = null;
                    // mouvementView stays null when no movement view exists, and a null view rules
                    // out the label copy further down.
                    if (e.EntityView.EstMouvementUIViewInstancie())
                    {
                        mouvementView = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem;
                    }
                    MouvementUI mouvementCourant = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;
                    // The strategy receives the current movement and the lettering list built so
                    // far in this session, and returns the allocation parameters, including the
                    // unlettered movements to offer.
                    BusinessResult<ParamRgltLettrage> resultInit = e.EntityView.MouvementStrategieBase.InitialiserParamRgltLettrage(mouvementCourant, e.EntityView._listeMvtInfosLettrage);
                    if (e.EntityView.CheckBusinessResult(resultInit))
                    {
                        BusinessResult<ParamSaisieEcritures> resultParam = e.EntityView.FournisseurDonneesEcriture.DonnerParamEcriture();
                        // The modal opens only when both results succeed, at least one unlettered
                        // movement exists, and the entry parameters enable allocation during entry
                        // (AffecterRgltEnCoursSaisie). Otherwise the command ends without any
                        // change.
                        if (e.EntityView.CheckBusinessResult(resultParam) && resultInit.Value != null && resultInit.Value.ListeMvtNonLettre.Count > 0 && resultParam.Value != null && resultParam.Value.AffecterRgltEnCoursSaisie)
                        {
                            MvtInfosLettrage mvtInfoLettrage = UIFormProxy<SaisieAffectationRgltLettrageFormProxy>.Instance.ShowModal(resultInit.Value);
                            // A null return means the modal was closed without a choice, and
                            // earlier lettering is kept.
                            if (mvtInfoLettrage != null)
                            {
                                // Earlier lettering for this movement is removed before the new
                                // choice is recorded, so reopening the modal replaces the choice
                                // instead of adding to it. A returned value with a null Lettrage
                                // therefore just clears the allocation.
                                e.EntityView.SupprimerLettrageExistant(mouvementCourant.Id);
                                if (mvtInfoLettrage.Lettrage != null)
                                {
                                    e.EntityView._listeMvtInfosLettrage.Add(mvtInfoLettrage);
                                    // The label is copied only when the lettering pairs exactly
                                    // two movements, one of which is the current movement. The
                                    // current label must also be empty, a label to take over must
                                    // exist, and the user must have update right on the label.
                                    // Example: lettering {current, invoice} copies the invoice
                                    // label, but lettering three movements copies nothing.
                                    if (mvtInfoLettrage.Lettrage.ListeMvt != null && mvtInfoLettrage.Lettrage.ListeMvt.Count == 2 && mvtInfoLettrage.Lettrage.ListeMvt.Exists(mvt => mvt.Id.IsEqual(mouvementCourant.Id)) && mouvementView != null && string.IsNullOrEmpty(mouvementView.Libelle) && !string.IsNullOrEmpty(mvtInfoLettrage.LibelleMvtAReprendre) && e.EntityView.CurrentItems.CurrentItem.MouvementLibelleRightType == RightType.Update)
                                    {
                                        // Recopie du libellé du mvt lettré dans libellé du mvt courant si celui-ci n'est pas saisi
                                        mouvementView.BeginEdit();
                                        // BeginEdit just before puts the movement view in edit
                                        // mode, so this assignment goes through the view's normal
                                        // edit cycle.
                                        mouvementView.Libelle = mvtInfoLettrage.LibelleMvtAReprendre;
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Clearing the flag reopens the command. Resetting
                    // EstMontantDebitCreditChanged keeps TraitementSuiteCreationMouvement from
                    // starting allocation again for the same amount change.
                    e.EntityView.States.Exclude(e.EntityView.DemandeOuvertureAffectationRglt);
                    // le m-a-j du montant avait été provoqué alors que l'activation du bouton Affectation réglement n'était pas possible (si-après c'est bon)
                    e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstMontantDebitCreditChanged = false;
                }

            }
        }

        /// <summary>
        /// Supprime le lettrage et règlement associé à la ligne de saisie qui vient d'être supprimée de l'interface.
        /// </summary>
        /// <param name="mouvementId">valeur du mouvement identifiant le lettrage.</param>
        private void SupprimerLettrageExistant(Guid mouvementId)
        {
            if (_listeMvtInfosLettrage.Count > 0)
            {
                // A lettering entry belongs to a movement when the first movement in its ListeMvt
                // has that Id. The Count check skips the scan when the list is empty.
                _listeMvtInfosLettrage.RemoveWhere(m => m.Lettrage.ListeMvt.First().Id.IsEqual(mouvementId));
            }
        }

        /// <summary>
        /// Obtient la commande capable de gérer la saisie des échéances du mouvement courant
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantCredit")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantDebit")]
        public ViewCommand EcheancesCommand => GetValue(EcheancesCommandProperty);

        /// <summary>
        /// Retourne vrai si l'écheance donnée peut être saisie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void EcheancesCommandProperty_CanExecute(object sender, Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
        {
            // This configuration switch is checked first. When it is off, the command is disabled
            // whatever the current movement.
            if (!e.EntityView.CommandesMvtAccessiblesParDefaut)
            {
                // Accès aux commandes non autorisées(configuration DCO)
                e.CanExecute = false;
                return;
            }

            // If any link in the chain down to the current movement is null, this method does not
            // assign CanExecute.
            if (e.EntityView != null && e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null && e.EntityView.CurrentItems.CurrentItem.ListeMouvement != null && e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
            {
                MouvementUI mouvementUICourant = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;
                if (mouvementUICourant != null)
                {
                    // Permission depends on the dossier, exercise and account of the movement.
                    // That is why the command declares a dependency on CompteId, so it is
                    // re-evaluated when the account changes.
                    BusinessResult<bool> estAccesAutoSaisieEcheance = e.EntityView.MouvementStrategieBase.EstSaisieEcheancePossible(mouvementUICourant.DossierId, mouvementUICourant.ExerciceId, mouvementUICourant.CompteId);
                    e.EntityView.CheckBusinessResult(estAccesAutoSaisieEcheance);
                    // When the strategy call fails, its errors go through CheckBusinessResult and
                    // CanExecute is not assigned here.
                    if (estAccesAutoSaisieEcheance.IsSuccess)
                    {
                        e.CanExecute = estAccesAutoSaisieEcheance.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Ouvre le popup des échéances moyennes de paiement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void EcheancesCommandProperty_Execute(object sender, Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            // If updating the source from the focused element returns false, no popup opens.
            if (BindingHelper.UpdateSourceFromFocusedElement())
            {
                // The entry and the movement are taken through DeepCopy, and the popup and
                // strategies work on those objects. The view items only receive the results
                // through SetValues, after OK and a successful update.
                EcritureUI ecritureUICourant = e.EntityView.CurrentItems.CurrentItem.UpdatingEntity.DeepCopy();
                MouvementUI mouvementUICourant = CloneableManager.DeepCopy<MouvementUI>(e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity);
                // Work continues only if the amount check succeeds. The same result object is
                // reused at the end to carry the invalid due-date error.
                BusinessResult resultMontantNonZero = e.EntityView.MouvementStrategieBase.EstMontantNegatifOuNul(mouvementUICourant.MontantDebit, mouvementUICourant.MontantCredit);
                e.EntityView.CheckBusinessResult(resultMontantNonZero);
                if (resultMontantNonZero.IsSuccess)
                {
                    // Création des paramètres de l'écran des echéances MPM
                    ParamEcheanceMouvement param = new ParamEcheanceMouvement();
                    // Starts with an empty list so the popup gets a list even when the movement
                    // has no due dates yet.
                    param.ListeEcheanceMvtUI = new List<EcheanceMouvementUI>();
                    param.DossierId = mouvementUICourant.DossierId;
                    param.ExerciceId = mouvementUICourant.ExerciceId;
                    param.MouvementId = mouvementUICourant.Id;
                    param.ProvenanceEcriture = ecritureUICourant.ProvenanceEcriture;

                    // Recherche du compte du mouvement
                    BusinessResult<Compte> resultCompteMouvement = e.EntityView.FournisseurDonneesEcriture.DonnerCompte(ecritureUICourant.DossierId, ecritureUICourant.ExerciceId, mouvementUICourant.CompteId, NiveauContenuCompte.LibelleCompteRapide);
                    // If the account lookup fails, CompteMouvement is left unset but the popup
                    // still opens.
                    if (e.EntityView.CheckBusinessResult(resultCompteMouvement))
                    {
                        param.CompteMouvement = resultCompteMouvement.Value;
                    }

                    // Calcul de l'échéance par défaut s'il n'y a aucune échéance mvt
                    if (!mouvementUICourant.ListeEcheanceMouvement.HasElement())
                    {
                        // With no existing due dates, the strategy computes a first due date. Its
                        // payment account, date and payment mode become the default values
                        // (VPD...) for the popup's first row.
                        BusinessResult<EcheanceMouvementUI> resultInitEcheance = e.EntityView.EcritureStrategieBase.InitialiserPremiereEcheanceMvt(ecritureUICourant, mouvementUICourant);
                        if (e.EntityView.CheckBusinessResult(resultInitEcheance))
                        {
                            param.VPDCompteReglementIdPremiereLigneEcheance = resultInitEcheance.Value.CompteReglementId;
                            param.VPDDateEcheancePremiereLigneEcheance = resultInitEcheance.Value.DateEcheance;
                            param.VPDModeReglementIdPremiereLigneEcheance = resultInitEcheance.Value.ModeReglementId;
                        }
                    }
                    else // s'il y a des échéances mvt, elle sont récupérée 
                    {
                        // The popup edits this list, and the result is read back from
                        // param.ListeEcheanceMvtUI after OK.
                        param.ListeEcheanceMvtUI = mouvementUICourant.ListeEcheanceMouvement;
                    }

                    // Récupération du montant mvt 
                    if (mouvementUICourant.MontantDebit != null)
                    {
                        // Debit takes priority and credit is used only when debit is null.
                        // Example: debit 120.00 with null credit gives 120.00; when both are null,
                        // MontantMouvement is not set.
                        param.MontantMouvement = mouvementUICourant.MontantDebit.Value;
                    }
                    else if (mouvementUICourant.MontantCredit != null)
                    {
                        param.MontantMouvement = mouvementUICourant.MontantCredit.Value;
                    }

                    // Récupération de la précision de la devise
                    param.PrecisionDevise = e.EntityView.CurrentItems.CurrentItem.PrecisionDevise;

                    //Ouverture de l'écran des échéances mvt
                    if (UIFormProxy<SaisieEcheanceMouvementFormProxy>.Instance.ShowModal(param) == DialogResult.OK)
                    {
                        // The list edited in the popup is put back on the movement before the
                        // strategy updates the entry's due-date data from it.
                        mouvementUICourant.ListeEcheanceMouvement = param.ListeEcheanceMvtUI;
                        if (e.EntityView.CheckBusinessResult(e.EntityView.EcritureStrategieBase.MAJEcheanceEcriture(ecritureUICourant, mouvementUICourant)))
                        {
                            // The current entry is put into edit mode before the computed values
                            // are copied onto the view items.
                            e.EntityView.MettreEcritureCouranteEnEdition();
                            // The movement is written first, then the entry, both from the objects
                            // updated by MAJEcheanceEcriture.
                            e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.SetValues(mouvementUICourant, true);
                            e.EntityView.CurrentItems.CurrentItem.SetValues(ecritureUICourant, false);
                            foreach (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcheanceMouvement.EcheanceMouvementUIView echeanceMouvementUIView in e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.ListeEcheanceMouvement)
                            {
                                // Each due-date view is validated after the write-back. The first
                                // invalid one adds EcheanceNonValide to the reused result, reports
                                // it on the movement view, and stops the loop.
                                if (!echeanceMouvementUIView.Validate())
                                {
                                    resultMontantNonZero.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Ecritures.EcrituresErrors.EcheanceNonValide");
                                    e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CheckBusinessResult(resultMontantNonZero);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Méthode appelée sur le double clic pour affiher la saisie des echeances si sur la colonne concernée (mettre dans methode publiques pour le plugin)
        /// </summary>
        public void DoubleClicSaisieEcheance()
        {
            // Opens the due-date entry only when the strategy reports the due-date column of the
            // current movement as filled and the command can run. The same Execute path as the
            // command itself is used.
            if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ListeMouvement != null && CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null && MouvementStrategieBase.EstColEcheanceMvtRenseignee(CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity) && EcheancesCommand.CanExecute(null))
            {
                EcheancesCommand.Execute(null);
            }
        }

        /// <summary>
        /// A appeler pour affichage auto des echeances si necessaire
        /// </summary>
        /// <returns>vrai si affichage</returns>
        public bool LancementAutoSaisieEcheance()
        {
            bool aPopupEcheance = false;

            // HasElement also rules out an empty movement list before the strategy is asked.
            if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ListeMouvement != null && CurrentItems.CurrentItem.ListeMouvement.HasElement() && CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
            {
                BusinessResult<bool> estAccesAutoPopupEcheance = EcritureStrategieBase.EstAccesAutoSaisieEcheancePossible(CurrentItems.CurrentItem.UpdatingEntity, CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity);
                CheckBusinessResult(estAccesAutoPopupEcheance);

                // Three conditions must all hold: the strategy call succeeded, it allows the
                // automatic popup, and EcheancesCommand is enabled.
                if (estAccesAutoPopupEcheance.IsSuccess && estAccesAutoPopupEcheance.Value && EcheancesCommand.CanExecute(null))
                {
                    EcheancesCommand.Execute(null);
                    aPopupEcheance = true;
                }
            }

            return aPopupEcheance;
        }

        /// <summary>
        /// Initialise la première ligne de l'écheance si est en création.
        /// </summary>
        /// <returns>vrai si il y a une popup echeance à saisir</returns>
        public bool InitialiserEcheanceMouvement()
        {
            bool aPopopuEcheance = false;

            // Same guard chain as the other due-date entry points, requiring a non-empty movement
            // list with a current movement.
            if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ListeMouvement != null && CurrentItems.CurrentItem.ListeMouvement.HasElement() && CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
            {
                EcritureUI ecritureUICourant = CurrentItems.CurrentItem.UpdatingEntity;
                MouvementUI mouvementUICourant = CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;

                // The strategy works directly on the UpdatingEntity objects, and the boolean it
                // returns says whether a due-date popup is pending.
                BusinessResult<bool> result = EcritureStrategieBase.InitialiserEcheanceMouvement(ecritureUICourant, mouvementUICourant);
                if (CheckBusinessResult(result))
                {
                    // On success, the entry and then the movement are copied back onto their view
                    // items so the initialised due-date values appear on screen.
                    CurrentItems.CurrentItem.SetValues(ecritureUICourant, false);
                    CurrentItems.CurrentItem.ListeMouvement.CurrentItem.SetValues(mouvementUICourant, true);
                }

                // LancementSaisieEcheance uses this value: true means the due-date step is already
                // handled and no other popup check runs.
                aPopopuEcheance = result.Value;
            }

            return aPopopuEcheance;
        }

        /// <summary>
        /// Effectue la suite a faire apres la création d'une ligne de mouvement
        /// </summary>
        public void TraitementSuiteCreationMouvement()
        {
            // il faut que le montant est bien changé
            if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ListeMouvement != null && CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null && CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstMontantDebitCreditChanged)
            {
                // aussi faut-il que si un montant est bien rempli : cela arriverait il avec un montant nul? (à priori, c'est impossible mais on ne sait jamais)
                if (CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantDebit.HasValue || CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantCredit.HasValue)
                {
                    // Allocation is offered only after an amount change with a debit or credit
                    // value present. The command's own guard also blocks re-entry.
                    if (AffecterReglementCommand.CanExecute(null))
                    {
                        AffecterReglementCommand.Execute(null);
                    }
                }
            }

            // The fixed-asset step runs before the due-date step.
            LancerOuvertureImmo();

            LancementSaisieEcheance();

            // procéder à la saisie emprunt  si saizie depuis l'ecran saisie emprunt (et pas par remboursement emprunt)
            if (EstMouvementUIViewInstancie())
            {
                // Loan entry always runs when a movement view exists. The repayment calls are
                // skipped while RembEmpruntContratEnCours is active, so a repayment flow does not
                // start itself again.
                AppelSaisieEmprunt(true);

                if (!States.IsActive(RembEmpruntContratEnCours))
                {
                    AppelRemboursementEmprunt(true);
                    AppelRemboursementContrat(true);
                }
            }

            // Mouvement analytique controlle ok
            estcontroleAnalytiqueAFaire = false;

            // si le mouvement demande à l'ouverture de l'affectation
            if (EstMouvementUIViewInstancie() && CurrentItems.CurrentItem.ListeMouvement.CurrentItem.OuvrirAffectationAnalytiqueFinLigne)
            {
                // estcontroleAnalytiqueAFaire becomes true only if the analytic allocation command
                // actually ran.
                if (SaisirRepartitionAnalytiqueCommand.CanExecute(null))
                {
                    SaisirRepartitionAnalytiqueCommand.Execute(null);
                    estcontroleAnalytiqueAFaire = true;
                }
                // The request flag is cleared whether or not the command ran, so the analytic
                // allocation is requested once per line.
                CurrentItems.CurrentItem.ListeMouvement.CurrentItem.OuvrirAffectationAnalytiqueFinLigne = false;
            }
        }

        /// <summary>
        /// Demande de paramétrage de la saisie d'immobilisation
        /// </summary>
        private Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.ParametrageSaisieImmobilisation ParametrageSaisieImmobilisation { get; set; }

        /// <summary>
        /// Tester si c'est le mouvementUiView est instancié?
        /// </summary>
        /// <returns></returns>
        private bool EstMouvementUIViewInstancie()
        {
            // Returns false for a missing entry, a null or empty movement list, or no current
            // movement. The other steps use it as their common precondition.
            return CurrentItems != null && CurrentItems.CurrentItem != null && !CurrentItems.CurrentItem.ListeMouvement.IsNullOrEmpty() && CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null;
        }


        ///<inheritdoc/>
        public void LancementSaisieEcheance()
        {
            // Echeances générées            
            if (!InitialiserEcheanceMouvement())
            {
                // Reached only when initialisation returned false. During an automatic addition or
                // a tab-driven addition only the "necessary" check applies; otherwise the
                // automatic-access check is used.
                if (States.IsActive(AjoutMouvementAutoEnCours) || States.IsActive(DemandeAjoutMvtParTabulation))
                {
                    LancementNecessaireSaisieEcheance();
                }
                else
                {
                    LancementAutoSaisieEcheance();
                }
            }
        }
        /// <summary>
        /// A appeler pour affichage auto des echeances nécessaires
        /// </summary>
        /// <returns>vrai si affichage</returns>
        public bool LancementNecessaireSaisieEcheance()
        {
            bool aPopupEcheance = false;

            if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ListeMouvement != null && CurrentItems.CurrentItem.ListeMouvement.HasElement() && CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
            {
                // Asks the strategy whether the due-date popup is required for the current entry
                // and movement. Unlike LancementAutoSaisieEcheance, this check is about necessity,
                // not permission.
                BusinessResult<bool> estAffichagePopupEcheanceNecessaire = EcritureStrategieBase.EstAffichageSaisieEcheanceNecessaire(CurrentItems.CurrentItem.UpdatingEntity, CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity);
                CheckBusinessResult(estAffichagePopupEcheanceNecessaire);

                // Same three-way condition as the automatic variant. A failed result or a disabled
                // command means no popup and a false return.
                if (estAffichagePopupEcheanceNecessaire.IsSuccess && estAffichagePopupEcheanceNecessaire.Value && EcheancesCommand.CanExecute(null))
                {
                    EcheancesCommand.Execute(null);
                    aPopupEcheance = true;
                }
            }

            return aPopupEcheance;
        }

        /// <summary>
        /// Gets the command capable of handling the event which performs loan entry
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantCredit")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantDebit")]
        public ViewCommand SaisieEmpruntCommand => GetValue(SaisieEmpruntCommandProperty);

        #endregion

        /// <summary>
        /// Lance la saisie d'immobilisation associée au mouvement courant si nécessaire
        /// </summary>
        private void LancerOuvertureImmo()
        {
            // When the web fixed-asset module is active, only this branch runs. A movement whose
            // account is outside the fixed-asset range then gets no fixed-asset step at all.
            if (SaisieImmobilisationHelper.EstModuleImmobilisationWebActif)
            {
                if (EstMouvementUIViewInstancie())
                {
                    // The account is loaded at the LibellePlanComptable level, and its number is
                    // then tested against the fixed-asset account range.
                    BusinessResult<Compte> busResCompte = FournisseurDonneesEcriture.DonnerCompte(CurrentItems.CurrentItem.DossierId, CurrentItems.CurrentItem.ExerciceId, CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId, NiveauContenuCompte.LibellePlanComptable);

                    if (CheckBusinessResult(busResCompte) && busResCompte.Value != null && SaisieImmobilisationHelper.EstCompteDansIntervalleCompteImmobilisation(busResCompte.Value.CompteInfosBase.Compte))
                    {
                        // Captures the account, amounts, label, first quantity and the entry's
                        // invoice and document dates as they were entered, for the web fixed-asset
                        // creation.
                        ParametrageSaisieImmobilisation = new MigrationsVersWeb.Immobilisations.ParametrageSaisieImmobilisation()
                        {
                            Compte = busResCompte.Value.CompteInfosBase.Compte,
                            MontantCredit = CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantCredit,
                            MontantDebit = CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantDebit,
                            Libelle = CurrentItems.CurrentItem.ListeMouvement.CurrentItem.Libelle,
                            Quantite = CurrentItems.CurrentItem.ListeMouvement.CurrentItem.Quantite1,
                            DateFacture = CurrentItems.CurrentItem.DateFacture,
                            DatePiece = CurrentItems.CurrentItem.DatePiece
                        };

                        // Figer les valeurs saisies
                        SaisieImmobilisationHelper.FigerInformationSaisieCreationImmobilisationWeb(ParametrageSaisieImmobilisation);
                        // Returns right after freezing the parameters; the interop branch is never
                        // reached on this path.
                        return;
                    }
                }
            }
            else if (ApplicationHelper.EstInteropAutorise)
            {
                // Through interop, a disposal is opened when the movement allows it; in every
                // other case this branch falls back to fixed-asset creation.
                if (EstMouvementUIViewInstancie() && OuvrirCessionPossible())
                {
                    OuvertureCessionImmo(true);
                    return;
                }
                else
                {
                    OuvertureCreationImmo();
                }
            }
        }
    }
}
