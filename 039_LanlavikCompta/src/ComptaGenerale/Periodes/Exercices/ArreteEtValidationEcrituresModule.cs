/*
 * Runs journal closing and entry validation over a date range of one dossier. A caller gets a
 * context from CreerContexteParDefaut or supplies one, and InitialiserContexte stores it before
 * calling Manager.Add. The SetDefaultValues handler then copies the dossier, the exercise and the
 * two requested actions from that stored context into the new entity. On save, the selection and
 * action choices are checked, journal closing runs, and entry validation runs only if everything
 * so far succeeded. Whether either step changed data is written back to the context as
 * AfficherSynchroApresValidation and triggers a journal cache invalidation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArreteEtValidationEcritures;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    ///<summary>
    ///Class <see cref="ArreteEtValidationEcrituresModule"/> file
    ///</summary>
    public class ArreteEtValidationEcrituresModule : UIItemModule<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView>, IContexteInitialiseur<ParametreVerrouillageMouvementsEtValidationEcritures>
    {
        #region Private field
        /// <summary>
        /// Set by the form's proxy test opener. It lets InitialiserContexte accept a null context.
        /// </summary>
        private bool _testUiFormProxy;
        #endregion

        #region Private Field
        /// <summary>
        /// Starts as an empty context and is replaced in InitialiserContexte by the caller's own
        /// object. Flags written to it are therefore visible to that caller afterwards.
        /// </summary>
        ParametreVerrouillageMouvementsEtValidationEcritures _contexte = new ParametreVerrouillageMouvementsEtValidationEcritures();
        #region Constructors
        public ArreteEtValidationEcrituresModule()
        {
            this.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
            this.Manager.AfterSaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_AfterSaveExecuted);

            ArreteEtValidationEcrituresUIView.ArreteEtValidationEcrituresUIViewInstance.SetDefaultValues += ArreteEtValidationEcrituresUIViewInstance_SetDefaultValues;
        }


        private void ArreteEtValidationEcrituresUIViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView> e)
        {
            e.IsRecordable = true;
            // Reads _contexte, so the defaults reflect whatever context was stored before
            // Manager.Add. A record added earlier would take its values from the initial empty
            // context.
            e.NewEntity.ExerciceId = _contexte.ExerciceId;
            e.NewEntity.DossierId = _contexte.DossierId;
            e.NewEntity.EstEnValidationEcriture = _contexte.AppelValidationEcritures;
            e.NewEntity.EstEnArreteJournaux = _contexte.AppelArreteMensuel;
            e.NewEntity.ListeParametresJournauxUI = new List<ParamJournalUI>();
        }
        #endregion

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult result = new BusinessResult();
            bool updateJournaux = false;

            // With no journal selected, an error is recorded on the journal list. The next check
            // can add a second error on the same list, so both problems are reported together.
            if (this.CurrentItem.ListeParametresJournauxUI.SelectedItems.Count == 0)
                result.AddError(() => this.CurrentItem.ListeParametresJournauxUI,
                    COBusinessErrorKinds.DonneeObligatoire,
                    "ComptaGenerale.Periodes.Exercices.ArreteEtValidationEcrituresUIControl.ErreurSelectionJournaux");

            if (!this.CurrentItem.UpdatingEntity.EstEnValidationEcriture && !this.CurrentItem.UpdatingEntity.EstEnArreteJournaux)
                result.AddError(() => this.CurrentItem.ListeParametresJournauxUI,
                    COBusinessErrorKinds.DonneeObligatoire,
                    "ComptaGenerale.Periodes.Exercices.ArreteEtValidationEcrituresUIControl.AcuneActionSelectionnee");

            // Closing runs only when both checks passed. Its Value tells whether journals were
            // actually closed.
            if (result.IsSuccess)
            {
                BusinessResult<bool> resultArrete = LancerArreteJournaux();
                result.Merge(resultArrete);
                updateJournaux = resultArrete.Value;
            }

            // Validation is skipped when closing added errors. A cancelled closing confirmation
            // adds nothing to the result, so validation can still follow it.
            if (result.IsSuccess)
            {
                BusinessResult<bool> resultValidation = LancerValidationEcritures();
                result.Merge(resultValidation);
                // The |= keeps updateJournaux true once closing succeeded. For example, closing
                // true and validation false still gives true.
                updateJournaux |= resultValidation.Value;
            }

            e.Success = CheckBusinessResult(result);
            // The cache is dropped whenever either step changed data, even if the other step then
            // reported errors and e.Success is false.
            if (updateJournaux)
            {
                InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider.Description).InvaliderCache(this.CurrentEntity.DossierId, this.CurrentEntity.ExerciceId);
            }
            // The form reads this after the dialog to decide whether to request the collaborative
            // send.
            _contexte.AfficherSynchroApresValidation = updateJournaux;
        }

        private BusinessResult<bool> LancerArreteJournaux()
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            // When closing is not requested, nothing runs and Value is never set.
            if (this.CurrentItem.UpdatingEntity.EstEnArreteJournaux)
            {
                // Entity-level checks run before any confirmation is shown.
                result.Merge(this.CurrentItem.ValiderArreteJournaux(this.CurrentItem));
                if (result.IsSuccess)
                {
                    // Any answer other than Cancel proceeds.
                    if ((DialogBox.Confirm("ComptaGenerale.Periodes.Exercices.ArreteEtValidationEcrituresForm.ConfirmationArreteJournaux")) != MessageBoxResult.Cancel)
                    {
                        Wait.ShowWaitStatus();
                        // DateFin is nullable and read with .Value, so it must be set by this
                        // point. The exercise is looked up from this date, not from the entity's
                        // ExerciceId.
                        DateTime dateArrete = this.CurrentItem.UpdatingEntity.DateFin.Value;
                        BusinessResult<Exercice> exoResult = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(this.CurrentItem.DossierId, dateArrete);
                        result.Merge(exoResult);

                        if (result.IsSuccess && exoResult.Value != null)
                        {
                            // Turns the selected journal parameters into Journal entities for the
                            // exercise that contains the closing date. Both the feasibility check
                            // and the service call below use this list.
                            List<Journal> listJournaux = JournalUIRules.ObtenirListeJournauxAPartirDeParamJournalUI(this.CurrentItem.ListeParametresJournauxUI.SelectedItems.Select(x => x.Entity).ToList(), this.CurrentItem.DossierId, exoResult.Value.Id);
                            // Checks feasibility for the current dossier before the journal
                            // service is called. Any error it adds stops the closing.
                            result.Merge(ExerciceServiceManager.EstPossibleArreteJournaux(this, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant, exoResult.Value, listJournaux, dateArrete));
                            if (result.IsSuccess)
                            {
                                // Value becomes true only when the service call succeeded.
                                result.Merge(ServiceProviderHelper<IJournalService>.Instance.ArreterJournaux(CurrentEntity.DossierId, listJournaux.Select(x => x.Id).ToList(), dateArrete));
                                if (result.IsSuccess)
                                {
                                    result.Value = true;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        private BusinessResult<bool> LancerValidationEcritures()
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            if (this.CurrentItem.UpdatingEntity.EstEnValidationEcriture)
            {
                // No is the default button. The message shows DateDebut and DateFin as short
                // dates, and only Yes proceeds.
                if (DialogBox.ShowMessage("ComptaGenerale.Periodes.Exercices.ArreteEtValidationEcrituresForm.ConfirmationValidationEcritures", MessageBoxButton.YesNo, MessageBoxResult.No, this.CurrentItem.UpdatingEntity.DateDebut.ToShortDateString(), this.CurrentItem.UpdatingEntity.DateFin.Value.ToShortDateString()) == MessageBoxResult.Yes)
                {
                    Wait.ShowWaitStatus();
                    if (result.IsSuccess)
                    {
                        // Validates entries of the selected journals between DateDebut and DateFin
                        // for the entity's exercise. The two trailing flags are passed as false
                        // and true.
                        result.Merge(ServiceProviderHelper<IEcritureService>.Instance.ValiderEcritures(this.CurrentEntity.DossierId, this.CurrentEntity.ExerciceId, this.CurrentItem.UpdatingEntity.DateDebut, this.CurrentItem.UpdatingEntity.DateFin.Value, this.CurrentItem.ListeParametresJournauxUI.SelectedItems.Select(x => x.JournalId).ToList(), false, true));
                        if (result.IsSuccess)
                        {
                            result.Value = true;
                        }
                    }
                }
            }
            return result;
        }

        void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Clears the business messages after each save.
            this.ClearBusinessResult();
        }

        /// <summary>
        /// Builds the dossier's default context. If the exercise list loads, ExerciceUIRules
        /// derives a new context from the default exercise identifier and that list. Otherwise,
        /// only DossierId is set.
        /// </summary>
        public ParametreVerrouillageMouvementsEtValidationEcritures CreerContexteParDefaut()
        {
            ParametreVerrouillageMouvementsEtValidationEcritures resultatContexte = new ParametreVerrouillageMouvementsEtValidationEcritures(){DossierId=UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId};

            BusinessResult<List<Exercice>> resultListExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            if (CheckBusinessResult(resultListExercice))
            {
                resultatContexte = ExerciceUIRules.InitialiserVerrouillageMouvementsOuValidationEcritures(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut, resultListExercice.Value);
            }
           
            return resultatContexte;
        }

        public static RightType AffichageTexteSauvegardeRightType
        {
            get
            {
                // Returns RightType.None when the ApplicationHelper check is true, otherwise
                // Hidden.
                RightType result = ApplicationHelper.EstTortaliaLive() ? RightType.None : RightType.Hidden;
                return result;
            }
        }
        #endregion
        #region IContexteInitialiseur<ParametreVerrouillageMouvementsEtValidationEcritures> Membres

        /// <summary>
        /// Without a context this throws ArgumentNullException, unless the proxy test flag is set.
        /// In that case a fresh context is used with both actions and the sync flag false.
        /// </summary>
        public void InitialiserContexte(ParametreVerrouillageMouvementsEtValidationEcritures contexte)
        {
            if (contexte == null)
            {
                if (TestUiFormProxy)
                {
                    contexte = new ParametreVerrouillageMouvementsEtValidationEcritures();
                    contexte.ExerciceId = new Guid();
                    contexte.DossierId = new Guid();
                    contexte.AppelValidationEcritures = false;
                    contexte.AppelArreteMensuel = false;
                    contexte.AfficherSynchroApresValidation = false;
                }
                else
                    throw new ArgumentNullException("contexte", "VerrouillageMouvementsModule.InitialiserContexte");
            }

            if (contexte != null)
            {
                this._contexte = contexte;
                // Manager.Add must follow the assignment, because SetDefaultValues copies its
                // values from _contexte.
                this.Manager.Add();
            }
        }

        /// <summary>
        /// Set by the form's proxy opener method before the context is initialised.
        /// </summary>
        public bool TestUiFormProxy
        {
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }
        #endregion
    }
}
