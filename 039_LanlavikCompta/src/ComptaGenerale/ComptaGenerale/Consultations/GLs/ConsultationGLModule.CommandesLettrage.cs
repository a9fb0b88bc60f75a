/*
 * Manages manual lettering and un-lettering of the movement lines shown in the general-ledger
 * consultation, both as view commands and as the helpers those commands call. Un-lettering
 * collects the selected movements into a LettrageManuel request, checks that they all belong to
 * one single lettrage, and then clears or removes the matching display lines. The command handlers
 * first check the external-application flag and save any pending edit before they act. Manual
 * selection works out a provisional lettering code and ticks every displayed line that is a
 * candidate and not yet lettered. LettrageManuelUIManager holds the selection and modification
 * state that all these steps share.
 */
using System;
using System.Collections.Generic;


using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    public partial class ConsultationGLModule : ConsultationGLModuleBase, IConsultationMvtUIIntegration
    {
        /// <summary>
        /// Adds each selected movement to lettrageManuel and returns the distinct lettrage ids
        /// those movements belong to. The call succeeds only when every line is lettered and
        /// exactly one lettrage id comes out. For example, two lines lettered A plus one lettered B
        /// give [A, B], which fails with the multiple-lettrage error.
        /// </summary>
        private BusinessResult<List<Guid>> ConstruireMvtDelettrage(List<Guid> listeMouvementId, LettrageManuel lettrageManuel)
        {
            // Value starts as an empty list, so the duplicate checks and the count checks below
            // can rely on it even when errors are added.
            var listeLettrageId = new BusinessResult<List<Guid>> { Value = new List<Guid>() };
            if (listeMouvementId.HasElement())
            {
                // lettrageManuel is changed in place, so entries added for earlier lines stay in
                // it even if a later line triggers the error break.
                foreach (var ligne in DonnerListeMvtView(listeMouvementId))
                {
                    // A line without a lettrage makes the whole request invalid, and the loop
                    // stops at that line without examining the rest.
                    if (ligne.LettrageId.HasValue)
                    {
                        // Stockage de l'id du mouvement à délettrer
                        if (lettrageManuel.ListeDelettrageMvtId.IndexOf(ligne.Id) == -1)
                        {
                            // The IndexOf guard keeps the list free of duplicates when an id
                            // repeats or when the same lettrageManuel is filled more than once.
                            lettrageManuel.ListeDelettrageMvtId.Add(ligne.Id);
                        }

                        // Récupération de l'id du lettrage
                        if (listeLettrageId.Value.IndexOf(ligne.LettrageId.Value) == -1)
                        {
                            // The number of distinct ids collected here decides which error, if
                            // any, is added after the loop.
                            listeLettrageId.Value.Add(ligne.LettrageId.Value);
                        }

                        // Stockage des infos de controle (vue modifiée entre temps?)
                        if (lettrageManuel.LettrageManuelInfoControle.Find(l => GuidHelper.IsEqual(l.MouvementId, ligne.Id)) == null)
                        {
                            // The lookup with GuidHelper.IsEqual keeps at most one control entry
                            // per movement. Each entry records both the lettrage and the écriture
                            // modification stamps that were seen on the displayed line.
                            lettrageManuel.LettrageManuelInfoControle.Add(new LettrageManuelInfoControle
                            {
                                MouvementId = ligne.Id,
                                EcritureId = ligne.EcritureId,
                                LettrageDtModif = ligne.LettrageDtModif,
                                EcritureDtModif = ligne.Ecriture.DateModification.Value
                            });
                        }
                    }
                    else
                    {
                        // The error is added before the break, so the IsSuccess check below skips
                        // the count checks.
                        listeLettrageId.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible, ConsultationGLUIRules.ObtenirResource("DelettrageImpossibleLigneNonLettree"));
                        break;
                    }
                }

                if (listeLettrageId.IsSuccess)
                {
                    // Lines drawn from two or more lettrages cannot be un-lettered together.
                    if (listeLettrageId.Value.HasMoreOneElement())
                    {
                        listeLettrageId.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible, ConsultationGLUIRules.ObtenirResource("DelettrageImpossibleLettrageMultiple"));
                    }
                    else if (!listeLettrageId.Value.HasElement())
                    {
                        // This branch is reached when ids were passed in but the loop produced no
                        // lettrage id, for example when no displayed view matches them.
                        listeLettrageId.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible, ConsultationGLUIRules.ObtenirResource("DelettrageImpossibleAucuneSelection"));
                    }
                }
            }
            else
            {
                // Empty input gets the same error as a selection that yields no lettrage.
                listeLettrageId.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible, ConsultationGLUIRules.ObtenirResource("DelettrageImpossibleAucuneSelection"));
            }
            return listeLettrageId;
        }

        /// <summary>
        /// Actualiser l'affichage dans les lignes de mouvement.
        /// </summary>
        /// <param name="listeLettrageId">Liste des identifiants</param>
        /// <param name="typeEcart"> Type de l'écart de lettrage.</param>
        private void ActualiserVisuelDelettrage(List<Guid> listeLettrageId, TypeEcartLettrage? typeEcart)
        {
            // Lines to delete are collected first and removed after the loop, because removing
            // them from ListeLigneConsultation inside the foreach would break the enumeration.
            var ListeLigneASupprimer = new List<LigneConsultationMvtUIView>();
            foreach (LigneConsultationMvtUIView ligne in ListeLigneConsultation)
            {
                // Only lines belonging to one of the un-lettered lettrages are touched. Lines with
                // no lettrage, or with a different one, keep their display values.
                if (ligne.LettrageId != null && listeLettrageId.IndexOf(ligne.LettrageId.Value) != -1)
                {
                    // The manager state is updated for each line before its display values change.
                    LettrageManuelUIManager.DelettrerLigne(ligne.LettrageId.Value, ligne.Id);
                    
                    // The set of provenances to delete depends on whether a gap type was given
                    // (!typeEcart.HasValue is passed). Lines whose écriture has one of those
                    // provenances are gap lines and are removed instead of being cleared.
                    if (ligne.Ecriture.ProvenanceEcriture.HasValue && LettrageRules.ProvenanceEcartASupprimer(!typeEcart.HasValue).IndexOf(ligne.Ecriture.ProvenanceEcriture.Value) != -1)
                    {
                        ListeLigneASupprimer.Add(ligne);
                    }
                    else
                    {
                        // All lettering fields are cleared with SetValueWithoutEdit, so the line
                        // is not put into edit mode. EstLettragePartiel goes back to false rather
                        // than null.
                        ligne.SetValueWithoutEdit(LigneConsultationMvtUIView.LettrageIdProperty, null);
                        ligne.SetValueWithoutEdit(LigneConsultationMvtUIView.LettrageDtModifProperty, null);
                        ligne.SetValueWithoutEdit(LigneConsultationMvtUIView.DateLettrageProperty, null);
                        ligne.SetValueWithoutEdit(LigneConsultationMvtUIView.CodeLettrageProperty, null);
                        ligne.SetValueWithoutEdit(LigneConsultationMvtUIView.CollaCreationLettrageProperty, null);
                        ligne.SetValueWithoutEdit(LigneConsultationMvtUIView.ModeLettrageIdProperty, null);
                        ligne.SetValueWithoutEdit(LigneConsultationMvtUIView.EstLettragePartielProperty, false);
                    }
                }
            }
            // Suppression des lignes d'écart de lettrage
            if (!ListeLigneASupprimer.IsNullOrEmpty())
            {
                // The refresh and the notification happen only when at least one gap line was
                // removed. A plain un-lettering stops after clearing the fields.
                ListeLigneConsultation.RemoveRange(ListeLigneASupprimer);

                // CurrentItem.EndEdit closes the edit on the entity after its line list has
                // changed, before the reload message goes out.
                CurrentItem.EndEdit();

                // The message is queued and then sent immediately, asking listeners to reload the
                // view entity before validation.
                NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.RechargerViewEntityAvantValidation);
                NotificationManager.EnvoyerMessages();
            }
        }

        #region LettrerEcart

        /// <summary>
        /// LettrerEcartCommand
        /// </summary>
        public ViewCommand LettrerEcartCommand { get { return GetValue(LettrerEcartCommandProperty); } }

        /// <summary>
        /// Does nothing when the view was opened from an external application, or when saving
        /// pending changes fails. The string parameter is compared case-insensitively: "rglt" gives
        /// EtatRglt and "change" gives EtatCpteChange. Any other value, or no parameter, leaves
        /// typeEcart null.
        /// </summary>
        private static void LettrerEcartCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            var entityView = e.EntityView;
            if (!entityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault() && entityView.SauvegardeSiModification())
            {
                TypeEcartLettrage? typeEcart = null;

                // Paramètres additionnel
                if (e.Parameter != null && e.Parameter is string)
                {
                    if (string.Equals(e.Parameter.ToString(), "RGLT", StringComparison.OrdinalIgnoreCase))
                    {
                        typeEcart = TypeEcartLettrage.EtatRglt;
                    }
                    else if (string.Equals(e.Parameter.ToString(), "Change", StringComparison.OrdinalIgnoreCase))
                    {
                        typeEcart = TypeEcartLettrage.EtatCpteChange;
                    }
                }

                // Lettering runs only if the multi-selection step succeeds. The gap type chosen
                // above is passed through.
                if (entityView.LettrerMultiSelection(false))
                {
                    entityView.Lettrer(typeEcart, false);
                }
            }
        }
        #endregion

        #region Lettrer

        /// <summary>
        /// LettrerCommand
        /// </summary>
        public ViewCommand LettrerCommand { get { return GetValue(LettrerCommandProperty); } }

        /// <summary>
        /// Requires the automatic-lettering right. The &amp;&amp; chain short-circuits, so nothing
        /// is saved without that right. Unlike the other handlers here, this one does not check the
        /// external-application flag.
        /// </summary>
        private static void LettrerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            // Droit : Droit de réalisation d'un lettrage automatique.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Lettrage.LettrageAutomatique)
                && e.EntityView.SauvegardeSiModification()
                && e.EntityView.LettrerMultiSelection(false))
            {
                e.EntityView.Lettrer(null, false);
            }
        }
        #endregion

        #region ModifierLettrage

        /// <summary>
        /// ModifierLettrageCommand
        /// </summary>
        public ViewCommand ModifierLettrageCommand { get { return GetValue(ModifierLettrageCommandProperty); } }

        private static void ModifierLettrageCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            var entityView = e.EntityView;

            // Modification is blocked for external-application views and is preceded by a save of
            // any pending edit.
            if (!entityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault()
                && entityView.SauvegardeSiModification())
            {
                entityView.ModifierLettrage();
            }
        }
        #endregion

        #region AnnulerModificationLettrage

        /// <summary>
        /// AnnulerModificationLettrageCommand
        /// </summary>
        public ViewCommand AnnulerModificationLettrageCommand { get { return GetValue(AnnulerModificationLettrageCommandProperty); } }

        private static void AnnulerModificationLettrageCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationGLModule> e)
        {
            // The cancel command is enabled only while a lettrage modification is in progress in
            // the manager.
            e.CanExecute = e.EntityView.LettrageManuelUIManager.EstModificationLettrage;
        }

        private static void AnnulerModificationLettrageCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            // Even when enabled, cancelling is ignored for views opened from an external
            // application.
            if (!e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault())
            {
                e.EntityView.AnnulerModificationLettrage();
            }
        }
        #endregion

        #region SelectionnerLettrageMvtNonLettre

        /// <summary>
        /// SelectionnerLettrageMvtNonLettreCommand
        /// </summary>
        public ViewCommand SelectionnerLettrageMvtNonLettreCommand { get { return GetValue(SelectionnerLettrageMvtNonLettreCommandProperty); } }

        private static void SelectionnerLettrageMvtNonLettreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            var entityView = e.EntityView;
            if(!entityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault())
            {
                // Passing false skips the balance control, so this check returns an empty
                // successful result. The outcome really depends on the code determination merged
                // next.
                var result = entityView.VerifierSelectionnerMvtNonLettre(false);
                var codeLettrageAffecterResult = entityView.DeterminerCodeLettrageProvisoire(false);
                result.Merge(codeLettrageAffecterResult);
                // The computed code is passed on only if CheckBusinessResult accepts the merged
                // result. This way SelectionnerLettrageMvtNonLettre recomputes the code only when
                // it arrives empty.
                if (entityView.CheckBusinessResult(result))
                {
                    entityView.SelectionnerLettrageMvtNonLettre(codeLettrageAffecterResult.Value);
                }
            }
        }

        /// <summary>
        /// Déterminer Code lettrage provisoire à affecter
        /// </summary>
        /// <param name="estControleAucuneLigneLettre">Mode Contrôle permettant de détecter si l'on souhaite des controles autres que les contrôles essentiels au bon dérouleument des opérations </param>
        /// <returns>Code lettrage provisoire</returns>
        private BusinessResult<string> DeterminerCodeLettrageProvisoire(bool estControleAucuneLigneLettre)
        {
            // Value stays null unless one of the branches below finds a code.
            var result = new BusinessResult<string>();

            // En lettrage manuel
            if (LettrageManuelUIManager.EstModificationLettrage)
            {
                // A lettrage under modification takes priority: its current code is reused and the
                // selected lines are not read.
                result.Value = LettrageManuelUIManager.CodeLettrageEnModification;
            }
            else if (LettrageManuelUIManager.ListeMvtsSelectionnes.HasElement())
            { 
                // Déterminer le code lettrage provisoire
                foreach (var ligne in this.DonnerListeMvtView(LettrageManuelUIManager.ListeMvtsSelectionnes))
                {
                    // The first selected line flagged EstSelectionLettrage supplies the code.
                    // Without the control flag the loop stops there.
                    if (string.IsNullOrEmpty(result.Value) && ligne.EstSelectionLettrage)
                    {
                        result.Value = ligne.CodeLettrage;
                        if(!estControleAucuneLigneLettre)
                        {
                            break;
                        }
                    }
                    
                    // With the control flag the loop continues past the code. Any selected line
                    // that is already lettered adds the already-lettered error and ends the scan.
                    if(estControleAucuneLigneLettre && MouvementRules.VerifierLettrageMouvement(ligne.LettrageId))
                    {
                        var gestionError = ConsultationGLUIRules.VérifierSelectionMvtDejaLettre(true);
                        result.Merge(gestionError);
                        break;
                    }
                }
            }

            // Fallback when no error occurred and no code was found: a new code is built from the
            // last code used on the account for one exercice.
            if (result.IsSuccess && string.IsNullOrEmpty(result.Value))
            {
                // [DM237978] Si selection unique on ne récupère pas le dernier code lettrage 
                // La sélection est unique donc on recherche la première ligne candidat lettrage 
                if (ListeLigneConsultation.SelectedItems.HasOnlyOneElement() && VerifierLigneMvtCandidatLettrage(ListeLigneConsultation.SelectedItems[0]).IsSuccess
                    && ListeLigneConsultation.SelectedItems[0].CodeLettrage.IsNullOrEmpty())
                {
                    // A single selected candidate line with no code supplies the exercice
                    // directly.
                    _exerciceIdLettrage = ListeLigneConsultation.SelectedItems[0].Ecriture.ExerciceId;
                }
                else
                {
                    // La sélection est multiple donc la récupération se fera à partir du dernier code de lettrage du compte sur l'exercice par ordre d'affichage dans l'IHM
                    for (var indexLigne = 0; indexLigne < ListeLigneConsultation.FilteredCount; indexLigne++)
                    {
                        // Otherwise the first filtered line, in display order, that passes the
                        // candidate check supplies the exercice.
                        var lignecourante = ListeLigneConsultation.GetItemView(indexLigne);
                        if (VerifierLigneMvtCandidatLettrage(lignecourante).IsSuccess)
                        {
                            _exerciceIdLettrage = lignecourante.Ecriture.ExerciceId;
                            break;
                        }
                    }
                }

                // When no exercice is set, Value stays empty and the result stays successful.
                if (!_exerciceIdLettrage.IsNullOrEmpty())
                {
                    // The service returns the last code for the dossier, the exercice and the
                    // account. Its errors are merged into the result.
                    var dernierCodeLettrageTrouve = ServiceProviderHelper<ILettrageService>.Instance.ChargerDernierCodeLettrageCompte(this.DossierId, _exerciceIdLettrage, CompteId);
                    result.Merge(dernierCodeLettrageTrouve);
                    if (dernierCodeLettrageTrouve.IsSuccess)
                    {
                        // An incrementable code is replaced by its successor. If incrementing
                        // fails, that failure is not merged, so the result stays successful with
                        // no code.
                        if (CodeLettrageRules.EstCodeLettrageIncrementable(dernierCodeLettrageTrouve.Value))
                        {
                            dernierCodeLettrageTrouve = CodeLettrageRules.IncrementerCodeLettrage(dernierCodeLettrageTrouve.Value);
                            if (dernierCodeLettrageTrouve.IsSuccess)
                            {
                                result.Value = dernierCodeLettrageTrouve.Value;
                            }
                        }
                        else
                        {
                            // A code that cannot be incremented is replaced by the first automatic
                            // code.
                            result.Value = CodeLettrageRules.PremierCodeLettrageAuto;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Effectue le contrôle de sélection de la sélection de lettrage manuelle
        /// </summary>
        /// <param name="controleSoldeZero">Indicateur de controler le solde nul</param>
        /// <returns>Résulat de du contrôle de sélection de lettrage manuel</returns>
        private BusinessResult VerifierSelectionnerMvtNonLettre(bool controleSoldeZero)
        {
            // The result is typed BusinessResult<string>, but its Value is never set. Callers only
            // read its success and errors.
            var result = new BusinessResult<string>();

            // Controle Solde
            if (result.IsSuccess & controleSoldeZero)
            {
                // The balance is the sum of debit minus credit over the unlettered candidate
                // lines. For example, a debit of 100 against credits of 60 and 40 gives 0 and
                // passes. A debit of 100 against a credit of 50 leaves 50 and fails.
                decimal solde = default(decimal);
                for (var indexLigne = 0; indexLigne < this.CurrentItem.ListeMvt.FilteredCount; indexLigne++)
                {
                    var ligne = this.CurrentItem.ListeMvt.GetItemView(indexLigne);
                    // Each line's exercice must load. The first failure, whether from loading or
                    // from the candidate check, stops the loop.
                    var chargerExercice = ExerciceDataProvider.ChargerExercice(DossierId, ligne.Ecriture.ExerciceId);
                    result.Merge(chargerExercice);
                    if (result.IsSuccess)
                    {
                        var estLigneCandidatLettrage = VerifierLigneMvtCandidatLettrage(ligne);
                        result.Merge(estLigneCandidatLettrage);
                        if (result.IsSuccess && !MouvementRules.VerifierLettrageMouvement(ligne.LettrageId))
                        {
                            // Missing amounts count as zero.
                            solde += (ligne.MontantDebit.GetValueOrDefault() - ligne.MontantCredit.GetValueOrDefault());
                        }
                    }
                    if (!result.IsSuccess)
                    {
                        break;
                    }
                }

                // Any non-zero balance, positive or negative, adds the unbalanced-lettrage error.
                if (result.IsSuccess & controleSoldeZero && solde != 0)
                {
                    result.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible, ConsultationGLUIRules.ObtenirResource("LettrageDesequilibre"));
                }
            }

            return result;
        }

        /// <summary>
        /// Effectue la sélection de lettrage manuelle
        /// </summary>
        /// <param name="codeLettrage">Code lettrage</param>
        private void SelectionnerLettrageMvtNonLettre(string codeLettrage)
        {
            // Lettering mode is turned on, if needed, before any line is examined.
            ActiverLettrageSiNecessaire();
            
            var result = new BusinessResult();

            if(string.IsNullOrEmpty(codeLettrage))
            {
                // A code is computed here only when the caller gave none. A failure here makes the
                // try block skip all line processing.
                var codeLettrageAffecterResult = DeterminerCodeLettrageProvisoire(false);
                result.Merge(codeLettrageAffecterResult);
                if(result.IsSuccess)
                {
                    codeLettrage = codeLettrageAffecterResult.Value;
                }
            }

            // The mass-processing state is active while lines are ticked. The finally block
            // removes it even if an exception is thrown.
            States.Include(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel);
            try
            {
                // Chargement de la préférence une seul fois
                var pref = this.PreferenceLettrage;
                // The lettering preference is read once. If it fails, no line is processed.
                result.Merge(pref);

                // Préparation des mouvements à lettrer
                var listeMouvementIdCandidat = new List<Guid>();

                if (result.IsSuccess)
                {
                    // Every filtered line must have a loadable exercice and pass the candidate
                    // check. The first failure stops the loop, and then no line is ticked at all.
                    for (var indexLigne = 0; indexLigne < this.CurrentItem.ListeMvt.FilteredCount; indexLigne++)
                    {
                        var ligne = this.CurrentItem.ListeMvt.GetItemView(indexLigne);

                        // Vérifier que l'exercice existe
                        var chargerExercice = ExerciceDataProvider.ChargerExercice(DossierId, ligne.Ecriture.ExerciceId);
                        result.Merge(chargerExercice);
                        if (result.IsSuccess)
                        {
                            var estLigneCandidatLettrage = VerifierLigneMvtCandidatLettrage(ligne);
                            result.Merge(estLigneCandidatLettrage);

                            // si la ligne n'est pas déjà lettrée on l'ajoute à la liste des lignes candidates pour le lettrage
                            if (estLigneCandidatLettrage.IsSuccess && !MouvementRules.VerifierLettrageMouvement(ligne.LettrageId) && !ligne.EstSelectionLettrage)
                            {
                                // Candidates are lines that are neither lettered nor already
                                // selected, so repeating the command adds only new lines.
                                listeMouvementIdCandidat.Add(ligne.Id);
                            }
                        }
                        if (!result.IsSuccess)
                        {
                            break;
                        }
                    }

                    // Lines are ticked only after the whole displayed list has been checked
                    // without error, with modification mode on so that their colour counters
                    // change.
                    if (result.IsSuccess)
                    {
                        // On crée concrètement le lettrage
                        CocherLigneLettrage(listeMouvementIdCandidat, codeLettrage, true);
                    }
                }
            }
            finally
            {
                // The state is removed before errors are shown, so their display is not treated as
                // part of the mass processing.
                States.Exclude(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel);
            }

            // Errors are reported once, after processing, whatever step produced them.
            CheckBusinessResult(result);

            // The balance is re-checked even when the selection failed.
            ControlerEquilibreLettrage();
        }

        /// <summary>
        /// Met à jour les lignes de mouvement avec le lettrage
        /// </summary>
        /// <param name="listeMouvementIdCandidat">Id des mouvements concernés</param>
        /// <param name="codeLettrage">Code lettrage</param>
        /// <param name="estModificationCodeLettrage">Indique si l'on est en modification du code lettrage</param>
        private void CocherLigneLettrage(List<Guid> listeMouvementIdCandidat, string codeLettrage, bool estModificationCodeLettrage = false)
        {
            // Ne traiter que les vues
            foreach (var ligneMouvementAffichee in DonnerListeMvtView(listeMouvementIdCandidat))
            {
                // Ajout à la liste des lignes de mouvement sélectionnées pour le lettrage manuel
                LettrageManuelUIManager.AjouterLigneSelectionnee(ligneMouvementAffichee.Id);

                // Each line is first registered in the manager. EstSelectionLettrage is then set
                // only when it is not already true.
                if (!ligneMouvementAffichee.EstSelectionLettrage)
                {
                    ligneMouvementAffichee.EstSelectionLettrage = true;
                }

                // The code is written only on lines that have no lettrage and no code yet, so a
                // line that already holds a provisional code keeps it.
                if (!MouvementRules.VerifierLettrageMouvement(ligneMouvementAffichee.LettrageId) && string.IsNullOrEmpty(ligneMouvementAffichee.CodeLettrage))
                {
                    ligneMouvementAffichee.SetValueWithoutEdit(LigneConsultationMvtUIView.CodeLettrageProperty, codeLettrage);
                    
                    if (estModificationCodeLettrage)
                    {
                        // The colour counter increases only in modification mode.
                        // SelectionnerLettrageMvtNonLettre always calls this with true.
                        ligneMouvementAffichee.CompteurCouleurCodeLettrage++;
                    }
                }
            }
        }

        #endregion
    }
}
