/*
 * Lists the dossier's situation periods in a grid and lets the user create, edit, delete, close
 * and reopen them, and open their balance entry or situation journal. Each command is a static
 * ViewCommandProperty whose handlers reach the module through e.EntityView. Most actions reload
 * the period from PeriodeDataProvider, confirm with a dialog, save through IPeriodeService, then
 * patch the grid row or reload the whole list. For an open situation fed by calculation,
 * MetAJourDateSituation keeps the menu's situation date in step. Load and change notifications go
 * through the same counting path, ValoriserNbEcritureSituation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Periodes.Situations.ConsultationSituation;
using Lanlavik.Compta.Menus;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Situations 
{
    /// <summary>
    /// Grid module whose rows are SituationUIView items wrapping SituationUI entities, and which
    /// also takes part in notification exchange between modules.
    /// </summary>
    public class ConsultationSituationModule : UIListModule<SituationUI, SituationUIView>, INotificationModule
    {



        /// <summary>
        /// Registers the delete command with its execute and can-execute handlers; the public
        /// SupprimerCommand property below exposes it to the view.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationSituationModule> SupprimerCommandProperty =
            new ViewCommandProperty<ConsultationSituationModule>("SupprimerCommand",
                                                                SupprimerCommandProperty_Execute,
                                                                SupprimerCommandProperty_CanExecute);

        /// <summary>
        /// The DependOn attributes re-query CanExecute when the selected row moves or its state
        /// changes.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.EtatPeriode")]
        public ViewCommand SupprimerCommand
        {
            get { return GetValue(SupprimerCommandProperty); }
        }

        /// <summary>
        /// Enables deletion only when there is a selected row and it is not an harmonisation; a
        /// null EstHarmonisation counts as false. The state of the period is not checked here.
        /// CanExecute is only ever set to true, so in every other case it keeps its incoming value.
        /// </summary>
        private static void SupprimerCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationSituationModule> e)
        {
            if (!e.EntityView.CurrentItems.IsNullOrEmpty() && e.EntityView.CurrentItems.CurrentItem != null)
            {
                if (!(e.EntityView.CurrentItems.CurrentItem.EstHarmonisation ?? false))
                {
                    e.CanExecute = true;
                }
            }
        }

        /// <summary>
        /// Reloads the period by id rather than trusting the row, because the service call needs
        /// its ExerciceId and the state checks need current values. Because validationResult only
        /// holds the load and delete results, cancelling the confirmation still leaves it
        /// successful, so the caches are cleared and the list reloaded even when nothing was
        /// deleted.
        /// </summary>
        private static void SupprimerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationSituationModule> e)
        {
            BusinessResult validationResult = new BusinessResult();

            BusinessResult<Periode> periode = e.EntityView.FournisseurPeriodes.ChargerPeriodeParId(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.CurrentItems.CurrentItem.PeriodeId);
            validationResult.Merge(periode);

            if(e.EntityView.CheckBusinessResult(validationResult))
            {
                // A period that no longer exists (null Value) skips the confirmation and the
                // deletion.
                if (periode.Value != null && ConfimerSuppression(periode.Value) == MessageBoxResult.OK)
                {
                    Wait.ShowWaitStatus();
                    BusinessResult<bool> resultSuppression = ServiceModel.ServiceProviderHelper<IPeriodeService>.Instance.SupprimerPeriodeSituation(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.CurrentItems.CurrentItem.Entity.PeriodeId, periode.Value.ExerciceId);
                    validationResult.Merge(resultSuppression);

                    // Other listening modules are notified only when the service both succeeds and
                    // returns true.
                    if(e.EntityView.CheckBusinessResult(validationResult) && resultSuppression.Value)
                    {
                        e.EntityView.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.NotificationModificationPeriodesPeriodesTravail);
                        e.EntityView.NotificationManager.EnvoyerMessages();
                    }

                    // This runs after a confirmed deletion whatever its outcome: removing an open
                    // situation fed by calculation hides the menu's situation date.
                    if (periode.Value.EtatPeriodeId == EtatPeriode.Ouverte)
                    {
                        if (periode.Value.ModeAlimentationSituId == ModeAlimentationSituation.Calcul)
                        {
                            e.EntityView.MetAJourDateSituation(null);
                        }
                    }
                }
            }

            // Clears both the period cache and the work-period cache before reloading, so the
            // reload that OnInitialized also performs does not read stale data.
            if (validationResult.IsSuccess)
            {
                e.EntityView.FournisseurPeriodes.InvaliderCachePeriode();
                e.EntityView.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description).ViderCache();
                e.EntityView.Manager.LoadExecutedDefault(e.EntityView);
            }
        }



        /// <summary>
        /// Registered without a can-execute handler, unlike the other commands that carry one.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationSituationModule> CreerSituationCommandProperty =
            new ViewCommandProperty<ConsultationSituationModule>("CreerSituationCommand", CreerSituationCommandProperty_Execute);

        public ViewCommand CreerSituationCommand
        {
            get
            {
                return GetValue(CreerSituationCommandProperty);
            }
        }

        /// <summary>
        /// Creates a situation through the modal entry form and appends it to the grid without a
        /// full reload. The out period is only used when the dialog returns OK.
        /// </summary>
        private static void CreerSituationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationSituationModule> e)
        {
            Periode periode;
            if (UIFormProxy<SaisiePeriodeDeSituationFormProxy>.Instance.ShowModalCreer(out periode) == DialogResult.OK)
            {
                // The rule builds one row per period, so First() is the row for the new period.
                BusinessResult<List<SituationUI>> situation = Periodes.UIRules.SituationsUIRules.ConstruireSituationUI(new List<Periode> { periode });
                if (e.EntityView.CheckBusinessResult(situation))
                {
                    e.EntityView.CurrentEntities.Add(situation.Value.First());
                    // The period cache is invalidated and the list reloaded at once, so later
                    // lookups see the new period.
                    e.EntityView.FournisseurPeriodes.InvaliderCachePeriode();
                    e.EntityView.CheckBusinessResult(e.EntityView.FournisseurPeriodes.ChargerListePeriode(EntreeComptaUIContext.DefaultContext.DossierId));
                    e.EntityView.EndEdit();
                    e.EntityView.Refresh();

                    // A new open situation fed by calculation becomes the menu's situation date,
                    // shown as its end date.
                    if (periode.EtatPeriodeId == EtatPeriode.Ouverte)
                    {
                        if (periode.ModeAlimentationSituId == ModeAlimentationSituation.Calcul)
                        {
                            e.EntityView.MetAJourDateSituation(periode.DtFin);
                        }
                    }
                }
            }
            // Runs whether or not the dialog was confirmed.
            e.EntityView.RemettreFocusSurGrilleSituation();
        }

        /// <summary>
        /// Only moves the selection to the first row when rows exist but none is current; an empty
        /// or null list is left alone.
        /// </summary>
        private void RemettreFocusSurGrilleSituation()
        {
            if (CurrentItems != null && CurrentItems.Count > 0)
            {
                if (CurrentItems.CurrentItem == null)
                {
                    CurrentItems.MoveCurrentToFirst();
                }
            }
        }

        /// <summary>
        /// Registers the edit command; its CanExecute uses the same harmonisation rule as delete,
        /// with an explicit null and count check.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationSituationModule> ModifierSituationCommandProperty =
            new ViewCommandProperty<ConsultationSituationModule>("ModifierSituationCommand",
                                                                ModifierSituationCommandProperty_Execute,
                                                                ModifierSituationCommandProperty_CanExecute);

        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.EtatPeriode")]
        public ViewCommand ModifierSituationCommand
        {
            get { return GetValue(ModifierSituationCommandProperty); }
        }

        private static void ModifierSituationCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationSituationModule> e)
        {
            e.CanExecute =
                e.EntityView.CurrentItems != null
                && e.EntityView.CurrentItems.Count > 0
                && e.EntityView.CurrentItems.CurrentItem != null
                && !(e.EntityView.CurrentItems.CurrentItem.EstHarmonisation ?? false);
        }
		
		/// <summary>
		/// Edits the selected situation in the modal form. On OK with a non-null result, the period
		/// is updated in the cache in place, without invalidation, and only the visible row is
		/// patched.
		/// </summary>
		private static void ModifierSituationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationSituationModule> e)
        {
            Periode periode = null;
            if (e.EntityView.CurrentItems.CurrentItem != null)
            {
                if (UIFormProxy<SaisiePeriodeDeSituationFormProxy>.Instance.ShowModalModifier(e.EntityView.CurrentItems.CurrentItem.Entity, out periode) == DialogResult.OK && periode != null)
                {
                    BusinessResult<List<SituationUI>> situation = Periodes.UIRules.SituationsUIRules.ConstruireSituationUI(new List<Periode> { periode });
           	        if (e.EntityView.CheckBusinessResult(situation))
    		        {
        		        e.EntityView.FournisseurPeriodes.ModifierPeriodeDansCache(periode);
        		        e.EntityView.MettreAJoutSituation(situation.Value.First());
    		        }
                }
            }
        }



        /// <summary>
        /// Registers the balance-entry command, enabled as soon as the grid has rows; the DependOn
        /// on Count re-queries it when rows are added or removed.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationSituationModule> OuvrirSaisieBalanceCommandProperty =
            new ViewCommandProperty<ConsultationSituationModule>("OuvrirSaisieBalanceCommand",
                                                                OuvrirSaisieBalanceCommandProperty_Execute,
                                                                OuvrirSaisieBalanceCommandProperty_CanExecute);

        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.Count")]
        public ViewCommand OuvrirSaisieBalanceCommand
        {
            get { return GetValue(OuvrirSaisieBalanceCommandProperty); }
        }

        private static void OuvrirSaisieBalanceCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationSituationModule> e)
        {
            e.CanExecute = e.EntityView.CurrentItems != null
                           && e.EntityView.CurrentItems.Count > 0;
        }

        /// <summary>
        /// Opens the balance entry on the selected period when there is one with a non-empty id,
        /// otherwise opens the entry form without a preset period.
        /// </summary>
        private static void OuvrirSaisieBalanceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationSituationModule> e)
        {
            if (e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.Count > 0
                && e.EntityView.CurrentItems.CurrentItem != null && !e.EntityView.CurrentItems.CurrentItem.PeriodeId.IsNullOrEmpty())
            {
                UIFormProxy<SaisieBalanceSituationFormProxy>.Instance.ShowModaleSaisieStuationParId(e.EntityView.CurrentItems.CurrentItem.PeriodeId);
            }
            else
            {
                UIFormProxy<SaisieBalanceSituationFormProxy>.Instance.ShowModaleSaisieStuation();
            }
        }



        /// <summary>
        /// Registers the situation-journal command without a can-execute handler; the checks are
        /// done inside Execute instead.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationSituationModule> OuvrirJournalDeSituationCommandProperty =
            new ViewCommandProperty<ConsultationSituationModule>("OuvrirJournalDeSituationCommand",
                                                                OuvrirJournalDeSituationCommandProperty_Execute);

        public ViewCommand OuvrirJournalDeSituationCommand
        {
            get { return GetValue(OuvrirJournalDeSituationCommandProperty); }
        }

        /// <summary>
        /// Does nothing when no row is selected or its PeriodeId is empty. Errors from loading the
        /// period or finding the journal are gathered in validationResult and shown once at the
        /// end.
        /// </summary>
        private static void OuvrirJournalDeSituationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationSituationModule> e)
        {
            if (e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null)
            {
                Guid periodeId = e.EntityView.CurrentItems.CurrentItem.PeriodeId;
                BusinessResult validationResult = new BusinessResult();

                if (!periodeId.IsNullOrEmpty())
                {
                    BusinessResult<Periode> chargerPeriode = e.EntityView
                                                      .InstanceFor<Periodes.PeriodeDataProvider>(Periodes.PeriodeDataProvider.Description)
                                                      .ChargerPeriodeParId(EntreeComptaUIContext.DefaultContext.DossierId, periodeId);
                    validationResult.Merge(chargerPeriode);

                    if (validationResult.IsSuccess && chargerPeriode.Value != null)
                    {
                        BusinessResult<Journal> journalSituation = e.EntityView.ObtenirPremierJournalDeSituation(chargerPeriode.Value);
                        validationResult.Merge(journalSituation);

                        if (validationResult.IsSuccess && journalSituation.Value != null)
                        {
                            // The journal consultation opens on the chosen journal code, filtered
                            // to this situation period.
                            ContexteInformationJnl contexteInfoCommune = new ContexteInformationJnl(new ContexteConsultationJnl
                                {
                                    Journal = journalSituation.Value.Code,
                                    PeriodeSituationId = periodeId
                                });
                            UIFormProxy<ConsultationJournalFormProxy>.Instance.Show(contexteInfoCommune);
                        }
                    }
                    e.EntityView.CheckBusinessResult(validationResult);
                }
            }
        }

        /// <summary>
        /// Loads the journals of the period's exercise for the current domain and dossier and
        /// returns the situation-type journal with the smallest Code. With situation journals "S2"
        /// and "S1" and another journal "AC", ordering gives AC, S1, S2 and the first situation one
        /// is S1.
        /// </summary>
        private BusinessResult<Journal> ObtenirPremierJournalDeSituation(Periode periode)
        {
            BusinessResult<Journal> journalResult = new BusinessResult<Journal>();
            BusinessResult<IEnumerable<Journal>> listeJournal = InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerListeJournal(EntreeComptaUIContext.DefaultContext.IdDomaine,
                                                                                                                                                      EntreeComptaUIContext.DefaultContext.DossierId,
                                                                                                                                                      periode.ExerciceId);
            journalResult.Merge(listeJournal);

            if (journalResult.IsSuccess)
            {
                // Having no situation journal is reported as a DonneeIntrouvable error with a
                // resource key, and Value is left unset.
                if (Equals(listeJournal.Value.Count(a => a.TypeJournal == TypeJournal.Situation), 0))
                {
                    journalResult.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Periodes.Situations.ConsultationSituationForm.ErrPasDeJournalDeSituation");
                }
                else
                {
                    journalResult.Value = listeJournal.Value.OrderBy(a => a.Code).First(b => b.TypeJournal == TypeJournal.Situation);
                }
            }
            return journalResult;
        }

        /// <summary>
        /// Always invalidates the dossier context's cached situation date first. A date shows it in
        /// the menu as a short date in the current culture; null collapses the menu item.
        /// </summary>
        private void MetAJourDateSituation(DateTime? dateSituationModule)
        {
            InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).InvaliderDateSituation();
   	        if (dateSituationModule.HasValue)
    	    {
            	InfosDiversesMenu.Instance.VisibiliteDateSituation = Visibility.Visible;
			    InfosDiversesMenu.Instance.DateSituation = dateSituationModule.Value.ToShortDateString();
    	    }
    	    else
    	    {
        	    InfosDiversesMenu.Instance.VisibiliteDateSituation = Visibility.Collapsed;
    	    }
        }



        /// <summary>
        /// Registers the close command, enabled only when the selected row is open (see
        /// VerifierSituationOuverte); harmonisation rows are not excluded.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationSituationModule> CloturerSituationCommandProperty =
            new ViewCommandProperty<ConsultationSituationModule>("CloturerSituationCommand",
                                                                CloturerSituationCommandProperty_Execute,
                                                                CloturerSituationCommandProperty_CanExecute);

        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.EtatPeriode")]
        public ViewCommand CloturerSituationCommand
        {
            get { return GetValue(CloturerSituationCommandProperty); }
        }

        private static void CloturerSituationCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationSituationModule> e)
        {
            if (e.EntityView.VerifierSituationOuverte())
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Reloads the period, asks for confirmation, marks it Close and saves it. The row state is
        /// then set without entering edit mode, even if the save reported an error, because the
        /// CheckBusinessResult result is not tested.
        /// </summary>
        private static void CloturerSituationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationSituationModule> e)
        {
            SituationUIView situation = e.EntityView.CurrentItems.CurrentItem;
            BusinessResult<Periode> result = e.EntityView.FournisseurPeriodes.ChargerPeriodeParId(EntreeComptaUIContext.DefaultContext.DossierId, situation.PeriodeId);

            // CheckBusinessResult short-circuits, so the confirmation only appears after a
            // successful load.
            if (e.EntityView.CheckBusinessResult(result) && ConfimerCloture(result.Value) == MessageBoxResult.OK)
            {
                result.Value.EtatPeriodeId = EtatPeriode.Close;
                e.EntityView.FournisseurPeriodes.InvaliderCachePeriode();
                e.EntityView.CheckBusinessResult(ServiceModel.ServiceProviderHelper<IPeriodeService>.Instance.EnregistrerPeriode(result.Value));
                situation.SetValueWithoutEdit(SituationUIView.EtatPeriodeProperty, EtatPeriode.Close);

                // Closing a situation fed by calculation removes the menu's situation date.
                if(result.Value.ModeAlimentationSituId == ModeAlimentationSituation.Calcul)
                {   
                    e.EntityView.MetAJourDateSituation(null);
                }
            }
        }



        /// <summary>
        /// Registers the reopen command; CanExecute needs a closed row whose exercise is open or
        /// closed (VerifierSituationClose), and a row that is not an harmonisation.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationSituationModule> ReouvrirSituationCommandProperty =
            new ViewCommandProperty<ConsultationSituationModule>("ReouvrirSituationCommand",
                                                                ReouvrirSituationCommandProperty_Execute,
                                                                ReouvrirSituationCommandProperty_CanExecute);

        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.EtatPeriode")]
        public ViewCommand ReouvrirSituationCommand
        {
            get { return GetValue(ReouvrirSituationCommandProperty); }
        }

        /// <summary>
        /// VerifierSituationClose is called first and loads the exercise from the provider on every
        /// CanExecute evaluation.
        /// </summary>
        private static void ReouvrirSituationCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationSituationModule> e)
        {
            if(e.EntityView.VerifierSituationClose() && e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null)
            {
                if(!(e.EntityView.CurrentItems.CurrentItem.EstHarmonisation ?? false))
                {
                    e.CanExecute = true;
                }
            }
        }

        /// <summary>
        /// Reopens a closed situation, keeping at most one open situation fed by calculation. An
        /// associated situation can always be reopened. A calculated one can only be reopened if no
        /// other calculated situation is open; if one is, a warning is shown instead.
        /// </summary>
        private static void ReouvrirSituationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationSituationModule> e)
        {
            SituationUIView situation = e.EntityView.CurrentItems.CurrentItem;

            BusinessResult<List<Periode>> listePeriodeSituation = e.EntityView.FournisseurPeriodes.ChargerListePeriodeSituation(EntreeComptaUIContext.DefaultContext.DossierId);
            if(e.EntityView.CheckBusinessResult(listePeriodeSituation))
            {
                if (situation.ModeAlimentation == ModeAlimentationSituation.Associe ||
                    (situation.ModeAlimentation == ModeAlimentationSituation.Calcul && !listePeriodeSituation.Value.Exists(x => x.EtatPeriodeId == EtatPeriode.Ouverte && x.ModeAlimentationSituId.HasValue && x.ModeAlimentationSituId.Value == ModeAlimentationSituation.Calcul)))
                {
                    // The period is taken from the freshly loaded list, not from the row; if its
                    // id is absent nothing happens.
                    Periode periodeRevalider = listePeriodeSituation.Value.Find(x => x.Id.IsEqual(situation.PeriodeId));
                    if(periodeRevalider != null)
                    {
                        if (ConfimerReOuverture(periodeRevalider) == MessageBoxResult.OK)
                        {
                            periodeRevalider.EtatPeriodeId = EtatPeriode.Ouverte;
                            e.EntityView.FournisseurPeriodes.InvaliderCachePeriode();
                            // EnregistrerSituation gets true when the situation is fed by
                            // calculation, passing that mode along with the save.
                            e.EntityView.CheckBusinessResult(ServiceModel.ServiceProviderHelper<IPeriodeService>.Instance.EnregistrerSituation(periodeRevalider, situation.ModeAlimentation == ModeAlimentationSituation.Calcul));
                            situation.SetValueWithoutEdit(SituationUIView.EtatPeriodeProperty, EtatPeriode.Ouverte);

                            if (periodeRevalider.ModeAlimentationSituId == ModeAlimentationSituation.Calcul)
                            {
                                // A reopened calculated situation becomes the menu's situation
                                // date.
                                e.EntityView.MetAJourDateSituation(periodeRevalider.DtFin);
                            }
                        }
                    }
                }
                else
                {
                    AvertissementReouverture();
                }
            }
        }



        #region NotificationImplementation

        /// <summary>
        /// Created lazily on first access of NotificationManager; the constructor's first use
        /// creates it.
        /// </summary>
        private NotificationManager _notificationManager;

        public NotificationManager NotificationManager
        {
            get
            {
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }
                return _notificationManager;
            }
        }

        /// <summary>
        /// Hands received messages to the manager, whose OnDemandeTraiterMessagesRecusEvent the
        /// constructor routes to InternalTraiterMessagesRecus.
        /// </summary>
        public void TraiterMessagesRecus()
        {
            NotificationManager.TraiterMessages();
        }

        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            InternalTraiterMessagesRecus(e);
        }

        /// <summary>
        /// Entry counts are recomputed only when a message carries the period-change flag and the
        /// grid has entities; HasFlag also matches combined flag values. The grid is refreshed in
        /// every case.
        /// </summary>
        private void InternalTraiterMessagesRecus(TraiterMessagesNotificationRecusEventArgs e)
        {
            if (e.ListeMessage.Any(m => m.TypeMessage.HasFlag(TypeMessageNotification.NotificationModificationPeriodesPeriodesTravail)) &&
                !CurrentEntities.IsNullOrEmpty())
            {
                CheckBusinessResult(ValoriserNbEcritureSituation(CurrentEntities));
            }
            Refresh();
        }

        #endregion NotificationImplementation

        /// <summary>
        /// Wires the reload handler and listens for the same period-change message type that
        /// deletion sends.
        /// </summary>
        public ConsultationSituationModule()
        {
            this.Manager.LoadExecuted += Manager_LoadExecuted;
            this.NotificationManager.TypesMessageAEcouter = TypeMessageNotification.NotificationModificationPeriodesPeriodesTravail;
            this.NotificationManager.OnDemandeTraiterMessagesRecusEvent += NotificationManager_OnDemandeTraiterMessagesRecusEvent;
        }

        /// <summary>
        /// The base initialization runs before the first load, so the grid exists before rows are
        /// filled.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            this.Manager.LoadExecutedDefault(this);
        }

        /// <summary>
        /// Resolved through InstanceFor on each access rather than stored in a field.
        /// </summary>
        public PeriodeDataProvider FournisseurPeriodes
        {
            get { return InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description); }
        }

        public Exercices.ExerciceDataProvider FournisseurExercices
        {
            get { return InstanceFor<Exercices.ExerciceDataProvider>(Exercices.ExerciceDataProvider.Description); }
        }

        /// <summary>
        /// Loads the dossier's situation periods, builds their rows, fills in entry counts and only
        /// then replaces CurrentEntities. Any failure along the chain stops it and leaves the grid
        /// unchanged.
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult<List<Periode>> listePeriodesOuvertes = FournisseurPeriodes.ChargerListePeriodeSituation(EntreeComptaUIContext.DefaultContext.DossierId);
            if (CheckBusinessResult(listePeriodesOuvertes))
            {
                BusinessResult<List<SituationUI>> situations = Periodes.UIRules.SituationsUIRules.ConstruireSituationUI(listePeriodesOuvertes.Value);
                if (CheckBusinessResult(situations))
                {
                    situations.Merge(ValoriserNbEcritureSituation(situations.Value));
                    if (CheckBusinessResult(situations))
                    {
                        CurrentEntities.LoadFrom(situations.Value);
                    }
                }
            }
        }


        /// <summary>
        /// Makes one service call for all rows and sets each row's NbEcriture to the first element
        /// of its int array, or 0 when its id is missing. For ids A and B with result {A: [5,
        /// ...]}, A gets 5 and B gets 0. An empty list returns success without calling the service;
        /// an empty or null dictionary leaves every count unchanged.
        /// </summary>
        private static BusinessResult ValoriserNbEcritureSituation(List<SituationUI> listeSituation)
        {
            BusinessResult validation = new BusinessResult();
            List<Guid> listePeriodeId = new List<Guid>();

            if(!listeSituation.IsNullOrEmpty())
            {
                foreach (SituationUI situation in listeSituation)
                {
                    listePeriodeId.Add(situation.PeriodeId);
                }

                BusinessResult<Dictionary<Guid, int[]>> nbEcriture = ServiceModel.ServiceProviderHelper<IEcritureService>.Instance.DonnerNombreEcritureEtMouvementPourListePeriode(EntreeComptaUIContext.DefaultContext.DossierId, listePeriodeId);
                validation.Merge(nbEcriture);

                if(validation.IsSuccess && !nbEcriture.Value.IsNullOrEmpty())
                {
                    foreach (SituationUI situation in listeSituation)
                    {
                        situation.NbEcriture = 0;
                        if (nbEcriture.Value.ContainsKey(situation.PeriodeId))
                        {
                            situation.NbEcriture = nbEcriture.Value[situation.PeriodeId][0];
                        }
                    }
                }
            }
            return validation;
        }

        /// <summary>
        /// Copies the edited comment, dates and label onto the grid row with the same PeriodeId,
        /// without going through edit mode; state and feeding mode are not copied. First() requires
        /// that row to be present.
        /// </summary>
        private void MettreAJoutSituation(SituationUI situation)
        {
            SituationUIView ligneSituation = CurrentItems.First(ci => ci.PeriodeId.IsEqual(situation.PeriodeId));
            ligneSituation.SetValueWithoutEdit(SituationUIView.CommentaireProperty, situation.Commentaire);
            ligneSituation.SetValueWithoutEdit(SituationUIView.DateDebutProperty, situation.DateDebut);
            ligneSituation.SetValueWithoutEdit(SituationUIView.DateFinProperty, situation.DateFin);
            ligneSituation.SetValueWithoutEdit(SituationUIView.LibelleProperty, situation.Libelle);
            ligneSituation.EndEdit();
            ligneSituation.Refresh();
        }

        /// <summary>
        /// True only for a selected row whose state is Ouverte.
        /// </summary>
        private bool VerifierSituationOuverte()
        {
            return CurrentItems != null 
                   && CurrentItems.CurrentItem != null 
                   && CurrentItems.CurrentItem.EtatPeriode == EtatPeriode.Ouverte;
        }

        /// <summary>
        /// True only for a closed row with an end date whose exercise, found from that date, is
        /// Ouvert or Clos. A missing date or exercise, or a load error (which CheckBusinessResult
        /// reports), gives false.
        /// </summary>
        private bool VerifierSituationClose()
        {
            if(CurrentItems != null)
            {
                if(CurrentItems.CurrentItem != null)
                {
                    if (CurrentItems.CurrentItem.DateFin.HasValue)
                    {
                        BusinessResult<Exercices.Exercice> exercice = FournisseurExercices.ChargerExerciceParDate(new FiltreExercice { DossierId = EntreeComptaUIContext.DefaultContext.DossierId }, CurrentItems.CurrentItem.DateFin.Value);
                        if (CheckBusinessResult(exercice))
                        {
                            if(exercice.Value != null)
                            {
                                return CurrentItems.CurrentItem.EtatPeriode == EtatPeriode.Close &&
                                       (exercice.Value.EtatExerciceId == EtatExercice.Ouvert ||
                                        exercice.Value.EtatExerciceId == EtatExercice.Clos);
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Confirmation dialogs take a resource key and the period's Libelle as their argument; the
        /// caller proceeds only on OK.
        /// </summary>
        private static MessageBoxResult ConfimerCloture(Periode periode)
        {
            return DialogBox.Confirm("ComptaGenerale.Periodes.Situations.ConsultationSituationForm.MsgConfirmationCloture", periode.Libelle);
        }

        private static MessageBoxResult ConfimerReOuverture(Periode periode)
        {
            return DialogBox.Confirm("ComptaGenerale.Periodes.Situations.ConsultationSituationForm.MsgConfimrationReOuverture", periode.Libelle);
        }
        
		/// <summary>
		/// Warning shown when reopening would leave two calculated situations open.
		/// </summary>
		private static void AvertissementReouverture()
        {
            DialogBox.Warning("ComptaGenerale.Periodes.Situations.ConsultationSituationForm.MsgAvertissementSituationModeCalcul");
        }

        private static MessageBoxResult ConfimerSuppression(Periode periode)
        {
            return DialogBox.Confirm("ComptaGenerale.Periodes.Situations.ConsultationSituationForm.MsgConfirmationSuppression", periode.Libelle);
        }
    }
}
