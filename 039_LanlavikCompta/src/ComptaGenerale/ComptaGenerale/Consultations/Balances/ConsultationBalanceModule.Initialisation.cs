/*
 * Sets up the balance consultation module and reacts to edits of its filter criteria.
 * OnInitialized prepares the result provider, decides whether the quantities tab is shown and
 * loads revision preferences. Most criteria handlers only flag the filter as modified. Date,
 * period and balance-type changes also reload the cycle/class navigation data and reset the
 * selected code. The navigation loaders keep CodeIntervCyclesOuClassesBalance pointing at a valid
 * entry, assigning it directly while Filtres is in edit and through SetValueWithoutEdit otherwise.
 * On the main general balance window, picking a cycle sends an immediate synchronisation
 * notification carrying the cycle and period ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.UIControls;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Module de consultation balance.
    /// </summary>
    public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>,
        IContexteInitialiseur<ContexteInformationBal>, 
        ISelectionPeriodeTravail, IVueModule, INotificationModule, IConsultationBalanceModule, ICtrlCommentaire
    {
        #region Constructeur
        /// <summary>
        /// For external users the working-period provider description is translated to the
        /// collaborative one before base.OnInitialized runs, so the translation is already
        /// registered during base initialisation.
        /// </summary>
        public override void OnInitialized()
        {
            EntreeComptaUIContext entreeComptaUIContext = UIContextBase<EntreeComptaUIContext>.GetContext(this);

            if (entreeComptaUIContext.EstUtilisateurExterne)
            {
                TranslateFor(PeriodeTravailDataProvider.Description, PeriodeTravailCollaboratifDataProvider.Description);
            }

            base.OnInitialized();

            // The result provider is created only after base initialisation and receives this
            // module as its owner.
            _resultatBalanceDataProvider = new ResultatBalanceDataProvider(this);

            // A reference dossier always shows the quantities tab. Otherwise the GestQte
            // preference decides, e.g. false gives Collapsed. A failed load, a null preference or
            // a null GestQte falls back to Visible.
            if (InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
            {
                VisibiliteOngletQuantites = Visibility.Visible;
            }
            else
            {
                BusinessResult<CO_PrefGenerale> prefResult = InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(entreeComptaUIContext.DossierId);

                if (CheckBusinessResult(prefResult) && prefResult.Value != null && prefResult.Value.GestQte != null)
                {
                    VisibiliteOngletQuantites = prefResult.Value.GestQte.Value ? Visibility.Visible : Visibility.Collapsed;
                }
                else
                {
                    VisibiliteOngletQuantites = Visibility.Visible;
                }
            }

            // Revision preferences are initialised last, once the context and the tab visibility
            // are set.
            InitialiserPrefRevision();

        }

        /// <summary>
        /// Every new comment entity created through this view starts visible in the revision
        /// filter.
        /// </summary>
        private void CompteCommentairePeriodeViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.CompteCommentairePeriode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.CompteCommentairePeriodeView> e)
        {
            e.NewEntity.EstVisibleFiltreRevision = true;
        }

        /// <summary>
        /// Opens an edit on Filtres each time the cycle/class code is about to change, so the new
        /// value is written inside an edit session.
        /// </summary>
        private void CodeIntervCyclesOuClassesBalanceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, short?> e)
        {
            Filtres.BeginEdit();
        }

        /// <summary>
        /// Choosing General turns off sending of control-dossier messages. This handler never turns
        /// the flag back on, so the reset of the code that follows a type change sends nothing.
        /// </summary>
        private void TypeBalanceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, TypeBalance> e)
        {
            if (e.ProposedValue == TypeBalance.General)
            {
                _estActifEnvoiMessageDossierControle = false;
            }
        }

        private void CodeIntervCyclesOuClassesBalanceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, short?> e)
        {
            // A sync message is sent only while sending is enabled, on the main balance window,
            // for a general balance, and when revision cycles are loaded.
            if (_estActifEnvoiMessageDossierControle
                && TypeFenetreBal == TypeFenetreBal.BalancePrincipale
                && Filtres.TypeBalance == TypeBalance.General
                && !ListeCycleRevision.IsNullOrEmpty())
            {
                // The code is a 1-based position in ListeCycleRevision and 0 means no cycle. For
                // example code 3 reads index 2 and needs Count >= 3. A negative code such as -2
                // gives -3 and is rejected.
                if (Filtres.CodeIntervCyclesOuClassesBalance.HasValue
                    && e.CurrentValue.Value != 0
                    && e.CurrentValue.Value - 1 >= 0
                    && e.CurrentValue.Value - 1 < ListeCycleRevision.Count)
                {

                    Guid cycleId = ListeCycleRevision[e.CurrentValue.Value - 1].Id;
                    Guid periodeId = DonnerPeriodeId();

                    // Without a usable period id no message is built.
                    if (!GuidHelper.IsNullOrEmpty(periodeId))
                    {
                        // Each message gets a fresh key, so two selections of the same cycle
                        // produce distinct messages.
                        InfosSynchroBalRevDossierControleUI infosSynchro = new InfosSynchroBalRevDossierControleUI { Key = Guid.NewGuid(), CycleId = cycleId, PeriodeId = periodeId };
                        NotificationManager.AjouterMessageAEnvoyerAvecContexte(TypeMessageNotification.SynchroBalanceRevisionDossierControle, TypeUrgenceMessageNotification.Immediat, infosSynchro);
                        // The message is only queued by the previous call; EnvoyerMessages
                        // dispatches it right away.
                        NotificationManager.EnvoyerMessages();
                    }
                }
            }
        }

        /// <summary>
        /// Méthode permettant de mettre le flag ignorerSortDescriptionSousTotal à false 
        /// dès que le chargement de format state est terminé.
        /// </summary>
        private void Manager_AfterLoadFormatState(object sender, EventArgs e)
        {
            // Subtotal sort descriptions are ignored only while a format state is loading; once
            // loading completes they are honoured again.
            _ignorerSortDescriptionSousTotal = false;
        }

        /// <summary>
        /// This and the following handlers only signal that the filter differs from the displayed
        /// result; they do not reload anything.
        /// </summary>
        private void CritereFiltrePPMoins1DecimalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<PPMoins1UI, PPMoins1UIView, decimal?> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void CritereFiltreDecimalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, decimal?> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void CritereFiltreStringProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, string> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        /// <summary>
        /// A date change can alter the available intervals, so besides flagging the filter it
        /// reloads the navigation list and marks the GED path for refresh.
        /// </summary>
        private void CritereFiltreDateProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, DateTime?> e)
        {
            AfficherNotificationFiltreEnModification();
            ChargerListeIntervCptPourNavigation();
            estCheminGedAActualiser = true;
        }

        private void EstANExclusProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, bool?> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void EstInclusSousTotauxProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, bool> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void ModeFiltreCptAuxDetailleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, ModeDetailCompte> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void NbModifPeriodeTravailProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, int> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        #region Interval Compte
        /// <summary>
        /// Liste cycle revision
        /// </summary>
        public List<ProgTrvPerioBranche> ListeCycleRevision
        {
            get;
            set;
        }

        /// <summary>
        /// Control de navigation des cycles/classes
        /// </summary>
        public CycleClasseNavigControl CycleClasseNavigControl
        {
            get;
            set;
        }

        /// <summary>
        /// Vrai si le lookup navigation cycle classe doit recharger sa liste d'intervalle
        /// </summary>
        private bool EstLookupARecharger
        {
            get;
            set;
        }

        /// <summary>
        /// Initialisation du IntervLookupParams
        /// </summary>
        public void InitialiserFiltreLookupInterv(IntervLookupParams navigCycleClasseParam)
        {
            // Uses the type from UpdatingEntity, the value being edited, rather than a committed
            // one. ProgTrvPerio is null when no revision info is loaded. The reload flag is passed
            // through but not cleared here.
            navigCycleClasseParam.DossierId = UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId;
            navigCycleClasseParam.TypeBalance = Filtres.UpdatingEntity.TypeBalance;
            navigCycleClasseParam.PeriodeId = PeriodeId;
            navigCycleClasseParam.ProgTrvPerio = InfoRevision != null ? InfoRevision.ProgTrvPerio : null;
            navigCycleClasseParam.EstListeCycleARecharger = EstLookupARecharger;
        }

        /// <summary>
        /// Changement de la période.
        /// </summary>
        private void IdPeriodePProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationBalanceUI>, ConsultationBalanceModule, Guid> e)
        {
            // After a period change the lookup must reload its cycle list and the GED path must be
            // recomputed.
            EstLookupARecharger = true;
            estCheminGedAActualiser = true;
        }

        /// <summary>
        /// Changement du type balance.
        /// </summary>
        private void TypeBalanceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, TypeBalance> e)
        {
            // Listening for sync messages follows the type: the flag bit is removed for any type
            // other than General and added back for General.
            if (Filtres.TypeBalance != TypeBalance.General)
            {
                NotificationManager.TypesMessageAEcouter &= ~TypeMessageNotification.SynchroBalanceRevisionDossierControle;
            }
            else if (Filtres.TypeBalance == TypeBalance.General)
            {
                NotificationManager.TypesMessageAEcouter |= TypeMessageNotification.SynchroBalanceRevisionDossierControle;
            }

            // Revision info is loaded on demand the first time the type changes without it.
            if (InfoRevision == null)
            {
                ValoriserInfoRevisionSiNecessaire();
            }

            // Resetting to 0 clears the cycle/class selection. 0 never triggers a sync message in
            // the code-changed handler.
            Filtres.CodeIntervCyclesOuClassesBalance = 0;
            AfficherNotificationFiltreEnModification();
        }

        /// <summary>
        /// Charger la liste des intervalles pour la navigation
        /// </summary>
        private void ChargerListeIntervCptPourNavigation()
        {
            // Only cycle and general balances navigate by intervals; every other type clears the
            // list and resets the code, opening an edit first if none is open.
            if (Filtres.UpdatingEntity.TypeBalance.Equals(TypeBalance.ParCycle) || Filtres.UpdatingEntity.TypeBalance.Equals(TypeBalance.General))
            {
                if (InfoRevision != null && ConsultationBalanceUIRules.EstNavigationSurCycleRevision(Filtres.UpdatingEntity.TypeBalance, InfoRevision.ProgTrvPerio))
                {
                    ChargerListeIntervCptPrNavigationRevision();
                }
                else
                {
                    ChargerListeIntervCptPrNavigationHorsRevision();
                }
            }
            else
            {
                Filtres.ListeIntervCptCycleRevision = null;

                if (!Filtres.IsEditing)
                    Filtres.BeginEdit();

                Filtres.CodeIntervCyclesOuClassesBalance = 0;
            }
        }

        /// <summary>
        /// Charger la liste des interv cpt en dehors de la révision
        /// </summary>
        private void ChargerListeIntervCptPrNavigationHorsRevision()
        {
            // Outside revision, the interval codes for the balance type are turned into intervals
            // and sorted by code. If the current code (null counts as 0) is not among them, the
            // lowest code is selected. For example with codes 2, 5 and 7 and a current 0, code 2
            // is chosen.
            List<short> listeCodeInterv = CycleClasseLookupModule.ObtenirListeCodeInterv(Filtres.UpdatingEntity.TypeBalance);

            if (listeCodeInterv.HasElement())
            {
                var result = InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description)
                                .ListeCodeVersIntervalle(null, UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, listeCodeInterv);

                if (CheckBusinessResult(result) && !EnumerableHelper.IsNullOrEmpty(result.Value))
                {
                    result.Value = result.Value.OrderBy(p => p.Code).ToList();

                    Filtres.ListeIntervCptCycleRevision = null;
                    if (result.Value.Find(interv => interv.Code == Filtres.CodeIntervCyclesOuClassesBalance.GetValueOrDefault()) == null)
                    {
                        if (Filtres.IsEditing)
                            Filtres.CodeIntervCyclesOuClassesBalance = result.Value[0].Code;
                        else
                            Filtres.SetValueWithoutEdit(CriteresConsultationBalanceUIView.CodeIntervCyclesOuClassesBalanceProperty, (short?)result.Value[0].Code);
                    }
                }
            }
        }

        /// <summary>
        /// Charger la liste des interv cpt en révision
        /// </summary>
        private void ChargerListeIntervCptPrNavigationRevision()
        {
            if (InfoRevision != null && InfoRevision.ProgTrvPerio != null)
            {
                // The revision cycles are sorted from the branches of the period work programme,
                // and this list is the one the code-changed handler indexes.
                ListeCycleRevision = RevisionsRules.TrierListeCycleDepuisListeProgTrvPerioBranche(InfoRevision.ProgTrvPerio.ListeBranche);


                // When no code is set, the interval list is built and its first entry is selected.
                if (!Filtres.CodeIntervCyclesOuClassesBalance.HasValue && ListeCycleRevision != null && ListeCycleRevision.HasElement())
                {
                    Filtres.ListeIntervCptCycleRevision = ProgTrvBrancheUITransformation.ProgTrvPerioBrancheVersListeIntervCpt(ListeCycleRevision, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);

                    if (Filtres.IsEditing)
                        Filtres.CodeIntervCyclesOuClassesBalance = Filtres.ListeIntervCptCycleRevision[0].Code;
                    else
                        Filtres.SetValueWithoutEdit(CriteresConsultationBalanceUIView.CodeIntervCyclesOuClassesBalanceProperty, (short?)Filtres.ListeIntervCptCycleRevision[0].Code);
                }

                if (Filtres.CodeIntervCyclesOuClassesBalance.HasValue)
                {
                    // Invalid codes fall back to 1: any code <= 0, or a code >= 50 that exceeds
                    // the number of origin branches. For example 60 with 5 origin branches becomes
                    // 1, while 10 with 5 branches is left as is because codes below 50 are not
                    // checked against the count.
                    if (Filtres.CodeIntervCyclesOuClassesBalance <= 0
                        || (Filtres.CodeIntervCyclesOuClassesBalance >= 50 && InfoRevision.ProgTrvPerio.ListeBranche.Count(b => b.TypeBranche == ProgTrvBrancheType.BrancheOrigine) < Filtres.CodeIntervCyclesOuClassesBalance.Value)) // Si code saisi >= 50 et num cycle correspondant à ce code ne se trouve pas dans la liste ProgTrvPerio
                    {
                        if (Filtres.IsEditing)
                            Filtres.CodeIntervCyclesOuClassesBalance = 1;
                        else
                            Filtres.SetValueWithoutEdit(CriteresConsultationBalanceUIView.CodeIntervCyclesOuClassesBalanceProperty, (short?)1);

                    }
                }

                // The interval list is rebuilt on every call, even when the branch above already
                // built it, so it always matches the current ListeCycleRevision and account number
                // length.
                Filtres.ListeIntervCptCycleRevision = ProgTrvBrancheUITransformation.ProgTrvPerioBrancheVersListeIntervCpt(ListeCycleRevision, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
            }
        }
        

        #endregion ://Fin Interval Compte

        /// <summary>
        /// Traitement des messages de notification reçus.
        /// </summary>
        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            // Received notifications are handled by InternalTraiterMessagesRecus with the same
            // event arguments.
            InternalTraiterMessagesRecus(e);
        }
        #endregion //Fin Constructeur
    }
}
