/*
 * Declares the bindable properties of TransfertEcrituresContratView and wires their events. Each
 * value is described by a static EntityValueProperty keyed by the entity property name. The
 * instance properties read and write through GetValue and SetValue on those descriptors, which is
 * what lets the Changed handlers and the static Validating handler see every change. The static
 * constructor attaches the entity-level validation once. The instance constructor sets the code
 * maximum lengths, connects the three journal lookups to their Initialize handlers and subscribes
 * the Changed handlers. As a result, toggling a simulation flag recomputes the journal code, and
 * setting a clôture or retraitement code loads that journal and runs its class check.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieTransfertEcrituresContrat
{
    using System;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
    using Lanlavik.Compta.ComptaGenerale.Contrat.PassageEcritures.EntitiesVisuel;
    using Lanlavik.ComponentModel;

    /// <summary>
    /// Vue associée à la saisie du transfert des écritures contrat.
    /// </summary>
    public partial class TransfertEcrituresContratView : EntityViewBase<TransfertEcrituresContrat>
    {
        #region Propriétés déclarées
        /// <summary>
        /// Instance pour la propriété "Entity" de la vue.
        /// </summary>
        public static readonly EntityInstanceProperty<TransfertEcrituresContrat, TransfertEcrituresContratView> TransfertEcrituresContratViewInstance = new EntityInstanceProperty<TransfertEcrituresContrat, TransfertEcrituresContratView>();
        /// <summary>
        /// Définition de la propriété "DateClotureExercice".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, System.DateTime> DateClotureExerciceProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, System.DateTime>("DateClotureExercice");
        /// <summary>
        /// Définition de la propriété "ODClotureActif".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool> ODClotureActifProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool>("ODClotureActif");
        /// <summary>
        /// Définition de la propriété "ODClotureJournal".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, string> ODClotureJournalProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, string>("ODClotureJournal");
        /// <summary>
        /// Définition de la propriété "ODClotureDateDernierTransfert".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>> ODClotureDateDernierTransfertProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>>("ODClotureDateDernierTransfert");
        /// <summary>
        /// Définition de la propriété "ODClotureDateReferenceDernierTransfert".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>> ODClotureDateReferenceDernierTransfertProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>>("ODClotureDateReferenceDernierTransfert");
        /// <summary>
        /// Définition de la propriété "ODClotureDernierTransfertAvecSimulation".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<bool>> ODClotureDernierTransfertAvecSimulationProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<bool>>("ODClotureDernierTransfertAvecSimulation");
        /// <summary>
        /// Définition de la propriété "ODClotureSimulation".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool> ODClotureSimulationProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool>("ODClotureSimulation");
        /// <summary>
        /// Définition de la propriété "EcrLoyerActif".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool> EcrLoyerActifProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool>("EcrLoyerActif");
        /// <summary>
        /// Définition de la propriété "EcrLoyerJournal".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, string> EcrLoyerJournalProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, string>("EcrLoyerJournal");
        /// <summary>
        /// Définition de la propriété "EcrLoyerDateDernierTransfert".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>> EcrLoyerDateDernierTransfertProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>>("EcrLoyerDateDernierTransfert");
        /// <summary>
        /// Définition de la propriété "EcrLoyerDateReferenceDernierTransfert".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>> EcrLoyerDateReferenceDernierTransfertProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>>("EcrLoyerDateReferenceDernierTransfert");
        /// <summary>
        /// Définition de la propriété "EcrLoyerDernierTransfertAvecSimulation".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<bool>> EcrLoyerDernierTransfertAvecSimulationProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<bool>>("EcrLoyerDernierTransfertAvecSimulation");
        /// <summary>
        /// Définition de la propriété "EcrLoyerSimulation".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool> EcrLoyerSimulationProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool>("EcrLoyerSimulation");
        /// <summary>
        /// Définition de la propriété "ODRetraitementActif".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool> ODRetraitementActifProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool>("ODRetraitementActif");
        /// <summary>
        /// Définition de la propriété "ODRetraitementVisible".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool> ODRetraitementVisibleProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool>("ODRetraitementVisible");
        /// <summary>
        /// Définition de la propriété "ODRetraitementJournal".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, string> ODRetraitementJournalProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, string>("ODRetraitementJournal");
        /// <summary>
        /// Définition de la propriété "ODRetraitementDateDernierTransfert".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>> ODRetraitementDateDernierTransfertProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>>("ODRetraitementDateDernierTransfert");
        /// <summary>
        /// Définition de la propriété "ODRetraitementDateReferenceDernierTransfert".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>> ODRetraitementDateReferenceDernierTransfertProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>>("ODRetraitementDateReferenceDernierTransfert");
        /// <summary>
        /// Définition de la propriété "ODRetraitementDernierTransfertAvecSimulation".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<bool>> ODRetraitementDernierTransfertAvecSimulationProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<bool>>("ODRetraitementDernierTransfertAvecSimulation");
        /// <summary>
        /// Définition de la propriété "ODRetraitementSimulation".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool> ODRetraitementSimulationProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool>("ODRetraitementSimulation");
        /// <summary>
        /// Définition de la propriété "TransfertLiasseActif".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool> TransfertLiasseActifProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, bool>("TransfertLiasseActif");
        /// <summary>
        /// Définition de la propriété "TransfertLiasseDateDernierTransfert".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>> TransfertLiasseDateDernierTransfertProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>>("TransfertLiasseDateDernierTransfert");
        /// <summary>
        /// Définition de la propriété "TransfertLiasseDateReferenceDernierTransfert".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>> TransfertLiasseDateReferenceDernierTransfertProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, Nullable<System.DateTime>>("TransfertLiasseDateReferenceDernierTransfert");
        /// <summary>
        /// Définition de la propriété "TransfertLiasseLibelleLiasse".
        /// </summary>
        public static readonly EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, string> TransfertLiasseLibelleLiasseProperty = new EntityValueProperty<TransfertEcrituresContrat, TransfertEcrituresContratView, string>("TransfertLiasseLibelleLiasse");
        #endregion Propriétés déclarées

        #region Propriétés
        /// <summary>
        /// Activation des OD de clôture.
        /// </summary>
        public bool ODClotureActif
        {
            // Read by ValidationCoherenceCodesJournaux, the Validating handler and
            // VisibiliteEcrituresOdCloture; MiseAjourValeursParDefautOdCloture sets it from the
            // rule ObtenirActivationOdCloture and skips storing the default codes when it comes
            // out false.
            get { return this.GetValue(ODClotureActifProperty); }
            set { this.SetValue(ODClotureActifProperty, value); }
        }

        /// <summary>
        /// Code journal des OD de clôture.
        /// </summary>
        public string ODClotureJournal
        {
            // Its maximum length is JournalRules.CodeLongueurMaximale, set on the shared
            // descriptor by InitialiserRulesSaisie.
            get { return this.GetValue(ODClotureJournalProperty); }
            // Any assignment, typed by the user or computed by ObtenirJournalOdCloture, raises
            // ODClotureJournalProperty_Changed, which loads the journal and runs the clôture class
            // check when the code is not empty.
            set { this.SetValue(ODClotureJournalProperty, value); }
        }

        /// <summary>
        /// Date du dernier transfert des OD de clôture.
        /// </summary>
        public Nullable<System.DateTime> ODClotureDateDernierTransfert
        {
            // Filled from InfoEcritureModule.DtTransf by ChargerInformationsEcrituresOdCloture and
            // shown as argument {0} of the last-transfer label; null gives the no-transfer text.
            get { return this.GetValue(ODClotureDateDernierTransfertProperty); }
            set { this.SetValue(ODClotureDateDernierTransfertProperty, value); }
        }

        /// <summary>
        /// Date de référence du dernier transfert des OD de clôture.
        /// </summary>
        public Nullable<System.DateTime> ODClotureDateReferenceDernierTransfert
        {
            // Filled from DtRefTransf; besides appearing as argument {1} of the label, it is the
            // date DateDernierTransfertEstSituation tests to choose between the situation and
            // clôture wording and the highlighted colour.
            get { return this.GetValue(ODClotureDateReferenceDernierTransfertProperty); }
            set { this.SetValue(ODClotureDateReferenceDernierTransfertProperty, value); }
        }

        /// <summary>
        /// Indique si le dernier transfert des OD de clôture était en simulation.
        /// </summary>
        public Nullable<bool> ODClotureDernierTransfertAvecSimulation
        {
            // Nullable: null makes the three-value label overload fall back to the no-transfer
            // text and counts as false when choosing the colour.
            get { return this.GetValue(ODClotureDernierTransfertAvecSimulationProperty); }
            set { this.SetValue(ODClotureDernierTransfertAvecSimulationProperty, value); }
        }

        /// <summary>
        /// Simulation des OD de clôture.
        /// </summary>
        public bool ODClotureSimulation
        {
            get { return this.GetValue(ODClotureSimulationProperty); }
            // Changing it raises ODClotureSimulationProperty_Changed, which replaces
            // ODClotureJournal with the code chosen by ObtenirJournalOdCloture; that assignment in
            // turn triggers the class check on the new code. EtreContexteSimulation sets it
            // together with the other two simulation flags.
            set { this.SetValue(ODClotureSimulationProperty, value); }
        }

        /// <summary>
        /// Activation des écritures de loyers.
        /// </summary>
        public bool EcrLoyerActif
        {
            get { return this.GetValue(EcrLoyerActifProperty); }
            // When false, ValidationCoherenceCodesJournaux skips the loyers journal and the
            // Validating handler does not require a loyers code; AccessibiliteEcritureLoyer and
            // VisibiliteEcrituresLoyers are derived from it.
            set { this.SetValue(EcrLoyerActifProperty, value); }
        }

        /// <summary>
        /// Code journal des écritures de loyers.
        /// </summary>
        public string EcrLoyerJournal
        {
            get { return this.GetValue(EcrLoyerJournalProperty); }
            // No Changed handler is attached to this code, so the loyers class check only runs
            // during ValidationCoherenceCodeJournalEcrLoyers, not when the field changes.
            set { this.SetValue(EcrLoyerJournalProperty, value); }
        }

        /// <summary>
        /// Date du dernier transfert des écritures de loyers.
        /// </summary>
        public Nullable<System.DateTime> EcrLoyerDateDernierTransfert
        {
            // Filled from DtTransf by ChargerInformationsEcrituresLoyer, in the full history load
            // or in the loyers-only load.
            get { return this.GetValue(EcrLoyerDateDernierTransfertProperty); }
            set { this.SetValue(EcrLoyerDateDernierTransfertProperty, value); }
        }

        /// <summary>
        /// Date de référence du dernier transfert des écritures de loyers.
        /// </summary>
        public Nullable<System.DateTime> EcrLoyerDateReferenceDernierTransfert
        {
            get { return this.GetValue(EcrLoyerDateReferenceDernierTransfertProperty); }
            set { this.SetValue(EcrLoyerDateReferenceDernierTransfertProperty, value); }
        }

        /// <summary>
        /// Indique si le dernier transfert des écritures de loyers était en simulation.
        /// </summary>
        public Nullable<bool> EcrLoyerDernierTransfertAvecSimulation
        {
            // Null when the history entry has no simulation flag, which makes the loyers label
            // fall back to the no-transfer text.
            get { return this.GetValue(EcrLoyerDernierTransfertAvecSimulationProperty); }
            set { this.SetValue(EcrLoyerDernierTransfertAvecSimulationProperty, value); }
        }

        /// <summary>
        /// Simulation des écritures de loyers.
        /// </summary>
        public bool EcrLoyerSimulation
        {
            get { return this.GetValue(EcrLoyerSimulationProperty); }
            // Raises EcrLoyerSimulationProperty_Changed, which recomputes EcrLoyerJournal through
            // ObtenirJournalLoyers from the stored normal and situation defaults.
            set { this.SetValue(EcrLoyerSimulationProperty, value); }
        }

        /// <summary>
        /// Activation des OD de retraitement.
        /// </summary>
        public bool ODRetraitementActif
        {
            get { return this.GetValue(ODRetraitementActifProperty); }
            // Any assignment raises ODRetraitementActifProperty_Changed, which resets
            // ODRetraitementJournal to the stored default _journalEcritureRetraitement.
            // MiseAjourValeursParDefautOdRetraitement sets it to false before storing a new
            // default.
            set { this.SetValue(ODRetraitementActifProperty, value); }
        }

        /// <summary>
        /// Visibilité des OD de retraitement.
        /// </summary>
        public bool ODRetraitementVisible
        {
            get { return this.GetValue(ODRetraitementVisibleProperty); }
            // Drives VisibiliteEcrituresOdRetraitement outside loyers-only mode; it comes from the
            // gestion flag, while ODRetraitementActif itself starts false.
            set { this.SetValue(ODRetraitementVisibleProperty, value); }
        }

        /// <summary>
        /// Code journal des OD de retraitement.
        /// </summary>
        public string ODRetraitementJournal
        {
            get { return this.GetValue(ODRetraitementJournalProperty); }
            // Setting a non-empty code while ODRetraitementActif is true loads the journal and
            // runs the retraitement class check; while inactive, the assignment has no side
            // effect.
            set { this.SetValue(ODRetraitementJournalProperty, value); }
        }

        /// <summary>
        /// Date du dernier transfert des OD de retraitement.
        /// </summary>
        public Nullable<System.DateTime> ODRetraitementDateDernierTransfert
        {
            get { return this.GetValue(ODRetraitementDateDernierTransfertProperty); }
            set { this.SetValue(ODRetraitementDateDernierTransfertProperty, value); }
        }

        /// <summary>
        /// Date de référence du dernier transfert des OD de retraitement.
        /// </summary>
        public Nullable<System.DateTime> ODRetraitementDateReferenceDernierTransfert
        {
            get { return this.GetValue(ODRetraitementDateReferenceDernierTransfertProperty); }
            set { this.SetValue(ODRetraitementDateReferenceDernierTransfertProperty, value); }
        }

        /// <summary>
        /// Indique si le dernier transfert des OD de retraitement était en simulation.
        /// </summary>
        public Nullable<bool> ODRetraitementDernierTransfertAvecSimulation
        {
            get { return this.GetValue(ODRetraitementDernierTransfertAvecSimulationProperty); }
            set { this.SetValue(ODRetraitementDernierTransfertAvecSimulationProperty, value); }
        }

        /// <summary>
        /// Simulation des OD de retraitement.
        /// </summary>
        public bool ODRetraitementSimulation
        {
            get { return this.GetValue(ODRetraitementSimulationProperty); }
            // Only set in bulk by EtreContexteSimulation; no Changed handler is attached, and the
            // retraitement journal checks take no simulation flag.
            set { this.SetValue(ODRetraitementSimulationProperty, value); }
        }

        /// <summary>
        /// Activation du transfert de la liasse.
        /// </summary>
        public bool TransfertLiasseActif
        {
            get { return this.GetValue(TransfertLiasseActifProperty); }
            // Forced to false by MiseAjourValeursParDefautLiasse when AccessibiliteTransfertLiasse
            // is false; VisibiliteTransfertLiasse reads it.
            set { this.SetValue(TransfertLiasseActifProperty, value); }
        }

        /// <summary>
        /// Date du dernier transfert de la liasse.
        /// </summary>
        public Nullable<System.DateTime> TransfertLiasseDateDernierTransfert
        {
            get { return this.GetValue(TransfertLiasseDateDernierTransfertProperty); }
            // Filled from DtTransf by ChargerInformationsLiasse and formatted with the two-value
            // label overload.
            set { this.SetValue(TransfertLiasseDateDernierTransfertProperty, value); }
        }

        /// <summary>
        /// Date de référence du dernier transfert de la liasse.
        /// </summary>
        public Nullable<System.DateTime> TransfertLiasseDateReferenceDernierTransfert
        {
            get { return this.GetValue(TransfertLiasseDateReferenceDernierTransfertProperty); }
            // Decides the liasse label wording and colour through the situation test; the liasse
            // always passes false as its simulation flag.
            set { this.SetValue(TransfertLiasseDateReferenceDernierTransfertProperty, value); }
        }

        /// <summary>
        /// Libellé de la liasse.
        /// </summary>
        public string TransfertLiasseLibelleLiasse
        {
            get { return this.GetValue(TransfertLiasseLibelleLiasseProperty); }
            set { this.SetValue(TransfertLiasseLibelleLiasseProperty, value); }
        }
        #endregion Propriétés

        #region Constructeurs
        /// <summary>
        /// Initialise les définitions statiques de la vue.
        /// </summary>
        static TransfertEcrituresContratView()
        {
            // Runs once for the type: the handler is static and reads the view from its event
            // arguments, so one subscription serves every instance.
            TransfertEcrituresContratViewInstance.Validating += TransfertEcrituresContratViewInstance_Validating;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la vue.
        /// </summary>
        public TransfertEcrituresContratView()
        {
			// Sets the maximum code length on the three journal code descriptors; the descriptors
			// are static, so the value is shared by all instances.
			InitialiserRulesSaisie();

				

            // Each journal field has its own lookup Initialize handler, looked up by its property
            // descriptor; the clôture one filters on the expected OD de clôture types and on the
            // classes Analytique and AN.
            JournalIntervalleLookupModule.LookupEvents[ODClotureJournalProperty].Initialize += TransfertEcrituresContratView_Initialize_ODClotureJournal;

				

            // The loyers lookup filters on the expected reimbursement types and the classes
            // Analytique and AN.
            JournalIntervalleLookupModule.LookupEvents[EcrLoyerJournalProperty].Initialize += TransfertEcrituresContratView_Initialize_EcrLoyerJournal;

				

            // The retraitement lookup uses the FiltrePersoLookup predicate instead of type and
            // class lists, so its choices follow the gestion and extra-comptable flags.
            JournalIntervalleLookupModule.LookupEvents[ODRetraitementJournalProperty].Initialize += TransfertEcrituresContratView_Initialize_ODRetraitementJournal;



				

            ((UpdatablePropertyDescriptor<TransfertEcrituresContrat, TransfertEcrituresContratView, bool>)ODClotureSimulationProperty).Changed += ODClotureSimulationProperty_Changed;

            ((UpdatablePropertyDescriptor<TransfertEcrituresContrat, TransfertEcrituresContratView, bool>)EcrLoyerSimulationProperty).Changed += EcrLoyerSimulationProperty_Changed;

            ((UpdatablePropertyDescriptor<TransfertEcrituresContrat, TransfertEcrituresContratView, bool>)ODRetraitementActifProperty).Changed += ODRetraitementActifProperty_Changed;

            ((UpdatablePropertyDescriptor<TransfertEcrituresContrat, TransfertEcrituresContratView, string>)ODRetraitementJournalProperty).Changed += ODRetraitementJournalProperty_Changed;
            ((UpdatablePropertyDescriptor<TransfertEcrituresContrat, TransfertEcrituresContratView, string>)ODClotureJournalProperty).Changed += ODClotureJournalProperty_Changed;
        }
        #endregion Constructeurs

        /// <summary>
        /// Static because it only touches the static descriptors; the cast to
        /// ValuePropertyDescriptor is what exposes MaxLength.
        /// </summary>
        private static void InitialiserRulesSaisie()
        {
            ((ValuePropertyDescriptor<TransfertEcrituresContrat, TransfertEcrituresContratView, string>)ODRetraitementJournalProperty).MaxLength = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalRules.CodeLongueurMaximale;
            ((ValuePropertyDescriptor<TransfertEcrituresContrat, TransfertEcrituresContratView, string>)ODClotureJournalProperty).MaxLength = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalRules.CodeLongueurMaximale;
            ((ValuePropertyDescriptor<TransfertEcrituresContrat, TransfertEcrituresContratView, string>)EcrLoyerJournalProperty).MaxLength = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalRules.CodeLongueurMaximale;
        }

        /// <summary>
        /// Reacts to a new clôture journal code, whether or not ODClotureActif is set. Empty codes
        /// are ignored, so clearing the field reports nothing. Otherwise the journal is loaded for
        /// the dossier in the current context and the module's current exercice. The class check
        /// then runs only when the load is accepted and returned a journal.
        /// </summary>
        private void ODClotureJournalProperty_Changed(
            object sender, UpdatablePropertyChangedEventArgs<TransfertEcrituresContrat, TransfertEcrituresContratView, string> e)
        {
            if (string.IsNullOrEmpty(e.CurrentValue))
            {
                return;
            }
            var dossierId = Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>().DossierCourant.Id;
            var exerciceId = this.ModuleType.ExerciceCourant.Id;
            // ChargerCreerJournalParCode receives the account number size of the current dossier,
            // as in the validation methods.
            var result = Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider>().ChargerCreerJournalParCode(dossierId, exerciceId, e.CurrentValue, Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>().TailleNumeroCompte);
            // An unknown code (null Value) is not reported here; that message comes from
            // ValidationCoherenceCodeJournalOdCloture at validation time. The check's boolean
            // result is discarded because it raises its own error.
            if (this.Module.CheckBusinessResult(result) && result.Value != null)
            {
                VerifierClasseJournalOdCloture(result.Value);
            }
        }

        /// <summary>
        /// Same as the clôture handler but guarded by the active flag. When ODRetraitementActif is
        /// switched on, the reset done by ODRetraitementActifProperty_Changed comes through here,
        /// so the default code is class-checked right away; when it is switched off, nothing is
        /// checked.
        /// </summary>
        private void ODRetraitementJournalProperty_Changed(
            object sender, UpdatablePropertyChangedEventArgs<TransfertEcrituresContrat, TransfertEcrituresContratView, string> e)
        {
            if (!ODRetraitementActif)
            {
                return;
            }
            if (string.IsNullOrEmpty(e.CurrentValue))
            {
                return;
            }
            var dossierId = Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>().DossierCourant.Id;
            var exerciceId = this.ModuleType.ExerciceCourant.Id;
            var result = Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider>().ChargerCreerJournalParCode(dossierId, exerciceId, e.CurrentValue, Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>().TailleNumeroCompte);
            // A refused load or unknown code is left to
            // ValidationCoherenceCodeJournalOdRetraitement; only a loaded journal reaches the
            // class check.
            if (this.Module.CheckBusinessResult(result) && result.Value != null)
            {
                VerifierClasseJournalOdRetraitement(result.Value);
            }
        }
    }
}
