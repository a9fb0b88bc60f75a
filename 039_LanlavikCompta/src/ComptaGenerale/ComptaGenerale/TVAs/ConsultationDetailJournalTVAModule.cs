/*
 * Drives a screen that shows, for one VAT declaration of a dossier and one VAT code and rate
 * picked in the filter, the detailed VAT journal movements and a two-line recap. It also offers
 * commands to recalculate the declaration, open the general ledger or an entry, and toggle or
 * clear a movement's reconciliation date. InitialiserContexte sets DossierId, then
 * DeclarationTvaId. The static Changed handlers on those two properties load the preference
 * thresholds and call ChargerDeclarationTva. That method reads the declaration's state, refreshes
 * the filter's code list and calls ChargerListeMouvement, which pulls the movements page by page,
 * fills their calculated fields, builds the recap and replaces CurrentEntity. A save sends each
 * edited reconciliation date to the service, and incoming notifications trigger a non-forced
 * recalculation.
 */
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Rights;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Linq;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Représente un module utilisé pour le détail d'un journal TVA
    /// </summary>
    public class ConsultationDetailJournalTVAModule : CFGIPItemAvecFiltreModule<ConsultationDetailJournalTVAUI, ConsultationDetailJournalTVA.ConsultationDetailJournalTVAUIView,
        FiltreConsultationDetailJournalTVAUI, ConsultationDetailJournalTVA.FiltreConsultationDetailJournalTVAUIView>, IContexteInitialiseur<ContexteInformationBase<ParametreDeclarationTVACodeTauxEcart>>, INotificationModule
    {
        /// <summary>
        /// Resource key suffixes appended to Cst_ResourcesContext to get the labels of the two
        /// recap lines built in ObtenirListeRecapConsultationDetailJnlTVA: the movement-based
        /// balance and the balance after regularisation.
        /// </summary>
        private const string Cst_SoldeTvaIssueDesMvts = ".SoldeTvaIssueDesMvts";
        private const string Cst_SoldeApresRegul = ".SoldeApresRegul";
        /// <summary>
        /// Représente la ressource pour le contexte.
        /// </summary>
        private const string Cst_ResourcesContext = "ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVAForm";

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ConsultationDetailJournalTVAModule"/>.
        /// </summary>
        public ConsultationDetailJournalTVAModule()
        {
            // When the code/rate lookup opens, FiltreConsultationDetailJournalTVAUIView_Initialize
            // fills its parameters with the current dossier and declaration, so the lookup is
            // scoped to the declaration being viewed.
            DeclarationTvaCodeTauxLookupModule.LookupEvents[ConsultationDetailJournalTVA.FiltreConsultationDetailJournalTVAUIView.CodeTauxTvaKeyProperty].Initialize += FiltreConsultationDetailJournalTVAUIView_Initialize;

            // A refresh reloads the whole declaration, not just the list. A save runs
            // EnregistrerModificationPointage and reports its outcome as the save's success.
            this.Manager.RefreshExecuted += Manager_RefreshExecuted;
            this.Manager.SaveExecuted += Manager_SaveExecuted;

            // Moving to another movement row first tries to save pending reconciliation edits, and
            // the move is blocked if that save fails.
            ConsultationDetailJournalTVA.ConsultationDetailJournalTVAUIView.ListeMouvementDetailJournalTVAProperty.CurrentItemChange += ListeMouvementDetailJournalTVAProperty_CurrentItemChange;

            // Changing the code/rate filter is guarded by the same save. Once the change is
            // accepted, the movement list is reloaded for the new code and rate.
            ConsultationDetailJournalTVA.FiltreConsultationDetailJournalTVAUIView.CodeTauxTvaKeyProperty.Changing += CodeTauxTvaKeyProperty_Changing;
            ConsultationDetailJournalTVA.FiltreConsultationDetailJournalTVAUIView.CodeTauxTvaKeyProperty.Changed += CodeTauxTvaKeyProperty_Changed;
            // Toggling the gap filter does not reload data. It re-filters the rows already loaded
            // and recomputes the totals.
            ConsultationDetailJournalTVA.FiltreConsultationDetailJournalTVAUIView.EstAvecEcartProperty.Changed += EstAvecEcartProperty_Changed;

            // Each time the screen entity or a movement row is initialised, totals, filtering,
            // journal code and significance flag are set up by the handlers below.
            ConsultationDetailJournalTVA.ConsultationDetailJournalTVAUIView.ConsultationDetailJournalTVAUIViewInstance.Initialized += ConsultationDetailJournalTVAUIViewInstance_Initialized;

            // PreviewFilter decides row by row which movements stay visible, using the current
            // filter values.
            ConsultationDetailJournalTVA.ConsultationDetailJournalTVAUIView.ListeMouvementDetailJournalTVAProperty.PreviewFilter += ListeMouvementDetailJournalTVAProperty_PreviewFilter;
            ConsultationDetailJournalTVA.MouvementDetailJournalTVAView.MouvementDetailJournalTVAViewInstance.Initialized += MouvementDetailJournalTVAViewInstance_Initialized;

            // Notifications the module listens to (see NotificationManager) end in a non-forced
            // recalculation of the declaration.
            NotificationManager.OnDemandeTraiterMessagesRecusEvent += NotificationManager_OnDemandeTraiterMessagesRecusEvent;
        }

        /// <summary>
        /// Initialise le contexte avec les informations spécifiées.
        /// </summary>
        /// <param name="contexte">Le contexte dont il faut tenir compte pour initialiser l'instance.</param>
        public void InitialiserContexte(ContexteInformationBase<ParametreDeclarationTVACodeTauxEcart> contexte)
        {
            // A null context leaves the module untouched: no dossier, no declaration, default
            // filter.
            if (contexte != null)
            {
                // Order matters. Setting DossierId runs DossierIdProperty_Changed, which resets
                // DeclarationTvaId to null, so the declaration id has to be assigned afterwards.
                // Otherwise it would be wiped.
                DossierId = contexte.Parametre.DossierId;
                DeclarationTvaId = contexte.Parametre.DeclarationTVAId;
                
                // When the caller does not say whether to keep only gap rows, the filter defaults
                // to true.
                this.Filtres.SetValueWithoutEdit(ConsultationDetailJournalTVA.FiltreConsultationDetailJournalTVAUIView.EstAvecEcartProperty, contexte.Parametre.EstAvecEcart != null ? contexte.Parametre.EstAvecEcart : true);
                
                // A code key is only built when a TVA id is supplied. Assigning it goes through
                // CodeTauxTvaKeyProperty_Changing (save guard) and CodeTauxTvaKeyProperty_Changed
                // (list reload unless a declaration load is running).
                if (contexte.Parametre.TvaId != null)
                {
                    this.Filtres.CodeTauxTvaKey = EntityKey.Create(new CodeTauxTVA() { IdTVA = contexte.Parametre.TvaId.Value, TauxTVA = contexte.Parametre.TauxTva });
                }
            }
        }

        private void ConsultationDetailJournalTVAUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ConsultationDetailJournalTVAUI, ConsultationDetailJournalTVA.ConsultationDetailJournalTVAUIView> e)
        {
            // The Cancel trigger corresponds to a clear of the entity, and there is nothing to
            // initialise then.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Cancel)
            {
                //Pas de gestion à faire lors du Clear
                return;
            }

            // Totals are prepared before filtering is switched on, so that the list's
            // PreviewFilter and the totals work on the same freshly loaded rows.
            e.EntityView.InitialiserDataTotalDetail();
            e.EntityView.ListeMouvementDetailJournalTVA.Filtered = true;
        }

        private void ListeMouvementDetailJournalTVAProperty_PreviewFilter(object sender, PreviewFilterEventArgs<ConsultationDetailJournalTVA.MouvementDetailJournalTVAView> e)
        {
            // The rule compares each movement with the current filter entity, for example the
            // EstAvecEcart flag, and the row is shown only when it returns true.
            e.Accept = FiltreConsultationDetailJournalTVAUIRules.FiltrerMvtsDetailJouranlTVA(this.Filtres, e.EntityView);
        }

        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            // A refresh goes through the full declaration load, which ends by reloading the
            // movement list for the filter's current code and rate.
            ChargerDeclarationTva();
        }

        private void FiltreConsultationDetailJournalTVAUIView_Initialize(object sender, InitializeLookupModuleEventArgs<DeclarationTvaCodeTauxLookupParams> e)
        {
            // DeclarationId in the lookup parameters is not nullable, so when no declaration is
            // set the default Guid value is passed instead.
            e.Params.DossierId = DossierId;
            e.Params.DeclarationId = DeclarationTvaId ?? default(Guid);
        }

        private void MouvementDetailJournalTVAViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<MouvementDetailJournalTVA, ConsultationDetailJournalTVA.MouvementDetailJournalTVAView> e)
        {
            // On a clear there is no row to enrich, so the journal lookup and the gap calculation
            // are skipped.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Cancel)
            {
                //Pas de gestion à faire lors du Clear
                return;
            }
            
            // One journal load per initialised row, keyed by dossier, the row's fiscal year and
            // its journal-year id. If the load fails or returns nothing, CodeJournal keeps
            // whatever value it had.
            var jnlResult = InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerJournal(DossierId, e.EntityView.ExerciceId, e.EntityView.JnlExoId);
            if (CheckBusinessResult(jnlResult) &&
                jnlResult.Value != null)
            { 
                e.EntityView.CodeJournal = jnlResult.Value.Code;
            }

            // The significance flag is computed from a zero amount, the row's calculated VAT gap,
            // its declared and calculated rates, and the dossier's preference thresholds. The
            // thresholds may be null when the preferences could not be loaded.
            e.EntityView.EstEcartSignificatif = CalculDeclarationTVARules.EstEcartSignificatif(0.0m, e.EntityView.EcartTVACalcule, e.EntityView.TauxTVA, e.EntityView.TauxTVACalcule,
                _seuilEcartMontantPref, _seuilEcartTauxPref);
        }

        private void EstAvecEcartProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationDetailJournalTVAUI, ConsultationDetailJournalTVA.FiltreConsultationDetailJournalTVAUIView, bool?> e)
        {
            // Refresh re-runs PreviewFilter on every loaded row with the new EstAvecEcart value.
            // The totals are rebuilt afterwards only when the list carries total data.
            this.CurrentItem.ListeMouvementDetailJournalTVA.Refresh();
            if (this.CurrentItem.ListeMouvementDetailJournalTVA.HasDataTotal)
            {
                this.CurrentItem.ListeMouvementDetailJournalTVA.InitTotals();
            }
        }

        private void CodeTauxTvaKeyProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FiltreConsultationDetailJournalTVAUI, ConsultationDetailJournalTVA.FiltreConsultationDetailJournalTVAUIView, EntityKey> e)
        {
            // Returning to the save logic before the filter code changes prevents unsaved
            // reconciliation edits from being discarded when the list is replaced. If the save
            // fails, CancelValue keeps the old code.
            e.CancelValue = !this.Manager.SaveExecutedDefault(this);
        }

        private void CodeTauxTvaKeyProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationDetailJournalTVAUI, ConsultationDetailJournalTVA.FiltreConsultationDetailJournalTVAUIView, EntityKey> e)
        {
            // ChargerDeclarationTva already reloads the list at its end with the filter's code and
            // rate. Skipping the reload here while it runs avoids loading the movements twice when
            // the filter list is refreshed.
            if (!this.estChargementDeclTvaEnCours)
            {
                ChargerListeMouvement(e.EntityView.IdTVA, e.EntityView.TauxTVA);
            }
        }

        /// <summary>
        /// Static handler shared by all instances. e.EntityView is the module whose
        /// DeclarationTvaId changed, and any such change reloads the declaration and its movements.
        /// </summary>
        private static void DeclarationTvaIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationDetailJournalTVAUI>, ConsultationDetailJournalTVAModule, Guid?> e)
        {
            e.EntityView.ChargerDeclarationTva();
        }

        /// <summary>
        /// A new dossier brings new preference thresholds. Clearing DeclarationTvaId then triggers
        /// DeclarationTvaIdProperty_Changed, so the screen is reloaded without a declaration from
        /// the previous dossier.
        /// </summary>
        private static void DossierIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationDetailJournalTVAUI>, ConsultationDetailJournalTVAModule, Guid> e)
        {
            e.EntityView.ChargerPreference();

            //Ces lignes servent à remettre à null les clés de l'entité pour éviter des incohérences à l'affichage.
            e.EntityView.DeclarationTvaId = null;
        }

        private void ListeMouvementDetailJournalTVAProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ConsultationDetailJournalTVA.MouvementDetailJournalTVAView> e)
        {
            /* On annule le changement de CurrentItem si SaveExecutedDefault n'a pas fonctionné car les modules 
                 détail d'une ligne n'implémente pas ISaveModule à cause de GetListData qui fait planter car pas unit of work*/
            e.Handled = !this.Manager.SaveExecutedDefault(this);
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // CheckBusinessResult is given the merged result of every row sent, so one failed row
            // is enough to make the whole save report failure.
            e.Success = CheckBusinessResult(EnregistrerModificationPointage());
        }

        #region Propriétés

        /// <summary>
        /// The static constructor hooks the DossierId and DeclarationTvaId Changed events once per
        /// type. Because the handlers are static, they reach the instance through e.EntityView.
        /// </summary>
        static ConsultationDetailJournalTVAModule()
        {
            DossierIdProperty.Changed += DossierIdProperty_Changed;
            DeclarationTvaIdProperty.Changed += DeclarationTvaIdProperty_Changed;
        }

        /// <summary>
        /// Identifie la propriété EntityView DossierId.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDetailJournalTVAModule, Guid> DossierIdProperty = new ViewValueProperty<ConsultationDetailJournalTVAModule, Guid>(nameof(DossierId));
        /// <summary>
        /// Obtient ou définit la valeur de la propriété EntityView DossierId.
        /// </summary>
        public Guid DossierId
        {
            get { return this.GetValue(DossierIdProperty); }
            set { this.SetValue(DossierIdProperty, value); }
        }
        /// <summary>
        /// Identifie la propriété EntityView DeclarationTvaId.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDetailJournalTVAModule, Guid?> DeclarationTvaIdProperty = new ViewValueProperty<ConsultationDetailJournalTVAModule, Guid?>(nameof(DeclarationTvaId));
        /// <summary>
        /// Obtient ou définit la valeur de la propriété EntityView DeclarationTvaId.
        /// </summary>
        public Guid? DeclarationTvaId
        {
            get { return this.GetValue(DeclarationTvaIdProperty); }
            set { this.SetValue(DeclarationTvaIdProperty, value); }
        }
        /// <summary>
        /// Identifie la propriété EntityView DateDeclaration.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDetailJournalTVAModule, DateTime> DateDeclarationProperty = new ViewValueProperty<ConsultationDetailJournalTVAModule, DateTime>(nameof(DateDeclaration));
        /// <summary>
        /// Obtient ou définit la valeur de la propriété EntityView DateDeclaration.
        /// </summary>
        public DateTime DateDeclaration
        {
            get { return this.GetValue(DateDeclarationProperty); }
            set { this.SetValue(DateDeclarationProperty, value); }
        }
        /// <summary>
        /// Identifie la propriété EntityView DateRefTvaAvantDeclaration.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDetailJournalTVAModule, DateTime> DateRefTvaAvantDeclarationProperty = new ViewValueProperty<ConsultationDetailJournalTVAModule, DateTime>(nameof(DateRefTvaAvantDeclaration));
        /// <summary>
        /// Obtient ou définit la valeur de la propriété EntityView DateRefTvaAvantDeclaration.
        /// </summary>
        public DateTime DateRefTvaAvantDeclaration
        {
            get { return this.GetValue(DateRefTvaAvantDeclarationProperty); }
            set { this.SetValue(DateRefTvaAvantDeclarationProperty, value); }
        }
        /// <summary>
        /// Identifie la propriété EntityView EstExclusAnouveaux.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDetailJournalTVAModule, bool> EstExclusAnouveauxProperty = new ViewValueProperty<ConsultationDetailJournalTVAModule, bool>(nameof(EstExclusAnouveaux));
        /// <summary>
        /// Obtient ou définit la valeur de la propriété EntityView EstExclusAnouveaux.
        /// </summary>
        public bool EstExclusAnouveaux
        {
            get { return this.GetValue(EstExclusAnouveauxProperty); }
            set { this.SetValue(EstExclusAnouveauxProperty, value); }
        }
        /// <summary>
        /// Identifie la propriété EntityView EstCalculAPartirPointageExistant.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDetailJournalTVAModule, bool> EstCalculAPartirPointageExistantProperty = new ViewValueProperty<ConsultationDetailJournalTVAModule, bool>(nameof(EstCalculAPartirPointageExistant));
        /// <summary>
        /// Obtient ou définit la valeur de la propriété EntityView EstCalculAPartirPointageExistant.
        /// </summary>
        public bool EstCalculAPartirPointageExistant
        {
            get { return this.GetValue(EstCalculAPartirPointageExistantProperty); }
            set { this.SetValue(EstCalculAPartirPointageExistantProperty, value); }
        }
        /// <summary>
        /// Identifie la propriété EntityView DateDebutRecherche.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDetailJournalTVAModule, DateTime> DateDebutRechercheProperty = new ViewValueProperty<ConsultationDetailJournalTVAModule, DateTime>(nameof(DateDebutRecherche));
        /// <summary>
        /// Obtient ou définit la valeur de la propriété EntityView DateDebutRecherche.
        /// </summary>
        public DateTime DateDebutRecherche
        {
            get { return this.GetValue(DateDebutRechercheProperty); }
            set { this.SetValue(DateDebutRechercheProperty, value); }
        }
        /// <summary>
        /// Obtient ou définit le seuil écart de montant des préférences.
        /// </summary>
        private decimal? _seuilEcartMontantPref { get; set; }
        /// <summary>
        /// Obtient ou définit le seuil d'écart de taux des préférences.
        /// </summary>
        private decimal? _seuilEcartTauxPref { get; set; }

        /// <summary>
        /// Identifie la propriété EntityView EstPossibleReCalculerJournalTVA.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDetailJournalTVAModule, bool> EstPossibleReCalculerJournalTVAProperty = new ViewValueProperty<ConsultationDetailJournalTVAModule, bool>(nameof(EstPossibleReCalculerJournalTVA));

        /// <summary>
        /// Obtient si il est possible de recalculer le journal TVA.
        /// </summary>
        public bool EstPossibleReCalculerJournalTVA
        {
            get { return this.GetValue(EstPossibleReCalculerJournalTVAProperty); }
            set { this.SetValue(EstPossibleReCalculerJournalTVAProperty, value); }
        }

        /// <summary>
        /// Identifie la propriété EntityView PointageDepointageAccessible.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDetailJournalTVAModule, RightType> PointageDepointageAccessibleProperty = new ViewValueProperty<ConsultationDetailJournalTVAModule, RightType>(nameof(PointageDepointageAccessible));
        /// <summary>
        /// Obtient ou définit la valeur de la propriété EntityView PointageDepointageAccessible.
        /// </summary>
        public RightType PointageDepointageAccessible
        {
            get { return this.GetValue(PointageDepointageAccessibleProperty); }
            set { this.SetValue(PointageDepointageAccessibleProperty, value); }
        }

        /// <summary>
        /// Identifie la propriété EntityView EstEnModificationPointage.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDetailJournalTVAModule, bool> EstEnModificationPointageProperty = new ViewValueProperty<ConsultationDetailJournalTVAModule, bool>(nameof(EstEnModificationPointage));
        /// <summary>
        /// Obtient ou définit la valeur de la propriété EntityView EstEnModificationPointage.
        /// </summary>
        public bool EstEnModificationPointage
        {
            get { return this.GetValue(EstEnModificationPointageProperty); }
            set { this.SetValue(EstEnModificationPointageProperty, value); }
        }

        /// <summary>
        /// Identifie la propriété EntityView EtatDeclarationTVA.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDetailJournalTVAModule, EtatDeclarationTVA> EtatDeclarationTVAProperty = new ViewValueProperty<ConsultationDetailJournalTVAModule, EtatDeclarationTVA>(nameof(EtatDeclarationTVA));
        /// <summary>
        /// Obtient ou définit la valeur de la propriété EntityView EtatDeclarationTVA.
        /// </summary>
        public EtatDeclarationTVA EtatDeclarationTVA
        {
            get { return this.GetValue(EtatDeclarationTVAProperty); }
            set { this.SetValue(EtatDeclarationTVAProperty, value); }
        }

        /// <summary>
        /// Identifie la propriété EntityView ModeCalculDeclarationTVA.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDetailJournalTVAModule, ModeCalculDeclarationTVA> ModeCalculDeclarationTVAProperty = new ViewValueProperty<ConsultationDetailJournalTVAModule, ModeCalculDeclarationTVA>(nameof(ModeCalculDeclarationTVA));
        /// <summary>
        /// Obtient ou définit la valeur de la propriété EntityView ModeCalculDeclarationTVA.
        /// </summary>
        public ModeCalculDeclarationTVA ModeCalculDeclarationTVA
        {
            get { return this.GetValue(ModeCalculDeclarationTVAProperty); }
            set { this.SetValue(ModeCalculDeclarationTVAProperty, value); }
        }

        #endregion

        #region Commandes

        /// <summary>
        /// Identifie la propriété EntityView pour la commande RecalculerTVACommand.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDetailJournalTVAModule> RecalculerTVACommandProperty = new ViewCommandProperty<ConsultationDetailJournalTVAModule>(nameof(RecalculerTVACommand), RecalculerTVACommandProperty_Execute, RecalculerTVACommandProperty_CanExecute, new IExtendedInputGesture[] { new ExtendedKeyGesture(Key.F5) });

        /// <summary>
        /// Obtient la commande RecalculerTVACommand.
        /// </summary>
        [DependOn(nameof(EstPossibleReCalculerJournalTVA))]
        public ViewCommand RecalculerTVACommand
        {
            get { return this.GetValue(RecalculerTVACommandProperty); }
        }

        private static void RecalculerTVACommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDetailJournalTVAModule> e)
        {
            // Requires a loaded declaration that CalculDeclarationTVARules judged recalculable
            // during the last declaration load.
            e.CanExecute = e.EntityView.DeclarationTvaId != null && e.EntityView.EstPossibleReCalculerJournalTVA;
        }

        private static void RecalculerTVACommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDetailJournalTVAModule> e)
        {
            // true selects RecalculerDeclarationTVA rather than the calculation that runs only
            // when the declaration is open.
            e.EntityView.Recalculer(true);
        }

        /// <summary>
        /// Identifie la propriété EntityView pour la commande OuvrirGrandLivreCommand.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDetailJournalTVAModule> OuvrirGrandLivreCommandProperty = new ViewCommandProperty<ConsultationDetailJournalTVAModule>(nameof(OuvrirGrandLivreCommand), OuvrirGrandLivreCommandProperty_Execute, OuvrirGrandLivreCommandProperty_CanExecute, new IExtendedInputGesture[] { new ExtendedKeyGesture(Key.F9) });

        /// <summary>
        /// Obtient la commande OuvrirGrandLivreCommand.
        /// </summary>
        public ViewCommand OuvrirGrandLivreCommand
        {
            get { return this.GetValue(OuvrirGrandLivreCommandProperty); }
        }

        private static void OuvrirGrandLivreCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDetailJournalTVAModule> e)
        {
            // Available only when a movement row is selected.
            e.CanExecute = e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem != null;
        }

        private static void OuvrirGrandLivreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDetailJournalTVAModule> e)
        {
            // The ledger is opened only if the user holds the ledger consultation right. The
            // selection is checked again because Execute can be reached without going through
            // CanExecute.
            if (ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre) &&
                e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem != null)
            {
                Guid idExercice = e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem.ExerciceId;
                Guid idCompte = e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem.CompteId;
                Guid idMouvement = e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem.MouvementId;

                // The consultation dates stay null when the fiscal year cannot be loaded. The
                // ledger is then still opened, just without a date range from this module.
                DateTime? dateDebut = default;
                DateTime? dateFin = default;

                //Appel au service pour avoir les date de l'exercice
                var exoResult = e.EntityView.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(e.EntityView.DossierId, idExercice);

                if (e.EntityView.CheckBusinessResult(exoResult) &&
                    exoResult.Value != null)
                {
                    dateDebut = exoResult.Value.DtDeb;
                    dateFin = exoResult.Value.DtFin;
                }

                // The account is looked up by id within the movement's fiscal year. The ledger
                // opens only when that lookup succeeds, with the selected movement passed so it
                // can be highlighted.
                var cptResult = e.EntityView.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(e.EntityView.DossierId, idExercice, idCompte);
                if (e.EntityView.CheckBusinessResult(cptResult) &&
                    cptResult.Value != null)
                {
                    ConsultationGLFormProxy.Instance.Show(new ContexteInformationGL(
                        new ContexteConsultationGL()
                        {
                            Compte = cptResult.Value.CompteInfosBase.Compte,
                            DateDebutConsultation = dateDebut,
                            DateFinConsultation = dateFin,
                            IdMouvementSelectionne = idMouvement
                        }
                    ));
                }
            }
        }
        
        /// <summary>
        /// Identifie la propriété EntityView pour la commande OuvrirEcritureCommand.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDetailJournalTVAModule> OuvrirEcritureCommandProperty = new ViewCommandProperty<ConsultationDetailJournalTVAModule>(nameof(OuvrirEcritureCommand), OuvrirEcritureCommandProperty_Execute, OuvrirEcritureCommandProperty_CanExecute);

        /// <summary>
        /// Obtient la commande OuvrirEcritureCommand.
        /// </summary>
        public ViewCommand OuvrirEcritureCommand
        {
            get { return this.GetValue(OuvrirEcritureCommandProperty); }
        }

        private static void OuvrirEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDetailJournalTVAModule> e)
        {
            e.CanExecute = e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem != null;
        }

        private static void OuvrirEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDetailJournalTVAModule> e)
        {
            if (e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem != null)
            {
                var mvt = e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem;
                // Opens the movement's entry in viewer mode as a dialog, with this module as
                // owner, and reports any business error it returns.
                e.EntityView.CheckBusinessResult(SaisieEcrituresFormManager.ShowDialog(e.EntityView.DossierId, mvt.EcritureId, mvt.MouvementId, e.EntityView, ModeAffichageSaisieEcriture.Visionneuse));
            }
        }

        /// <summary>
        /// Identifie la propriété EntityView pour la commande ModifierEcritureCommand.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDetailJournalTVAModule> ModifierEcritureCommandProperty = new ViewCommandProperty<ConsultationDetailJournalTVAModule>(nameof(ModifierEcritureCommand), ModifierEcritureCommandProperty_Execute, ModifierEcritureCommandProperty_CanExecute);

        /// <summary>
        /// Obtient la commande ModifierEcritureCommand.
        /// </summary>
        public ViewCommand ModifierEcritureCommand
        {
            get { return this.GetValue(ModifierEcritureCommandProperty); }
        }

        private static void ModifierEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDetailJournalTVAModule> e)
        {
            e.CanExecute = e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem != null;
        }

        private static void ModifierEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDetailJournalTVAModule> e)
        {
            if (e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem != null)
            {
                var mvt = e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem;

                // Opens the same entry in modification mode instead of viewer mode.
                SaisieEcrituresFormManager.ShowModification(e.EntityView.DossierId, mvt.EcritureId, mvt.MouvementId, e.EntityView);
            }
        }

        /// <summary>
        /// Identifie la propriété EntityView pour la commande ModifierPointageCommand.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDetailJournalTVAModule> ModifierPointageCommandProperty = new ViewCommandProperty<ConsultationDetailJournalTVAModule>(nameof(ModifierPointageCommand), ModifierPointageCommandProperty_Execute, ModifierPointageCommandProperty_CanExecute);

        /// <summary>
        /// Obtient la commande ModifierPointageCommand.
        /// </summary>
        [DependOn(nameof(EstEnModificationPointage))]
        public ViewCommand ModifierPointageCommand
        {
            get { return this.GetValue(ModifierPointageCommandProperty); }
        }

        private static void ModifierPointageCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDetailJournalTVAModule> e)
        {
            // Each execution flips edit mode: off to on, then on to off.
            e.EntityView.EstEnModificationPointage = !e.EntityView.EstEnModificationPointage;
        }

        private static void ModifierPointageCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDetailJournalTVAModule> e)
        {
            // Toggling edit mode only makes sense on a row that already has a reconciliation date
            // and on a declaration that is not deleted.
            e.CanExecute = e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem.DateRapprochement != null &&
                           e.EntityView.EtatDeclarationTVA != EtatDeclarationTVA.Supprimee;
        }

        /// <summary>
        /// Identifie la propriété EntityView pour la commande DepointerCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDetailJournalTVAModule> DepointerCommandProperty = new ViewCommandProperty<ConsultationDetailJournalTVAModule>(nameof(DepointerCommand), DepointerCommandProperty_Execute, DepointerCommandProperty_CanExecute);

        /// <summary>
        /// Obtient la commande DepointerCommand.
        /// </summary>
        [DependOn("CurrentItem.ListeMouvementDetailJournalTVA.CurrentPosition")]
        [DependOn("CurrentItem.ListeMouvementDetailJournalTVA.Count")]
        [DependOn("CurrentItem.ListeMouvementDetailJournalTVA.IsEmpty")]
        public ViewCommand DepointerCommand
        {
            get { return this.GetValue(DepointerCommandProperty); }
        }

        private static void DepointerCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDetailJournalTVAModule> e)
        {
            // Same conditions as ModifierPointageCommand: a reconciled row on a declaration that
            // is not deleted.
            e.CanExecute = e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem != null && e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem.DateRapprochement != null &&
                e.EntityView.EtatDeclarationTVA != EtatDeclarationTVA.Supprimee;
        }

        private static void DepointerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDetailJournalTVAModule> e)
        {
            // The row is put into edit mode only if it is not already there, and the date is
            // cleared afterwards. EnregistrerModificationPointage selects rows by IsModified or
            // IsModifying.
            if (!e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem.IsEditing)
            {
                e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem.BeginEdit();
            }
            e.EntityView.CurrentItem.ListeMouvementDetailJournalTVA.CurrentItem.DateRapprochement = null;
            // The cleared date is saved at once through the manager's default save rather than
            // waiting for an explicit save.
            e.EntityView.Manager.SaveExecutedDefault(e.EntityView);
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Gérer le recalcul de la déclaration TVA.
        /// </summary>
        /// <param name="forcerReCalcul">Si true recalcul forcé sinon calcul standard.</param>
        private void Recalculer(bool forcerReCalcul)
        {
            // The wait status is switched off in finally, so a service exception does not leave
            // the screen stuck in waiting mode.
            Wait.EnableWaitStatus();
            try
            {
                if (DeclarationTvaId != null)
                {
                    // A forced run passes the current state, calculation mode, account number
                    // length and licence country. The standard run passes only the account number
                    // length and country.
                    var result = forcerReCalcul ? CalculDeclTvaServiceManager.RecalculerDeclarationTVA(DossierId, DeclarationTvaId.Value, 
                                                                                    InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, 
                                                                                    this.EtatDeclarationTVA, 
                                                                                    this.ModeCalculDeclarationTVA, 
                                                                                    ClientContext.Current.InstalledLicence.Country)
                                                : CalculDeclTvaServiceManager.CalculerDeclarationTVASiOuverte(DossierId, DeclarationTvaId.Value, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, 
                                                                                                                                     ClientContext.Current.InstalledLicence.Country);

                    // Other screens are notified only when the call succeeds and reports true in
                    // Value.
                    if (CheckBusinessResult(result) &&
                        result.Value)
                    {
                        NotifierPointageTva();
                    }


                    // The declaration is reloaded whether or not the calculation succeeded, so the
                    // screen shows the state the service left behind.
                    ChargerDeclarationTva();
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Merge le pointage TVA.
        /// </summary>
        /// <returns>Retourne le résultat de l'opération.</returns>
        private BusinessResult EnregistrerModificationPointage()
        {
            // A single result accumulates the outcome of every row through Merge, and it is the
            // value returned to Manager_SaveExecuted.
            var result = new BusinessResult();

            Wait.ShowWaitStatus();

            // Only rows changed or being edited are sent. With two edited rows, there are two
            // ModifierPointageTva calls, up to two requalifications and up to two notifications.
            foreach (var mvt in CurrentItem.ListeMouvementDetailJournalTVA.Where(mvt => mvt.IsModified || mvt.IsModifying))
            {
                // The reconciliation date is sent as is, and a null date is how a movement is sent
                // as no longer reconciled.
                result.Merge(ServiceProviderHelper<IRapprochementService>.Instance.ModifierPointageTva(DossierId, mvt.MouvementId, mvt.CompteId, mvt.DateRapprochement));

                if (result.IsSuccess)
                {
                    // Requalification is requested after each successful row. Its bool Value says
                    // whether the declaration was requalified.
                    var requalification = ServiceProviderHelper<IDeclarationTVAService>.Instance.RequalifierDeclarationTvaSuitePointageTva(DossierId);

                    result.Merge(requalification);
                    // The user is asked to switch the declaration to calculation from existing
                    // reconciliation only when the row was un-reconciled, the declaration was
                    // requalified, and everything merged so far succeeded.
                    if (result.IsSuccess && 
                        requalification.Value && 
                        mvt.DateRapprochement == null && 
                        DialogBox.Confirm("ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVAForm.ModifierFlagCalculPointageSuiteDepointage") == System.Windows.MessageBoxResult.OK)
                    {
                            result.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.ActiverCalculAPartirPointage(DossierId));
                    }
                }
                
                // A notification is sent after each row once the merged result is still
                // successful. A failure on any earlier row therefore stops notifications for the
                // rows after it.
                if (result.IsSuccess)
                {
                    NotifierPointageTva();
                }
            }

            return result;
        }

        /// <summary>
        /// Obtenir la Liste recap pour la consultation du détail du journal TVA.
        /// </summary>
        /// <param name="idTva">Identifiant de la TVA.</param>
        /// <param name="typeCodeTva">Type Code TVA.</param>
        /// <param name="tauxTva">Taux TVA.</param>
        /// <param name="listeMouvementDetailJournalTVA">Liste des mouvements TVA detail journal.</param>
        /// <returns>Retourne la Liste recap pour la consultation du détail du journal TVA.</returns>
        private List<RecapConsultationDetailJournalTVAUI> ObtenirListeRecapConsultationDetailJnlTVA(Guid? idTva, TypeCodeTVA typeCodeTva, decimal? tauxTva, IEnumerable<MouvementDetailJournalTVA> listeMouvementDetailJournalTVA)
        {
            // The list stays empty without a declaration or a TVA id, and the caller then gets an
            // empty recap.
            var listeRecap = new List<RecapConsultationDetailJournalTVAUI>();

            if (DeclarationTvaId != null && idTva != null)
            {
                // Null amounts count as zero. For example, debits of 100, null and 50 give a total
                // debit of 150.
                decimal totalDebit = 0;
                decimal totalCredit = 0;
                decimal totalHT = 0;

                listeMouvementDetailJournalTVA.ForEach(mvt =>
                {
                    totalDebit += mvt.MontantTVADebit ?? 0;
                    totalCredit += mvt.MontantTVACredit ?? 0;
                    totalHT += mvt.MontantHT ?? 0;
                });

                

                // First recap line: VAT debit, VAT credit and HT totals summed from the movements
                // passed in, which are all loaded rows and not only the filtered ones.
                listeRecap.Add(DeclarationTVAUIRules.ObtenirRecapConsultationDetailJnlTVAUI(ApplicationResources.Instance.GetString(Cst_ResourcesContext + Cst_SoldeTvaIssueDesMvts), totalDebit, totalCredit, totalHT));

                // The declaration is loaded again at TVA-code level to read the regularised
                // figures for this code and rate.
                var declResult = InstanceFor<DeclarationTVADataProvider>(DeclarationTVADataProvider.Description).ChargerDeclarationParNiveau(DossierId, DeclarationTvaId.Value, NiveauContenuDeclarationTVA.DeclarationTVACode);

                if (CheckBusinessResult(declResult) &&
                    declResult.Value != null)
                {
                    decimal? montantTvaRecapDebit = null;
                    decimal? montantTvaRecapCredit = null;
                    decimal? montantTvaRecapSolde = null;

                    // The TVA code is matched by id. Within it, the synthesis is matched on exact
                    // rate equality, so when tauxTva is null only a synthesis with a null rate
                    // matches.
                    var codeTVA = declResult.Value.ListeTVACode.FirstOrDefault(code => code.TVAId.IsEqual(idTva.Value));

                    if (codeTVA != null && codeTVA.ListeTVASynthese != null)
                    {
                        var synthese = codeTVA.ListeTVASynthese.FirstOrDefault(synthese => synthese.TauxTVA == tauxTva);
                        if (synthese != null)
                        {
                            montantTvaRecapDebit = synthese.MontantTVARecapDebit;
                            montantTvaRecapCredit = synthese.MontantTVARecapCredit;
                            // The balance comes from the synthesis's HT recap debit and credit,
                            // combined according to the TVA code type by CalculTVARules.
                            montantTvaRecapSolde = CalculTVARules.CalculerSoldeSelonTypeCodeTva(synthese.MontantHTRecapDebit, synthese.MontantHTRecapCredit, typeCodeTva);
                        }
                    }
                    
                    // Second recap line, added whenever the declaration loads. Without a matching
                    // code or synthesis it shows 0 debit, 0 credit and a null balance.
                    listeRecap.Add(DeclarationTVAUIRules.ObtenirRecapConsultationDetailJnlTVAUI(ApplicationResources.Instance.GetString(Cst_ResourcesContext + Cst_SoldeApresRegul), montantTvaRecapDebit ?? 0, montantTvaRecapCredit ?? 0, montantTvaRecapSolde));
                }

            }

            return listeRecap;
        }

        /// <summary>
        /// Charger la déclaration TVA.
        /// </summary>
        private void ChargerDeclarationTva()
        {
            // The in-progress flag is raised before the filter's code list is refreshed, so
            // CodeTauxTvaKeyProperty_Changed does not reload the list in the middle of this
            // method.
            Wait.EnableWaitStatus();
            this.estChargementDeclTvaEnCours = true;
            try
            {
                var declTvaDataProvider = InstanceFor<DeclarationTVADataProvider>(DeclarationTVADataProvider.Description);
                // The provider is cleared first so the declaration is read fresh from the service
                // and not served from a previous load.
                declTvaDataProvider.Clear();
                EstPossibleReCalculerJournalTVA = false;

                if (DeclarationTvaId != null)
                {
                    var declResult = declTvaDataProvider.ChargerDeclarationParNiveau(DossierId, DeclarationTvaId.Value, NiveauContenuDeclarationTVA.DeclarationTVACode);

                    if (CheckBusinessResult(declResult) &&
                        declResult.Value != null)
                    {
                        var declaration = declResult.Value;
                        // All declaration-derived properties are set only on a successful load. On
                        // failure, only EstPossibleReCalculerJournalTVA is reset, and the other
                        // properties keep their last values.
                        EstPossibleReCalculerJournalTVA = CalculDeclarationTVARules.EstPossibleReCalculerJournalTVA(declaration);
                        DateDeclaration = declaration.DateDeclaration;
                        DateRefTvaAvantDeclaration = declaration.DateRefTvaAvantDeclaration;
                        EstExclusAnouveaux = declaration.EstANouveauxExclus;
                        EstCalculAPartirPointageExistant = declaration.EstCalculAPartirPtageExistant;
                        DateDebutRecherche = declaration.DateDebutRecherche;
                        EtatDeclarationTVA = declaration.EtatDecl;
                        PointageDepointageAccessible = (EtatDeclarationTVA.Equals(EtatDeclarationTVA.Ouverte)) ? RightType.Update : RightType.ReadOnly;
                        ModeCalculDeclarationTVA = declaration.ModeCalcul;
                    }
                }

                // The filter's code/rate list is rebuilt for this dossier and declaration, which
                // can change the selected IdTVA and TauxTVA read just below.
                var resultTva = this.Filtres.ActualiserListeCodeTauxTva(DossierId, DeclarationTvaId);
                CheckBusinessResult(resultTva);

                // The list is reloaded from the filter's code and rate as they stand after the
                // refresh, even when the declaration failed to load.
                ChargerListeMouvement(this.Filtres.IdTVA, this.Filtres.TauxTVA);
            }
            finally
            {
                Wait.DisableWaitStatus();
                // The flag is lowered in finally so a failure cannot leave code changes
                // permanently ignored.
                this.estChargementDeclTvaEnCours = false;
            }
        }

        private void ChargerListeMouvement(Guid? idTva, decimal? tauxTva)
        {
            Wait.EnableWaitStatus();

            try
            {
                TypeCodeTVA? typeCodeTva;
                var detailJnlTva = new List<MouvementDetailJournalTVA>();
              
                // Recap and code type start as null. They stay null unless a declaration, a TVA
                // id, a loaded TVA and a fully successful paged load are all present.
                List<RecapConsultationDetailJournalTVAUI> listeRecap = null;
                typeCodeTva = null;

                if (DeclarationTvaId != null && idTva != null)
                {
                    //Récupérer le type code TVA 
                    var tvaResult = InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVA(DossierId, idTva.Value);
                    if (CheckBusinessResult(tvaResult) &&
                        tvaResult.Value != null)
                    {
                        typeCodeTva = tvaResult.Value.TypeCodeTVA;
                    }

                    // Paging starts with a null key. Each successful page adds its rows and gives
                    // the next key, and the loop ends when the key comes back null or any page
                    // fails. For example, with keys k1, k2 and then null, there are three calls.
                    Guid? pageKey = default;
                    var resultList = new BusinessResult();

                    do
                    {
                        PaginatedBusinessResult<Guid?, List<MouvementDetailJournalTVA>> result = 
                            ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerListeMvtsDetailJournalTVAParPage(pageKey, DossierId, DeclarationTvaId.Value, idTva.Value, tauxTva);

                        if (result.IsSuccess)
                        {
                            detailJnlTva.AddRange(result.Value);
                            pageKey = result.NextKey;
                        }

                        // A failed page is merged too, which ends the loop. Rows from earlier
                        // pages stay in detailJnlTva.
                        resultList.Merge(result);

                    } while (resultList.IsSuccess && pageKey  != null);

                    // Calculated fields and the recap are produced only when every page succeeded
                    // and the code type is known. Otherwise the rows loaded so far are shown
                    // without them.
                    if (CheckBusinessResult(resultList) && typeCodeTva != null)
                    {
                        detailJnlTva.ForEach(mvt =>
                        {
                            CalculTVARules.AlimenterChampsCalculesMvtJnlTva(mvt, typeCodeTva.Value);
                        });

                        listeRecap = ObtenirListeRecapConsultationDetailJnlTVA(idTva, typeCodeTva.Value, tauxTva, detailJnlTva);
                    }
                }

                // The screen entity is replaced entirely, with rows sorted by piece date.
                // Replacing it re-runs the entity and row Initialized handlers, which set totals,
                // filtering, journal codes and significance flags.
                this.CurrentEntity = new ConsultationDetailJournalTVAUI()
                {
                    ListeMouvementDetailJournalTVA = detailJnlTva.OrderBy(i => i.DtPiece).ToList(),
                    ListeRecap = listeRecap
                };

                // The code type is set on the new current item after the replacement, and it is
                // null when the TVA could not be loaded.
                this.CurrentItem.TypeCodeTva = typeCodeTva;

            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Charger les préférences.
        /// </summary>
        private void ChargerPreference() 
        {
            Wait.EnableWaitStatus();
            try
            {
                // Both thresholds come from the dossier's VAT preference synthesis.
                var result = InstanceFor<TVAPrefDataProvider>(TVAPrefDataProvider.Description).ChargerSynthese(DossierId);
                if (CheckBusinessResult(result) && result.Value != null) 
                {
                    _seuilEcartMontantPref = result.Value.SeuilMt;
                    _seuilEcartTauxPref = result.Value.SeuilTx;
                }
                else
                {
                    // Thresholds are reset on failure so values from a previously selected dossier
                    // are not applied to this one.
                    _seuilEcartMontantPref = null;
                    _seuilEcartTauxPref = null;
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        protected override FiltreConsultationDetailJournalTVAUI CreerFiltreEntity()
        {
            // The filter entity is built by the filter rules, not by a direct constructor call.
            return FiltreConsultationDetailJournalTVAUIRules.InitialiserFiltreUi();
        }
        #endregion

        #region Variables globales

        //Indique si le chargement de la déclaration TVA est en cours.
        private bool estChargementDeclTvaEnCours;

        //Gestionnaire des notifications du module.
        private NotificationManager _notificationManager;

        #endregion

        #region Propriété

        /// <summary>
        /// Obtient le gestionnaire des notifications du module
        /// </summary>        
        public NotificationManager NotificationManager
        {
            get
            {
                // The constructor's event subscription goes through this getter, so the manager
                // exists from construction on. It listens to entry, declaration-characteristic and
                // data-change messages.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                    _notificationManager.TypesMessageAEcouter = TypeMessageNotification.Ecriture |
                                                                TypeMessageNotification.CaracteristiqueDeclTVA |
                                                                TypeMessageNotification.DonneesModifiees;
                }

                return _notificationManager;
            }
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Traiter les messages reçus
        /// </summary>
        public void TraiterMessagesRecus()
        {
            // Processing the received messages can raise OnDemandeTraiterMessagesRecusEvent, which
            // this module answers with Recalculer(false).
            NotificationManager.TraiterMessages();
        }

        #endregion

        #region Evennements

        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            // A notification only triggers the standard calculation, which does not force a
            // recalculation of the declaration.
            Recalculer(false);
        }

        private void NotifierPointageTva()
        {
            // The message is queued first and then sent, so other modules listening to declaration
            // characteristics learn that the reconciliation changed.
            NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.CaracteristiqueDeclTVA);
            NotificationManager.EnvoyerMessages();
        }



        #endregion
    }
}
