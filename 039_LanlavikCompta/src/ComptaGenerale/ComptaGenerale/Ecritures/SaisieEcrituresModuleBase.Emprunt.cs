/*
 * Drives the loan actions of the entry view: creating a loan from the current movement, repaying a
 * loan, and a contract repayment check. Each CanExecute handler walks from the current entry to
 * its current movement, pushes the focused control's value unless the current column is the
 * account one, then asks MouvementStrategieBase whether the action is allowed for the movement's
 * DossierId, ExerciceId, CompteId, amount and the entry's DeviseId. Execute handlers build
 * parameters through EcritureStrategieBase, open a form through EmpruntFormManager and copy the
 * returned movement data back into the grid, inserting extra movements when repaying.
 * AppelSaisieEmprunt and AppelRemboursementEmprunt gate automatic calls on a changed amount on a
 * confirmed entry and clear EstMontantDebitCreditChanged afterwards.
 */
#region Using

using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using Lanlavik;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Messaging;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System.Linq.Expressions;

using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public abstract partial class SaisieEcrituresModuleBase
    {
        #region Emprunt

        /// <summary>
        /// Enables loan creation only when the whole chain down to the current movement exists and
        /// the strategy answers a successful true; any other outcome leaves e.CanExecute unchanged.
        /// </summary>
        private static void SaisieEmpruntCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
        {
            if (e.EntityView != null &&
                e.EntityView.CurrentItems != null &&
                e.EntityView.CurrentItems.CurrentItem != null &&
                e.EntityView.CurrentItems.CurrentItem.ListeMouvement != null &&
                e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
            {
                // When the account column is current, the binding update is skipped; otherwise
                // UpdateSourceFromFocusedElement must return true, so a false return stops the
                // check here.
                if (e.EntityView.EstColonneCouranteSurCompte ||
                    BindingHelper.UpdateSourceFromFocusedElement())
                {
                    // The check reads UpdatingEntity, the same object the Execute handler later
                    // fills, so both work on the values held by the movement being edited.
                    var _mouvementUI = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;
                    if (_mouvementUI != null)
                    {
                        // Creation is judged on MontantCredit; the business result is passed to
                        // CheckBusinessResult before its value is looked at.
                        var _reponse = e.EntityView.MouvementStrategieBase.EstCreationEmpruntPossible(_mouvementUI.DossierId, _mouvementUI.ExerciceId, _mouvementUI.CompteId, _mouvementUI.MontantCredit, e.EntityView.CurrentItems.CurrentItem.DeviseId);
                        e.EntityView.CheckBusinessResult(_reponse);
                        // Both conditions are needed: a failed response never enables the command,
                        // whatever its Value holds.
                        if (_reponse.IsSuccess && _reponse.Value)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// No null checks on the CurrentItems chain here; the handler relies on the CanExecute
        /// guard having passed. Creation passes SensMontant.Debit, whereas the repayment handler
        /// passes SensMontant.Credit.
        /// </summary>
        private static void SaisieEmpruntCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            var _ecritureUI = e.EntityView.CurrentItems.CurrentItem.UpdatingEntity;
            var _mouvementUI = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;
            var _resultat = e.EntityView.EcritureStrategieBase.InitialiserParamEmpruntContrat(_ecritureUI, _mouvementUI, SensMontant.Debit);
            if (e.EntityView.CheckBusinessResult(_resultat) && _resultat.Value != null)
            {
                // The form is only opened when the parameters were built successfully and are not
                // null.
                var _resultatEmprunt = EmpruntFormManager.OuvrirSaisieEmprunt(_resultat.Value);
                if (e.EntityView.CheckBusinessResult(_resultatEmprunt))
                {
                    // Only the first element of ListeInfoAlimentationMouvement is used; a null
                    // value or an empty list leaves the movement untouched.
                    if (_resultatEmprunt.Value != null && _resultatEmprunt.Value.ListeInfoAlimentationMouvement.Count > 0)
                    {
                        var _infoMvt = _resultatEmprunt.Value.ListeInfoAlimentationMouvement[0];
                        _mouvementUI.Libelle = _infoMvt.Libelle;
                        _mouvementUI.Numero = _infoMvt.Numero;
                        _mouvementUI.MontantCredit = _infoMvt.Montant;

                        //Mettre l'écriture courante en édition
                        e.EntityView.MettreEcritureCouranteEnEdition();
                        // SetValues runs after MettreEcritureCouranteEnEdition, so the label,
                        // number and credit amount are written into an entry already in edit mode.
                        e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.SetValues(_mouvementUI, false);
                    }
                }
            }

            // The flag is cleared whatever the outcome, including a failed or empty result, so the
            // same amount change does not trigger another automatic call.
            e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstMontantDebitCreditChanged = false;
        }

        /// <summary>
        /// A manual call (appelAuto false) skips the amount checks. An automatic call needs all
        /// three: a changed amount, a MontantCredit value and an entry in state Confirmee; for
        /// example, entering a credit of 500 on a confirmed entry passes, while an unchanged amount
        /// does nothing.
        /// </summary>
        public void AppelSaisieEmprunt(bool appelAuto)
        {
            if ((!appelAuto) || ((CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstMontantDebitCreditChanged) && 
                CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantCredit.HasValue && 
                (EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem) == EtatEcriture.Confirmee))) 
            {
                if (SaisieEmpruntCommand.CanExecute(null))
                {
                    // Loan creation always asks for confirmation, for manual and automatic calls
                    // alike.
                    if (DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.ConfirmCreationEmprunt", CultureInfo.CurrentCulture)) == MessageBoxResult.OK)
                    {
                        SaisieEmpruntCommand.Execute(null);
                    }
                    // Cleared whether the user confirms or cancels, but only when the command
                    // could execute.
                    CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstMontantDebitCreditChanged = false;
                }
            }
        }

        #endregion

        #region RembourserEmpruntCommand

        /// <summary>
        /// Unlike loan creation, a successful response sets e.CanExecute directly to its Value, so
        /// it can be set to false as well as true.
        /// </summary>
        private static void RembourserEmpruntCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
        {
            if (e.EntityView != null &&
                e.EntityView.CurrentItems != null &&
                e.EntityView.CurrentItems.CurrentItem != null &&
                e.EntityView.CurrentItems.CurrentItem.ListeMouvement != null &&
                e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
            {
                if (e.EntityView.EstColonneCouranteSurCompte ||
                    BindingHelper.UpdateSourceFromFocusedElement())
                {
                    // e.Parameter must be a boxed short; null or a value of another type fails on
                    // this unboxing. AppelRemboursementEmprunt passes
                    // IntervalleRules.CodeInterv_97_CptesRembtEmpruntAuto.
                    var _estAppelAuto = (short)e.Parameter;
                    var _mouvementUI = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;
                    if (_mouvementUI != null)
                    {
                        // The parameter code is forwarded as the automatic-call indicator together
                        // with MontantCredit.
                        var _reponse = e.EntityView.MouvementStrategieBase.EstRemboursementEmpruntPossible(_mouvementUI.DossierId, _mouvementUI.ExerciceId, _mouvementUI.CompteId, _estAppelAuto, _mouvementUI.MontantCredit, e.EntityView.CurrentItems.CurrentItem.DeviseId);
                        e.EntityView.CheckBusinessResult(_reponse);
                        if (_reponse.IsSuccess)
                        {
                            e.CanExecute = _reponse.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// RembEmpruntContratEnCours stays active for the whole run; the finally block removes it
        /// and clears the amount-changed flag even when an exception or the early return occurs.
        /// </summary>
        private static void RembourserEmpruntCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            e.EntityView.States.Include(e.EntityView.RembEmpruntContratEnCours);
            try
            {
                // _resultatFinal accumulates every step's result; the loop breaks at the first
                // failure and the combined result is reported once at the end.
                var _resultatFinal = new BusinessResult();
                var _ecritureUI = e.EntityView.CurrentItems.CurrentItem.UpdatingEntity;
                var _mouvementUI = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;

                var _resultat = e.EntityView.EcritureStrategieBase.InitialiserParamEmpruntContrat(_ecritureUI, _mouvementUI, SensMontant.Credit);
                _resultatFinal.Merge(_resultat);

                // The merged result is tested, so any failure from InitialiserParamEmpruntContrat
                // stops before the form opens.
                if (_resultatFinal.IsSuccess && _resultat.Value != null)
                {
                    var _resultatEmprunt = EmpruntFormManager.OuvrirRemboursementEmprunt(_resultat.Value);
                    // A null return from the form skips all movement updates and renumbering.
                    if (_resultatEmprunt != null)
                    {
                        //Mise à jour du premier mouvement
                        var _indiceCourant = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentPosition;
                        // The first list element fills the movement the user typed on; every later
                        // element with a non-zero amount becomes a new movement.
                        var _estPremierMouvement = true;
                        foreach (InfoAlimentationMouvement _infoMouvement in _resultatEmprunt.ListeInfoAlimentationMouvement)
                        {
                            //Premier mouvement (sur le compte saisie)
                            if (_estPremierMouvement)
                            {
                                #region Mouvement principal

                                // The current movement's own Libelle is passed as label, for this
                                // and for every added movement.
                                _resultatFinal.Merge(e.EntityView.EcritureStrategieBase.AlimenterMvtRembEmpruntContrat(_mouvementUI, _infoMouvement, _mouvementUI.Libelle, e.EntityView.EstColonneMontantTVAVisible, e.EntityView.TailleNoCompte));

                                if (!_resultatFinal.IsSuccess)
                                    break;

                                //Mettre l'écriture courante en édition
                                e.EntityView.MettreEcritureCouranteEnEdition();
                                e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.SetValues(_mouvementUI, false);
                                _estPremierMouvement = false;

                                #endregion
                            }
                            //Mouvements avec le compte de banque remboursement emprunt / emprunt créé
                            //Evite le cas où le montant du remboursement est égal à zéro.
                            else if (_infoMouvement.Montant != 0.0M)
                            {
                                #region Mouvement de contre-valeur sur le compte banque de l'emprunt

                                // Each added movement is initialised like a normal new line: same
                                // Jour and entry, the folder context's account number size, and
                                // the previous entry.
                                MouvementUI _nouveauMouvement = new MouvementUI();
                                var _ecriturePrecedente = e.EntityView.RecuperationEcriturePrecedente();
                                // estAjoutAuto is true only when a previous entry exists and its
                                // Id is not in _listeEcrituresChargeesId.
                                bool estAjoutAuto = (_ecriturePrecedente != null) && (!e.EntityView._listeEcrituresChargeesId.Contains(_ecriturePrecedente.Id));
                                _resultatFinal.Merge(e.EntityView.EcritureStrategieBase.InitialiserMouvement(_nouveauMouvement, _mouvementUI.Jour, _ecritureUI,
                                    e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, false, true, _ecriturePrecedente, estAjoutAuto,
                                    e.EntityView.ContexteLibelleAuto));
                                if (!_resultatFinal.IsSuccess)
                                    break;

                                _resultatFinal.Merge(e.EntityView.EcritureStrategieBase.AlimenterMvtRembEmpruntContrat(_nouveauMouvement, _infoMouvement, _mouvementUI.Libelle, e.EntityView.EstColonneMontantTVAVisible, e.EntityView.TailleNoCompte));
                                if (!_resultatFinal.IsSuccess)
                                    break;

                                //Sauvegarder le mouvement
                                e.EntityView.States.Include(e.EntityView.AjoutMouvementAutoEnCours);
                                try
                                {
                                    // The state given to the insertion comes from
                                    // DonnerEtatAjoutMouvement, based on EstRecapTVAAAfficher and
                                    // the new movement's TypeMouvementTVA.
                                    e.EntityView.CurrentItems.CurrentItem.ListeMouvement.InsertEntity(e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentPosition + 1, _nouveauMouvement, DonnerEtatAjoutMouvement(e.EntityView.EstRecapTVAAAfficher, _nouveauMouvement.TypeMouvementTVA));
                                }
                                finally
                                {
                                    // The finally removes AjoutMouvementAutoEnCours even if
                                    // InsertEntity throws, checking first that it is still active.
                                    if (e.EntityView.States.IsActive(e.EntityView.AjoutMouvementAutoEnCours))
                                        e.EntityView.States.Exclude(e.EntityView.AjoutMouvementAutoEnCours);
                                }
                                #endregion
                            }

                        }

                        // Renumbering starts one after the captured position and runs even when
                        // the loop broke early; with the current movement at 2, movements from 3
                        // onward are renumbered.
                        e.EntityView.RenumeroterMouvementsSuiteInsertion(_indiceCourant + 1);

                    }

                }

                // DonneeIntrouvable violations are shown as a warning and the return skips
                // CheckBusinessResult, so other violations in the same result are not reported.
                if (_resultatFinal.HasViolations(BusinessErrorKindsCompta.Common.DonneeIntrouvable))
                {
                    DialogBox.Warning(_resultatFinal.GetAllViolationMessages(BusinessErrorKindsCompta.Common.DonneeIntrouvable));
                    return;
                }


                e.EntityView.CheckBusinessResult(_resultatFinal);
            }
            finally
            {
                e.EntityView.States.Exclude(e.EntityView.RembEmpruntContratEnCours);
                e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstMontantDebitCreditChanged = false;

            }
        }

        /// <summary>
        /// Mirror of AppelSaisieEmprunt, but the automatic path requires a MontantDebit value and
        /// asks for confirmation only on automatic calls; a manual call executes straight away once
        /// CanExecute agrees.
        /// </summary>
        public void AppelRemboursementEmprunt(bool appelAuto)
        {
            if ((!appelAuto) || ((CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstMontantDebitCreditChanged) && 
                CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantDebit.HasValue && 
                (EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem) == EtatEcriture.Confirmee))) 
            {
                if (RembourserEmpruntCommand.CanExecute(IntervalleRules.CodeInterv_97_CptesRembtEmpruntAuto))
                {
                    if (!appelAuto || DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.ConfirmRembEmprunt", CultureInfo.CurrentCulture)) == MessageBoxResult.OK)
                    {
                        // Execute receives null; the repayment handler does not read its
                        // parameter.
                        RembourserEmpruntCommand.Execute(null);
                    }
                    CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstMontantDebitCreditChanged = false;
                }
            }
        }

        /// <summary>
        /// The command depends on the entry and movement positions, the account and both amounts of
        /// the current movement.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantCredit")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantDebit")]
        public ViewCommand RembourserEmpruntCommand { get { return GetValue(RembourserEmpruntCommandProperty); } }

        #endregion

        #region Remboursement garantie

        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantCredit")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantDebit")]
        public ViewCommand RembourserContratCommand { get { return GetValue(RembourserContratCommandProperty); } }

        /// <summary>
        /// Same guard chain as the other commands; e.CanExecute becomes true only when
        /// CheckBusinessResult returns true for the response and its Value is true.
        /// </summary>
        private static void RembourserContratCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
        {
            if (e.EntityView != null &&
                e.EntityView.CurrentItems != null &&
                e.EntityView.CurrentItems.CurrentItem != null &&
                e.EntityView.CurrentItems.CurrentItem.ListeMouvement != null &&
                e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
            {
                if (e.EntityView.EstColonneCouranteSurCompte ||
                    BindingHelper.UpdateSourceFromFocusedElement())
                {
                    var _mouvementUI = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;
                    if (_mouvementUI != null)
                    {
                        // Contract repayment is checked against MontantCredit and the entry's
                        // DeviseId.
                        var _reponse = e.EntityView.MouvementStrategieBase.EstRemboursementContratPossible(_mouvementUI.DossierId, _mouvementUI.ExerciceId, _mouvementUI.CompteId, _mouvementUI.MontantCredit, e.EntityView.CurrentItems.CurrentItem.DeviseId);
                        e.EntityView.CheckBusinessResult(_reponse);
                        if (e.EntityView.CheckBusinessResult(_reponse) && _reponse.Value)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
