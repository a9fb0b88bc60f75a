/*
 * Deletes accounting entries chosen by fiscal year, entry dates, creation dates, origin and
 * journal selection. The constructor wires view property changes, entity lifecycle events and the
 * manager's save to handlers in this class. A new criterion item is added at initialization and
 * filled from the current file context; date edits re-resolve the fiscal year, and validation
 * checks dates and then Form journals. On save, the module loads the year's journals and asks for
 * confirmation, then loads the matching entry ids and deletes them in lots of 1000 behind a
 * progress gauge. Finally it notifies other modules and shows the deleted and rejected counts to
 * the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Module de suppression d'écritures.
    /// </summary>
    public class SuppressionEcrituresModule : UIItemModule<SuppressionEcritureUI, SuppressionEcritureUIView>, IFournisseurDonneesExercice,
        INotificationModule
    {
        /// <summary>
        /// Fiscal year the end-date rule compares against: set to the context's default year when
        /// the view instance is initialized (except on Load) and replaced whenever an end-date
        /// change resolves a year.
        /// </summary>
        private Guid exerciceInitialId;

        #region Properties

        /// <summary>
        /// Backing field created on first read, so the same rules instance is reused and the
        /// confirmation event is subscribed and unsubscribed on one object.
        /// </summary>
        private SuppressionEcritureUIRules _suppressionEcriUIRules;

        /// <summary>
        /// Propriété permettant d'exposer les uirules dans Ribbon.xml
        /// </summary>
        public SuppressionEcritureUIRules SuppressionEcriUIRules
        {
            get
            {
                if (_suppressionEcriUIRules == null)
                {
                    _suppressionEcriUIRules = new SuppressionEcritureUIRules();
                }
                return _suppressionEcriUIRules;
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SuppressionEcrituresModule()
        {
            // These are static property and instance events, hooked once per module; the handlers
            // then act on this module's CurrentItem and exerciceInitialId.
            SuppressionEcritureUIView.DateDebutEcritureProperty.Changed += DateDebutEcritureProperty_Changed;
            SuppressionEcritureUIView.DateFinEcritureProperty.Changed += DateFinEcritureProperty_Changed;
            SuppressionEcritureUIView.SuppressionEcritureUIViewInstance.Initialized += SuppressionEcritureUIViewInstance_Initialized;
            SuppressionEcritureUIView.SuppressionEcritureUIViewInstance.SetDefaultValues += SuppressionEcritureUIViewInstance_SetDefaultValues;
            SuppressionEcritureUIView.SuppressionEcritureUIViewInstance.Validating += SuppressionEcritureUIViewInstance_Validating;

            // Save is handled entirely in Manager_SaveExecuted, which reports failure by setting
            // e.Success to false.
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        #endregion Properties

        public override void OnInitialized()
        {
            base.OnInitialized();
            // Called after base initialization so the screen starts with a new criterion item,
            // which SetDefaultValues fills.
            Manager.Add();
        }

        /// <summary>
        /// Re-evaluated when the selection type changes, so the journal lookup becomes editable
        /// only while CertainsJournaux is chosen.
        /// </summary>
        [DependOn("CurrentItem.TypeSelectionJournaux")]
        public RightType SelectionCertainsJournauxRightType
        {
            get
            {
                var rightType = RightType.ReadOnly;
                // With "certain journals" selected the right becomes full; otherwise,
                // including when there is no current item, it stays read-only.
                if (CurrentItem != null && CurrentItem.TypeSelectionJournaux == TypeSelectionJournauxSituation.CertainsJournaux)
                {
                    rightType = RightType.Update;
                }
                return rightType;
            }
        }

        private void SuppressionEcritureUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<SuppressionEcritureUI, SuppressionEcritureUIView> e)
        {
            // A Load trigger keeps the current exerciceInitialId; any other trigger resets it to
            // the default fiscal year.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }
            exerciceInitialId = InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
        }

        /// <summary>
        /// Evènement de changement d'une instance créée par LoadNewItemAsync
        /// </summary>
        private void SuppressionEcritureUIViewInstance_SetDefaultValues(object sender,
            EntityInstancePropertySetDefaultValuesEventArgs<SuppressionEcritureUI, SuppressionEcritureUIView> e)
        {
            // Starts as an empty list rather than null, because the end-date handler calls Clear
            // on it and the CertainsJournaux filter passes it on as-is.
            e.NewEntity.ListJournalId = new List<Guid>();
            e.NewEntity.TypeSelectionJournaux = TypeSelectionJournauxSituation.Forms;
            e.NewEntity.DossierId = InstanceFor<ContextDossierCourant>().DossierCourant.Id;
            // Year and both entry dates come from the context's default fiscal year, so the
            // initial range spans that whole year.
            e.NewEntity.ExerciceId = InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
            e.NewEntity.DateDebutEcriture = InstanceFor<ContextDossierCourant>().DateDebutExerciceParDefaut;
            e.NewEntity.DateFinEcriture = InstanceFor<ContextDossierCourant>().DateFinExerciceParDefaut;
            // NonDefinie makes the deletion filter exclude the ReprisePC, ModelePiece and CopiePC
            // origins instead of targeting a single origin.
            e.NewEntity.Provenance = ProvenanceEcriture.NonDefinie;
            e.IsRecordable = true;
        }

        private void SuppressionEcritureUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<SuppressionEcritureUI, SuppressionEcritureUIView> e)
        {
            var entity = e.EntityView.UpdatingEntity;
            e.BusinessResult.Merge(SuppressionEcritureUIRules.ControlerDates(entity, FiltreExercice, this, false));
            // Journals are only checked when the date checks passed, which avoids the journal
            // query on an already failing form.
            if (e.BusinessResult.IsSuccess)
            {
                // Validation only considers the Form journals of the entity's file and fiscal
                // year.
                var jqf = new JournalQueryFilter
                {
                    DossierId = e.EntityView.DossierId,
                    ExerciceId = e.EntityView.ExerciceId,
                    ListeTypesJournaux = new List<TypeJournal>
                    {
                        TypeJournal.Form,
                    }
                };
                var resultRecup = InstanceFor<JournalDataProvider>().ObtenirListeJournauxFiltree(jqf);
                e.BusinessResult.Merge(resultRecup);

                // A failed or empty journal load is already merged above, so ControlerJournaux is
                // simply skipped in that case.
                if (resultRecup.IsSuccess && resultRecup.Value != null)
                {
                    e.BusinessResult.Merge(SuppressionEcritureUIRules.ControlerJournaux(entity, resultRecup.Value.ToList()));
                }
            }
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The confirmation handler is attached only for the duration of this save and detached
            // again at the end of the method.
            SuppressionEcriUIRules.ConfirmationSuppressionEcriHorsSituation +=
                SuppressionEcriUIRules_ConfirmationSuppressionEcriHorsSituation;
            var entity = CurrentItem.UpdatingEntity;
            // Unlike validation, this loads every journal of the year with no type filter, since
            // the TousLesJournaux choice needs them all.
            var resultJournaux = InstanceFor<JournalDataProvider>().ObtenirListeJournauxFiltree(new JournalQueryFilter
            {DossierId = entity.DossierId, ExerciceId = entity.ExerciceId});
            // Evaluated left to right: confirmation is only asked after a successful, non-null
            // journal load; a refusal or failed load marks the save as failed without deleting
            // anything.
            if (CheckBusinessResult(resultJournaux) && resultJournaux.Value != null &&
                SuppressionEcriUIRules.EstSelectionJournalConfirmee(entity, resultJournaux.Value.ToList()))
            {
                // Only the ids of the entries matching the criteria are loaded here; deletion
                // happens lot by lot afterwards.
                var resultRecup = ServiceProviderHelper<IEcritureService>.Instance.ChargerListeEcritureId(
                    AlimenterFiltrePourChargementEcriASupprimer(entity, resultJournaux.Value.ToList()));
                if (CheckBusinessResult(resultRecup))
                {
                    // An empty id list still reaches the user notification, which then reports 0
                    // deleted and 0 rejected.
                    SupprimerListeEcriture(entity.DossierId, resultRecup.Value);
                }
                else
                {
                    e.Success = false;
                }
            }
            else
            {
                e.Success = false;
            }

            SuppressionEcriUIRules.ConfirmationSuppressionEcriHorsSituation -=
                SuppressionEcriUIRules_ConfirmationSuppressionEcriHorsSituation;
        }

        private void SupprimerListeEcriture(Guid dossierId, List<Guid> listeId)
        {
            var nbEcritureSupprimee = 0;
            var nbEcritureRejetee = 0;
            // For example, 2,500 ids give lots of 1000, 1000 and 500, one service call each.
            var nbElementParLot = 1000;
            // With a null or empty list no service call or wait dialog happens, but
            // NotifierSuppression still runs with zero counts.
            if (!EnumerableHelper.IsNullOrEmpty(listeId))
            {
                var lots = Lanlavik.Compta.Common.ListHelper.DecouperListe(listeId, nbElementParLot);
                var result = new BusinessResult();
                var libelleAttenteSuppression =
                    ApplicationResources.Instance.GetString(
                        "ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresForm.AttenteSuppression");
                var waitDialog = new Wait();
                // The gauge maximum is the total id count; each lot advances it by its own size,
                // so it reaches the maximum after the last lot.
                waitDialog.Start(WaitDialogMode.Jauge, WaitOptions.None, listeId.Count, libelleAttenteSuppression, libelleAttenteSuppression);
                try
                {
                    foreach (var lot in lots)
                    {
                        // Each lot is deleted independently; a failing lot is merged into result
                        // and counted, and the loop continues with the next one.
                        var resultSupp = ServiceProviderHelper<IEcritureService>.Instance.SupprimerListeEcritureSupprimable(dossierId, lot, ModuleAppelant.SuppressionEcritures);
                        result.Merge(resultSupp);
                        var nbEcriture = lot.Count;
                        // The returned value is the number of entries actually deleted; the rest
                        // of the lot counts as rejected, e.g. 1000 sent and 990 deleted adds 990
                        // and 10.
                        if (resultSupp.IsSuccess)
                        {
                            nbEcritureSupprimee += resultSupp.Value;
                            nbEcritureRejetee += nbEcriture - resultSupp.Value;
                        }
                        else
                        {
                            // When the call fails, every entry of the lot is counted as rejected.
                            nbEcritureRejetee += nbEcriture;
                        }
                        waitDialog.Progress(nbEcriture);
                    }
                }
                finally
                {
                    // Runs even if a service call throws, so the dialog always closes and
                    // accumulated errors are reported; the exception then propagates and the
                    // notification step is skipped.
                    waitDialog.Stop();
                    CheckBusinessResult(result);
                }
            }
            NotifierSuppression(nbEcritureSupprimee, nbEcritureRejetee);
        }

        /// <summary>
        /// Processus de notification de l'application et de l'utilisateur de la fin de la suppression
        /// </summary>
        private void NotifierSuppression(int nbEcritureSupprimee, int nbEcritureRejetee)
        {
            // Other modules are notified before the user sees the summary dialog.
            NotifierApplicationSuppression(nbEcritureSupprimee);
            NotifierUtilisateurSuppression(nbEcritureSupprimee, nbEcritureRejetee);
        }

        /// <summary>
        /// Processus de notification des modules de la fin de la suppression
        /// </summary>
        private void NotifierApplicationSuppression(int nbEcritureSupprimee)
        {
            // No message is broadcast when nothing was deleted.
            if (nbEcritureSupprimee > 0)
            {
                //On ajoute la notification
                NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.SuppressionEcriture, TypeUrgenceMessageNotification.Moyenne);
                //On l'envoi.
                NotificationManager.EnvoyerMessages();
            }
        }

        /// <summary>
        /// Processus de notification de l'utilisateur de la fin de la suppression
        /// </summary>
        private static void NotifierUtilisateurSuppression(int nbEcritureSupprimee, int nbEcritureRejetee)
        {
            // The resource message is formatted with the deleted count then the rejected count.
            DialogBox.ShowMessage(ApplicationResources.Instance.GetStringByLanguage(System.Globalization.CultureInfo.CurrentUICulture,
                    new[] { "ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresForm.MessageTraitementTermine" },
                    nbEcritureSupprimee, nbEcritureRejetee),
                    MessageBoxButton.OK);
        }

        /// <summary>
        /// Evènement de demande de confirmation lorsqu'il y a des écritures en dehors de la plage de dates sélectionnée.
        /// </summary>
        private void SuppressionEcriUIRules_ConfirmationSuppressionEcriHorsSituation(object sender, ConfirmationEventArgs e)
        {
            //On affiche le message de confirmation
            MessageBoxResult messageBoxResult = DialogBox.Confirm(ApplicationResources.Instance.GetString(e.RessourceId, e.RessourceParam()), MessageBoxResult.OK);

            // Only an OK answer lets the deletion continue; OK is also the dialog's default
            // button.
            e.Continuer = messageBoxResult == MessageBoxResult.OK;
        }

        #region Property changed

        private void DateDebutEcritureProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<SuppressionEcritureUI, SuppressionEcritureUIView, DateTime?> e)
        {
            // The rule may resolve another fiscal year from the new start date; the entity's year
            // is only replaced when the result succeeds and holds a non-empty id.
            var resultat = SuppressionEcritureUIRules.MAJSuiteChangementDateEcriDebutFin(this, FiltreExercice, e.EntityView.DateDebutEcriture.Value);
            if (e.EntityView.CheckBusinessResult(resultat) && !GuidHelper.IsNullOrEmpty(resultat.Value))
            {
                e.EntityView.ExerciceId = resultat.Value;
            }
        }

        private void DateFinEcritureProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<SuppressionEcritureUI, SuppressionEcritureUIView, DateTime?> e)
        {
            // The end-date rule also receives exerciceInitialId, the year in force before this
            // change.
            var resultat = SuppressionEcritureUIRules.MAJSuiteChangementDateEcriFin(exerciceInitialId, this, FiltreExercice, e.EntityView.DateFinEcriture.Value);
            // Unlike the start-date handler, a resolved year here also resets the journal
            // selection and exerciceInitialId.
            if (e.EntityView.CheckBusinessResult(resultat) && !GuidHelper.IsNullOrEmpty(resultat.Value))
            {
                //On remet a zéro la liste des journaux selectionnés
                if (CurrentItem.LookupHelperJournal != null && CurrentItem.LookupHelperJournal.SelectedKeys != null)
                {
                    // Journal keys chosen for the previous year are cleared both in the lookup and
                    // in ListJournalId so they can't carry over to the new year.
                    CurrentItem.LookupHelperJournal.SelectedKeys.Clear();
                }
                CurrentItem.ListJournalId.Clear();

                // An emptied explicit selection would target no journal, so CertainsJournaux falls
                // back to Forms.
                if (CurrentItem.TypeSelectionJournaux == TypeSelectionJournauxSituation.CertainsJournaux)
                {
                    CurrentItem.TypeSelectionJournaux = TypeSelectionJournauxSituation.Forms;
                }

                // Updating exerciceInitialId makes the next end-date change compare against the
                // newly resolved year.
                exerciceInitialId = resultat.Value.Value;
                CurrentItem.ExerciceId = resultat.Value.Value;
            }
        }

        #endregion Property changed

        /// <summary>
        /// Création du filtre afin de charger les écritures du critère de suppression
        /// </summary>
        private static FiltreSuppressionPrealableEcriture AlimenterFiltrePourChargementEcriASupprimer(SuppressionEcritureUI suppressionEcri, List<Journal> listeJnlExo)
        {
            //Valeur du dossier
            var resultFiltre = new FiltreSuppressionPrealableEcriture();

            //On alimente les critères systématiques de la recherche
            resultFiltre.DossierId = suppressionEcri.DossierId;
            // Only the first fiscal-year slot of the filter is filled, with the entity's year and
            // entry date range.
            resultFiltre.Exercice1Id = suppressionEcri.ExerciceId;
            resultFiltre.DateDebutFiltreExo1 = suppressionEcri.DateDebutEcriture;
            resultFiltre.DateFinFiltreExo1 = suppressionEcri.DateFinEcriture;
            //Alimentation dates de création même si null.
            resultFiltre.DateDebutCreation = suppressionEcri.DateDebutCreationEcriture.SetTimeToZero();
            resultFiltre.DateFinCreation = suppressionEcri.DateFinCreationEcriture.SetTimeToMax();

            //Si différent de non définie
            if (suppressionEcri.Provenance != ProvenanceEcriture.NonDefinie)
            {
                // A chosen origin restricts deletion to that single origin; otherwise the
                // exclusion list below applies.
                resultFiltre.Provenance = suppressionEcri.Provenance;
            }
            else //si non définie on supprime basé sur la liste exclue
            {
                resultFiltre.ListeProvenanceExclue = new List<ProvenanceEcriture>
                {
                    ProvenanceEcriture.ReprisePC,
                    ProvenanceEcriture.ModelePiece,
                    ProvenanceEcriture.CopiePC,
                };
            }

            IEnumerable<Guid> listeJournalId;

            // Values not listed in the cases leave ListeJournalId unset.
            switch (suppressionEcri.TypeSelectionJournaux)
            {
                // Keeps the Form journals of the year; when there are none ListeJournalId stays
                // unset.
                case TypeSelectionJournauxSituation.Forms:
                    //On alimente la liste des ID des journaux de forms sur l'exercice
                    listeJournalId = listeJnlExo.Where(j => j.TypeJournal == TypeJournal.Form).Select(j => j.Id);
                    if (listeJournalId != null && listeJournalId.HasElement())
                    {
                        resultFiltre.ListeJournalId = listeJournalId.ToList();
                    }
                    break;

                // The user's list is passed by reference, not copied.
                case TypeSelectionJournauxSituation.CertainsJournaux:
                    //On prend directement la liste
                    resultFiltre.ListeJournalId = suppressionEcri.ListJournalId;
                    break;

                case TypeSelectionJournauxSituation.TousLesJournaux:
                    // Every journal of the fiscal year loaded in Manager_SaveExecuted is included;
                    // an empty list leaves ListeJournalId unset.
                    listeJournalId = listeJnlExo.Select(j => j.Id);
                    if (listeJournalId != null && listeJournalId.HasElement())
                    {
                        resultFiltre.ListeJournalId = listeJournalId.ToList();
                    }
                    break;
            }

            return resultFiltre;
        }

        /// <summary>
        /// A new filter is built on each read, holding the dossier of the default entry context.
        /// </summary>
        protected static FiltreExercice FiltreExercice
        {
            get
            {
                return new FiltreExercice
                {
                    DossierId = EntreeComptaUIContext.DefaultContext.DossierId
                };
            }
        }

        #region IFournisseurDonneesExercice Members

        /// <summary>
        /// Méthode de chargement de l'entité exercice qui contient une date
        /// </summary>
        /// <param name="filtre">Filtre de chargement</param>
        /// <param name="dateExo">Date à analyser</param>
        /// <returns>La liste des exercices</returns>
        public BusinessResult<Exercice> ChargerExerciceParDate(FiltreExercice filtre, DateTime dateExo)
        {
            // Loads through ExerciceDataProvider using the FiltreExercice property of this class.
            return InstanceFor<ExerciceDataProvider>().ChargerExerciceParDate(FiltreExercice, dateExo);
        }

        /// <summary>
        /// Méthode de chargement de l'entité exercice à partir de l'identifiant d'exercice
        /// </summary>
        /// <returns>La liste des exercices</returns>
        public BusinessResult<Exercice> ChargerExerciceParId(Guid dossierId, Guid exerciceId)
        {
            throw new NotImplementedException();
        }

        #endregion IFournisseurDonneesExercice Members

        #region Notification des messages

        /// <summary>
        /// Created on first use by the NotificationManager property.
        /// </summary>
        private NotificationManager _notificationManager;

        /// <summary>
        /// Notification manager des écriture.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                    // Set to listen to no message type; the module uses it to send the deletion
                    // notification.
                    _notificationManager.TypesMessageAEcouter = TypeMessageNotification.None;
                }

                return _notificationManager;
            }
        }

        /// <summary>
        /// Permet de traiter les messages recus.
        /// </summary>
        public void TraiterMessagesRecus()
        {
        }

        #endregion Notification des messages
    }
}
