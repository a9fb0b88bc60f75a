/*
 * Drives the screen where a harmonisation scenario is created or edited: the current scenario
 * carries five correspondence lists (accounts, journals, VAT codes, analytic quantities, analytic
 * activities) plus a list of candidate dossiers. A tree of nodes, built from the user's rights,
 * chooses which list is active; TypeNoeudSelectionne mirrors the selected node, and
 * DonnerListeCorrespondanceCible maps it to the list that validation, commands and imports act on.
 * Imports replace that list's rows, either from clipboard text or from the dossier's own data
 * through factory objects. Header checkboxes push one flag onto every row of a list. Save, delete,
 * next, previous and scenario switching go through the module manager events wired in the
 * constructor.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.Import;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Import;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// Module de sélection et/ou saisie d'un scénario d'harmonisation
    /// </summary>
    public class SaisieScenarioHarmonisationModule : ScenarioHarmonisationModuleBase
    {
        #region Descripteurs

        /// <summary>
        /// Descriptors backing the bindable properties below; each getter and setter goes through
        /// GetValue/SetValue with its descriptor. DependOn attributes further down refer to these
        /// properties by their string name (for example "TypeNoeudSelectionne"), so renaming a
        /// property means changing the string passed here as well.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, Guid> AxeAnalytiqueIdProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, Guid>("AxeAnalytiqueId");

        /// <summary>
        /// Each EstCol...Cochee descriptor holds the state of one column-header checkbox. Its
        /// Changed event, wired in the constructor, copies the new value onto every row of the
        /// matching correspondence list.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool> EstColSupprCompteCocheeProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool>("EstColSupprCompteCochee");

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool> EstColInverserQuantitesCocheeProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool>("EstColInverserQuantitesCochee");

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool> EstColReportAnaPlanComptableCocheeProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool>("EstColReportAnaPlanComptableCochee");

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool> EstColTraitementCptAuxiliairesCocheeProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool>("EstColTraitementCptAuxiliairesCochee");

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool> EstColRepriseLibelleCocheeProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool>("EstColRepriseLibelleCochee");

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool> EstColRepriseCompteContrepartieCocheeProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool>("EstColRepriseCompteContrepartieCochee");

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool> EstColSupprJournalCocheeProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool>("EstColSupprJournalCochee");

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool> EstColSupprQteAnalytiqueCocheeProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool>("EstColSupprQteAnalytiqueCochee");

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool> EstColSupprCodeTVACocheeProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool>("EstColSupprCodeTVACochee");

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool> EstColSupprActiviteCocheeProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool>("EstColSupprActiviteCochee");

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool> EstColRepriseQtesInexistantesCocheeProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<SaisieScenarioHarmonisationModule, bool>("EstColRepriseQtesInexistantesCochee");

        /// <summary>
        /// Typed on ScenarioHarmonisationModuleBase rather than this class, with a null default.
        /// Until a tree node is selected, TypeNoeudSelectionne therefore stays null, and
        /// DonnerListeCorrespondanceCible, ValiderNoeudCourant and the importers all do nothing.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<ScenarioHarmonisationModuleBase, TypeNoeudArbreHarmonisation?> TypeNoeudSelectionneProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewValueProperty<ScenarioHarmonisationModuleBase, TypeNoeudArbreHarmonisation?>("TypeNoeudSelectionne", default(TypeNoeudArbreHarmonisation?));

        /// <summary>
        /// Each command binds a static Execute and CanExecute pair. Because this descriptor is
        /// typed on the base class, those handlers receive the module through e.EntityView and cast
        /// it back to SaisieScenarioHarmonisationModule.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewCommandProperty<ScenarioHarmonisationModuleBase> ImportPressePapierCommandProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewCommandProperty<ScenarioHarmonisationModuleBase>("ImportPressePapierCommand", ImportPressePapierCommandProperty_Execute, ImportPressePapierCommandProperty_CanExecute);

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewCommandProperty<ScenarioHarmonisationModuleBase> ImportDossierCommandProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewCommandProperty<ScenarioHarmonisationModuleBase>("ImportDossierCommand", ImportDossierCommandProperty_Execute, ImportDossierCommandProperty_CanExecute);

        /// <summary>
        /// Unlike the two import commands, this descriptor is typed on this class. Its handlers can
        /// therefore read TypeNoeudSelectionne and CurrentItem from e.EntityView without a cast.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewCommandProperty<SaisieScenarioHarmonisationModule> SupprimerLigneSansCorrespondanceCommandProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<ScenarioHarmonisationUI>>.ViewCommandProperty<SaisieScenarioHarmonisationModule>("SupprimerLigneSansCorrespondanceCommand", SupprimerLigneSansCorrespondanceCommandProperty_Execute, SupprimerLigneSansCorrespondanceCommandProperty_CanExecute);

        #endregion

        #region constructeur

        /// <summary>
        /// Initializes a new instance of the <see cref="SaisieScenarioHarmonisationModule"/> class.
        /// </summary>
        public SaisieScenarioHarmonisationModule()
        {
            #region Evenements

            // The handlers are attached to the shared ScenarioHarmonisationUIViewInstance.
            // SetDefaultValues builds each new scenario entity, and Initialized resets the screen
            // when a scenario is added rather than loaded.
            ScenarioHarmonisationUIView.ScenarioHarmonisationUIViewInstance.SetDefaultValues += ScenarioHarmonisationUIViewInstance_SetDefaultValues;
            ScenarioHarmonisationUIView.ScenarioHarmonisationUIViewInstance.Initialized += ScenarioHarmonisationUIViewInstance_Initialized;
            // The scenario lookup gets this module's domain, dossier and perimeter as filters. The
            // Changing handler on the selected key lets the user save or drop pending edits before
            // another scenario replaces the current one.
            ScenarioHarmonisationLookupModule.LookupEvents[ScenarioHarmonisationSelectedKeyProperty].Initialize += this.ScenarioHarmonisationLookup_Initialize;
            ScenarioHarmonisationSelectedKeyProperty.Changing += ScenarioHarmonisationSelectedKeyProperty_Changing;
            // The manager's save, after-save, next, previous and delete actions are routed to
            // handlers below. These handlers call the harmonisation service and the scenario data
            // provider.
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
            Manager.NextExecuted += Manager_NextExecuted;
            Manager.PreviousExecuted += Manager_PreviousExecuted;
            Manager.DeleteCurrentItem += Manager_DeleteCurrentItem;

            // The old-code and new-code columns of each correspondence grid share one initializer,
            // so both sides of a row are searched with the same domain, dossier and exercise
            // filters.
            JournalIntervalleLookupModule.LookupEvents[CorrespondanceJournauxView.AncienCodeProperty].Initialize += LookupCorrespondanceJournaux_Initialize;
            JournalIntervalleLookupModule.LookupEvents[CorrespondanceJournauxView.NouveauCodeProperty].Initialize += LookupCorrespondanceJournaux_Initialize;

            CodeTVAIntervalleLookupModule.LookupEvents[CorrespondanceTVAView.AncienCodeProperty].Initialize += LookupCorrespondanceTVA_Initialize;
            CodeTVAIntervalleLookupModule.LookupEvents[CorrespondanceTVAView.NouveauCodeProperty].Initialize += LookupCorrespondanceTVA_Initialize;

            CompteIntervalleLookupModule.LookupEvents[CorrespondanceComptesView.AncienCodeProperty].Initialize += LookupCorrespondanceComptes_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CorrespondanceComptesView.NouveauCodeProperty].Initialize += LookupCorrespondanceComptes_Initialize;

            QuantiteLookupModuleParCode.LookupEvents[CorrespondanceQuantitesView.AncienCodeProperty].Initialize += LookupCorrespondanceQuantites_Initialize;
            QuantiteLookupModuleParCode.LookupEvents[CorrespondanceQuantitesView.NouveauCodeProperty].Initialize += LookupCorrespondanceQuantites_Initialize;

            // The candidate dossier list is not filled when the scenario loads; it is filled by
            // the handler below only when the list becomes visible.
            ScenarioHarmonisationUIView.ListeDossierCandidatHarmoProperty.LoadingValueOnVisible += ListeDossierCandidatHarmoProperty_LoadingValueOnVisible;

            // Eleven checkbox descriptors, one handler each; every handler touches a single flag
            // on a single list.
            EstColSupprCompteCocheeProperty.Changed += EstColSupprCompteCocheeProperty_Changed;
            EstColInverserQuantitesCocheeProperty.Changed += EstColInverserQuantitesCocheeProperty_Changed;
            EstColReportAnaPlanComptableCocheeProperty.Changed += EstColReportAnaPlanComptableCocheeProperty_Changed;
            EstColTraitementCptAuxiliairesCocheeProperty.Changed += EstColTraitementCptAuxiliairesCocheeProperty_Changed;
            EstColRepriseLibelleCocheeProperty.Changed += EstColRepriseLibelleCocheeProperty_Changed;
            EstColRepriseCompteContrepartieCocheeProperty.Changed += EstColRepriseCompteContrepartieCocheeProperty_Changed;
            EstColSupprJournalCocheeProperty.Changed += EstColSupprJournalCocheeProperty_Changed;
            EstColSupprQteAnalytiqueCocheeProperty.Changed += EstColSupprQteAnalytiqueCocheeProperty_Changed;
            EstColSupprCodeTVACocheeProperty.Changed += EstColSupprCodeTVACocheeProperty_Changed;
            EstColSupprActiviteCocheeProperty.Changed += EstColSupprActiviteCocheeProperty_Changed;
            EstColRepriseQtesInexistantesCocheeProperty.Changed += EstColRepriseQtesInexistantesCocheeProperty_Changed;

            #endregion
        }

        #endregion

        #region proprietes

        /// <summary>
        /// Récupère ou initialise l'ID de l'exercice courant
        /// </summary>
        public Guid ExerciceCourantId { get; private set; }

        public Guid AxeAnalytiqueId
        {
            get { return (Guid)GetValue(SaisieScenarioHarmonisationModule.AxeAnalytiqueIdProperty); }
            set { SetValue(SaisieScenarioHarmonisationModule.AxeAnalytiqueIdProperty, value); }
        }

        /// <summary>
        /// Indique si la case à cocher de la colonne "Suppr compte" est cochée ou non
        /// </summary>
        public bool EstColSupprCompteCochee
        {
            get { return (bool)GetValue(SaisieScenarioHarmonisationModule.EstColSupprCompteCocheeProperty); }
            set { SetValue(SaisieScenarioHarmonisationModule.EstColSupprCompteCocheeProperty, value); }
        }

        /// <summary>
        /// Indique si la case à cocher de la colonne "Inv quantites" est cochée ou non
        /// </summary>
        public bool EstColInverserQuantitesCochee
        {
            get { return (bool)GetValue(SaisieScenarioHarmonisationModule.EstColInverserQuantitesCocheeProperty); }
            set { SetValue(SaisieScenarioHarmonisationModule.EstColInverserQuantitesCocheeProperty, value); }
        }

        /// <summary>
        /// Indique si la case à cocher de la colonne "Report ana plan comptable" est cochée ou non
        /// </summary>
        public bool EstColReportAnaPlanComptableCochee
        {
            get { return (bool)GetValue(SaisieScenarioHarmonisationModule.EstColReportAnaPlanComptableCocheeProperty); }
            set { SetValue(SaisieScenarioHarmonisationModule.EstColReportAnaPlanComptableCocheeProperty, value); }
        }

        /// <summary>
        /// Indique si la case à cocher de la colonne "Trti cpt auxiliaires" est cochée ou non
        /// </summary>
        public bool EstColTraitementCptAuxiliairesCochee
        {
            get { return (bool)GetValue(SaisieScenarioHarmonisationModule.EstColTraitementCptAuxiliairesCocheeProperty); }
            set { SetValue(SaisieScenarioHarmonisationModule.EstColTraitementCptAuxiliairesCocheeProperty, value); }
        }

        /// <summary>
        /// Indique si la case à cocher de la colonne "Reprise libelle" est cochée ou non
        /// </summary>
        public bool EstColRepriseLibelleCochee
        {
            get { return (bool)GetValue(SaisieScenarioHarmonisationModule.EstColRepriseLibelleCocheeProperty); }
            set { SetValue(SaisieScenarioHarmonisationModule.EstColRepriseLibelleCocheeProperty, value); }
        }

        /// <summary>
        /// Indique si la case à cocher de la colonne "Reprise cpte contrepartie" est cochée ou non
        /// </summary>
        public bool EstColRepriseCompteContrepartieCochee
        {
            get { return (bool)GetValue(SaisieScenarioHarmonisationModule.EstColRepriseCompteContrepartieCocheeProperty); }
            set { SetValue(SaisieScenarioHarmonisationModule.EstColRepriseCompteContrepartieCocheeProperty, value); }
        }

        /// <summary>
        /// Indique si la case à cocher de la colonne "Suppr journal" est cochée ou non
        /// </summary>
        public bool EstColSupprJournalCochee
        {
            get { return (bool)GetValue(SaisieScenarioHarmonisationModule.EstColSupprJournalCocheeProperty); }
            set { SetValue(SaisieScenarioHarmonisationModule.EstColSupprJournalCocheeProperty, value); }
        }

        /// <summary>
        /// Indique si la case à cocher de la colonne "Suppr ref analytique" est cochée ou non
        /// </summary>
        public bool EstColSupprQteAnalytiqueCochee
        {
            get { return (bool)GetValue(SaisieScenarioHarmonisationModule.EstColSupprQteAnalytiqueCocheeProperty); }
            set { SetValue(SaisieScenarioHarmonisationModule.EstColSupprQteAnalytiqueCocheeProperty, value); }
        }

        /// <summary>
        /// Indique si la case à cocher de la colonne "Suppr code TVA" est cochée ou non
        /// </summary>
        public bool EstColSupprCodeTVACochee
        {
            get { return (bool)GetValue(SaisieScenarioHarmonisationModule.EstColSupprCodeTVACocheeProperty); }
            set { SetValue(SaisieScenarioHarmonisationModule.EstColSupprCodeTVACocheeProperty, value); }
        }

        /// <summary>
        /// Indique si la case à cocher de la colonne "Suppr activité" est cochée ou non
        /// </summary>
        public bool EstColSupprActiviteCochee
        {
            get { return (bool)GetValue(SaisieScenarioHarmonisationModule.EstColSupprActiviteCocheeProperty); }
            set { SetValue(SaisieScenarioHarmonisationModule.EstColSupprActiviteCocheeProperty, value); }
        }

        /// <summary>
        /// Indique si la case à cocher de la colonne "Reprise qtés inexistantes" est cochée ou non
        /// </summary>
        public bool EstColRepriseQtesInexistantesCochee
        {
            get { return (bool)GetValue(SaisieScenarioHarmonisationModule.EstColRepriseQtesInexistantesCocheeProperty); }
            set { SetValue(SaisieScenarioHarmonisationModule.EstColRepriseQtesInexistantesCocheeProperty, value); }
        }

        /// <summary>
        /// Evènement lancé lorsqu'on souhaite positionner le focus sur le code de scénario d'harmonisation
        /// </summary>
        public event EventHandler PositionnerFocusSurCodeScenarioHarmonisationEvent;

        /// <summary>
        /// Resets the screen after a scenario entity is initialized, but only for a newly added
        /// scenario.
        /// </summary>
        private void ScenarioHarmonisationUIViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<ScenarioHarmonisationUI, ScenarioHarmonisationUIView> e)
        {
            // When the trigger is Load, an existing scenario was just read, and none of the reset
            // below applies.
            if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }

            // For a new scenario, three things happen. The selected key is cleared so the lookup
            // no longer shows the previous scenario. Focus is sent to the code field through the
            // event. The first node of the tree becomes the selected one.
            if (e.EntityView.IsAdding)
            {
                ScenarioHarmonisationSelectedKey = null;
                this.OnPositionnerFocusSurCodeScenarioHarmonisation();
                ArbreScenarioHarmonisationModule.NoeudSelectionne = ArbreScenarioHarmonisationModule.CurrentItems.FirstOrDefault();
            }
        }

        /// <summary>
        /// Levée d'évènement de positionnement du focus sur le code du scénario d'harmonisation.
        /// </summary>
        public void OnPositionnerFocusSurCodeScenarioHarmonisation()
        {
            // Raised only when a form has subscribed; with no subscriber, no focus request is
            // made.
            if (this.PositionnerFocusSurCodeScenarioHarmonisationEvent != null)
            {
                this.PositionnerFocusSurCodeScenarioHarmonisationEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Fills the ScenarioHarmonisation of every new UI entity, stamped with the module's
        /// DomaineId, DossierId and PerimetreId.
        /// </summary>
        private void ScenarioHarmonisationUIViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<ScenarioHarmonisationUI, ScenarioHarmonisationUIView> e)
        {
            var nouvelleEntite = new ScenarioHarmonisation();
            nouvelleEntite.DomaineId = DomaineId;
            nouvelleEntite.DossierId = DossierId;
            nouvelleEntite.PerimetreId = PerimetreId;
            // All five harmonisation kinds start switched off, so a new scenario does nothing
            // until the user enables a kind.
            nouvelleEntite.EstActiverHarmoComptes = false;
            nouvelleEntite.EstActiverHarmoJournaux = false;
            nouvelleEntite.EstActiverHarmoCodeTVA = false;
            nouvelleEntite.EstActiverHarmoQuantitesAna = false;
            nouvelleEntite.EstActiverHarmoActivitesAna = false;

            // When DossierCourant.EstEtalon is true, ModeExecution is set and every dossier is
            // treated. Otherwise ModeExecution keeps the entity's default and
            // EstTraiterTousDossiers is false. In that case the candidate dossier list matters,
            // both in ImportPressePapierCommand's CanExecute and in CreerListeDossiersATraiter.
            if (DossierCourant.EstEtalon)
            {
                // Nouveau scénario d'harmonisation de dossier GC vers étalon : par défaut on coche la case "Traiter tous les dossiers"
                nouvelleEntite.ModeExecution = ModeExecutionScenario.Harmonisation;
                nouvelleEntite.EstTraiterTousDossiers = true;
            }
            else
            {
                // Nouveau scénario d'harmonisation de dossier GC, par défaut la case "Traiter tous les dossiers" est décochée
                nouvelleEntite.EstTraiterTousDossiers = false;
            }

            // Pour un nouveau scénario, par défaut on initialise la génération de la balance de situation pour N-1 et N-2 
            nouvelleEntite.EstGenererBalanceSituationN1 = true;
            nouvelleEntite.EstGenererBalanceSituationN2 = true;

            // Every list starts empty rather than null. The checkbox handlers,
            // DonnerListeCorrespondanceCible and the save handler can then enumerate or count them
            // on a fresh scenario without null checks.
            nouvelleEntite.ListeCorrespondanceActivites = new List<CorrespondanceActivites>();
            nouvelleEntite.ListeCorrespondanceComptes = new List<CorrespondanceComptes>();
            nouvelleEntite.ListeCorrespondanceJournaux = new List<CorrespondanceJournaux>();
            nouvelleEntite.ListeCorrespondanceQuantites = new List<CorrespondanceQuantites>();
            nouvelleEntite.ListeCorrespondanceTVA = new List<CorrespondanceTVA>();
            nouvelleEntite.ListeDossiersATraiter = new List<string>();
            // The candidate dossier list lives on the UI entity, not on ScenarioHarmonisation.
            // CreerListeDossiersATraiter copies its codes into ListeDossiersATraiter at save time.
            var listeDossierCandidatHarmo = new List<DossierCandidatHarmo>();

            e.NewEntity.ScenarioHarmonisation = nouvelleEntite;
            e.NewEntity.ListeDossierCandidatHarmo = listeDossierCandidatHarmo;
        }

        /// <summary>
        /// Copies the auxiliary-account checkbox onto every account correspondence row. An empty
        /// list leaves nothing to change.
        /// </summary>
        private void EstColTraitementCptAuxiliairesCocheeProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ItemOfEntity<ScenarioHarmonisationUI>, SaisieScenarioHarmonisationModule, bool> e)
        {
            foreach (var item in e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceComptes)
            {
                // BeginEdit is called on each row before the flag is written, so the row is in
                // edit state when it changes, like a row edited by hand in the grid.
                item.BeginEdit();
                item.EstTraitementCptAuxiliaires = this.EstColTraitementCptAuxiliairesCochee;
            }
        }

        /// <summary>
        /// Same pattern as above: EstReportAnaPlanComptable is set on every account correspondence
        /// row.
        /// </summary>
        private void EstColReportAnaPlanComptableCocheeProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ItemOfEntity<ScenarioHarmonisationUI>, SaisieScenarioHarmonisationModule, bool> e)
        {
            foreach (var item in e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceComptes)
            {
                item.BeginEdit();
                item.EstReportAnaPlanComptable = this.EstColReportAnaPlanComptableCochee;
            }
        }

        /// <summary>
        /// EstInverserQuantites is set on every account correspondence row.
        /// </summary>
        private void EstColInverserQuantitesCocheeProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ItemOfEntity<ScenarioHarmonisationUI>, SaisieScenarioHarmonisationModule, bool> e)
        {
            foreach (var item in e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceComptes)
            {
                item.BeginEdit();
                item.EstInverserQuantites = this.EstColInverserQuantitesCochee;
            }
        }

        /// <summary>
        /// EstSupprimerAncienCode is set on every account correspondence row. The same flag name
        /// exists on the other lists, which have their own checkboxes.
        /// </summary>
        private void EstColSupprCompteCocheeProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ItemOfEntity<ScenarioHarmonisationUI>, SaisieScenarioHarmonisationModule, bool> e)
        {
            foreach (var item in e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceComptes)
            {
                item.BeginEdit();
                item.EstSupprimerAncienCode = EstColSupprCompteCochee;
            }
        }

        /// <summary>
        /// The three journal checkboxes (delete old code, take over offset account, take over
        /// label) each write one flag on every journal correspondence row.
        /// </summary>
        private void EstColSupprJournalCocheeProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ItemOfEntity<ScenarioHarmonisationUI>, SaisieScenarioHarmonisationModule, bool> e)
        {
            foreach (var selection in e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceJournaux)
            {
                selection.BeginEdit();
                selection.EstSupprimerAncienCode = EstColSupprJournalCochee;
            }
        }

        private void EstColRepriseCompteContrepartieCocheeProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ItemOfEntity<ScenarioHarmonisationUI>, SaisieScenarioHarmonisationModule, bool> e)
        {
            foreach (var selection in e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceJournaux)
            {
                selection.BeginEdit();
                selection.EstRepriseCompteContrepartie = EstColRepriseCompteContrepartieCochee;
            }
        }

        private void EstColRepriseLibelleCocheeProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ItemOfEntity<ScenarioHarmonisationUI>, SaisieScenarioHarmonisationModule, bool> e)
        {
            foreach (var selection in e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceJournaux)
            {
                selection.BeginEdit();
                selection.EstRepriseLibelle = EstColRepriseLibelleCochee;
            }
        }

        /// <summary>
        /// EstSupprimerAncienCode is set on every VAT correspondence row.
        /// </summary>
        private void EstColSupprCodeTVACocheeProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ItemOfEntity<ScenarioHarmonisationUI>, SaisieScenarioHarmonisationModule, bool> e)
        {
            foreach (var item in e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceTVA)
            {
                item.BeginEdit();
                item.EstSupprimerAncienCode = EstColSupprCodeTVACochee;
            }
        }

        /// <summary>
        /// The analytic-reference checkbox writes EstSupprimerAncienCode on every quantity
        /// correspondence row.
        /// </summary>
        private void EstColSupprQteAnalytiqueCocheeProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ItemOfEntity<ScenarioHarmonisationUI>, SaisieScenarioHarmonisationModule, bool> e)
        {
            foreach (var item in e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceQuantites)
            {
                item.BeginEdit();
                item.EstSupprimerAncienCode = EstColSupprQteAnalytiqueCochee;
            }
        }

        /// <summary>
        /// Both activity checkboxes (take over missing quantities, delete activity) write to every
        /// row of ListeCorrespondanceActivites.
        /// </summary>
        private void EstColRepriseQtesInexistantesCocheeProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ItemOfEntity<ScenarioHarmonisationUI>, SaisieScenarioHarmonisationModule, bool> e)
        {
            foreach (var item in e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceActivites)
            {
                item.BeginEdit();
                item.EstRepriseQuantitesInexistantes = EstColRepriseQtesInexistantesCochee;
            }
        }

        private void EstColSupprActiviteCocheeProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ItemOfEntity<ScenarioHarmonisationUI>, SaisieScenarioHarmonisationModule, bool> e)
        {
            foreach (var item in e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceActivites)
            {
                item.BeginEdit();
                item.EstSupprimerAncienCode = EstColSupprActiviteCochee;
            }
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Runs base initialization first, then gives the tree module this module as owner. It also
        /// subscribes to the tree's selection events: Changing can veto a node switch, and Changed
        /// updates TypeNoeudSelectionne.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();

            this.ArbreScenarioHarmonisationModule.InitializeModuleOwner(this);
            this.ArbreScenarioHarmonisationModule.NoeudSelectionneChanging += ArbreScenarioHarmonisationModule_NoeudSelectionneChanging;
            this.ArbreScenarioHarmonisationModule.NoeudSelectionneChanged += ArbreScenarioHarmonisationModule_NoeudSelectionneChanged;
        }

        /// <summary>
        /// Applies the context, builds the tree, then starts a new scenario. Rights are read here,
        /// after base.InitialiserContexte, so they apply to the context just set.
        /// </summary>
        public override void InitialiserContexte(ParamSaisieScenarioHarmo contexte)
        {
            base.InitialiserContexte(contexte);

            // One right per harmonisation kind. Together with DossierCourant.EstEtalon, they
            // decide which nodes ScenarioHarmonisationUIRules puts into the tree.
            var droitHarmoComptes = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Harmonisation.HarmonisationComptes);
            var droitHarmoJournaux = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Harmonisation.HarmonisationJournaux);
            var droitHarmoCodeTva = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Harmonisation.HarmonisationCodesTVA);
            var droitHarmoActivitesAna = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Harmonisation.HarmonisationActiAna);
            var droitHarmoQtesAna = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Harmonisation.HarmonisationQteAna);
            this.ArbreScenarioHarmonisationModule.ChargerArbre(ScenarioHarmonisationUIRules.ConstruireArbreHarmonisation(droitHarmoComptes, droitHarmoJournaux, droitHarmoCodeTva, droitHarmoActivitesAna, droitHarmoQtesAna, DossierCourant.EstEtalon));

            // Adding an item makes the screen open on a blank scenario. The SetDefaultValues
            // handler fills that scenario, and the Initialized handler resets focus and tree
            // selection for it.
            Manager.Add();
        }

        /// <summary>
        /// Resolves the exercise and the default analytic axis that later lookups and dossier
        /// imports use.
        /// </summary>
        protected override void InitialiserProprietesComplementaires()
        {
            base.InitialiserProprietesComplementaires();

            // The dossier's default entry exercise wins. Only when it is absent (or DossierCourant
            // is null) is the last exercise loaded. If that load fails or returns nothing,
            // ExerciceCourantId keeps its previous value, which is Guid.Empty on a fresh module.
            if (DossierCourant?.ExoDefaultSaisieId != null)
            {
                ExerciceCourantId = DossierCourant.ExoDefaultSaisieId.Value;
            }
            else
            {
                var brChargerDernierExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerDernierExercice(DossierId);
                if (CheckBusinessResult(brChargerDernierExercice) && brChargerDernierExercice.Value != null)
                {
                    ExerciceCourantId = brChargerDernierExercice.Value.Id;
                }
            }

            // Axes are loaded with ExerciceCourantId, so this call must come after the exercise is
            // resolved above.
            var brChargerListeAxe = InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerListeAxe(DomaineId, DossierId, ExerciceCourantId);
            if (CheckBusinessResult(brChargerListeAxe) && brChargerListeAxe.Value != null)
            {
                // The axis whose Code equals AxeRules.DonnerCodeAxeDefaut() is picked, with an
                // ordinal, case-sensitive comparison. If no axis matches, AxeAnalytiqueId is left
                // unchanged.
                var axeDefaut = brChargerListeAxe.Value.FirstOrDefault(axe => string.Equals(axe.Code, AxeRules.DonnerCodeAxeDefaut()));
                if (axeDefaut != null)
                {
                    AxeAnalytiqueId = axeDefaut.Id;
                }
            }
        }

        #endregion

        #region ArbreScenarioModule

        /// <summary>
        /// Référence de <see cref="ArbreScenarioHarmonisationModule"/>
        /// </summary>
        public ArbreScenarioHarmonisationModule ArbreScenarioHarmonisationModule
        {
            // InstanceFor is called on every access. All reads and event subscriptions in this
            // class go through this property.
            get { return InstanceFor<ArbreScenarioHarmonisationModule>(ArbreScenarioHarmonisationModule.Description); }
        }

        /// <summary>
        /// Référence de la propriété TypeNoeudSelectionne, équivalente à <see cref="ArbreScenarioHarmonisationModule.NoeudSelectionne.TypeNoeud"/>
        /// </summary>
        public TypeNoeudArbreHarmonisation? TypeNoeudSelectionne
        {
            get { return (TypeNoeudArbreHarmonisation?)GetValue(TypeNoeudSelectionneProperty); }
            set { SetValue(TypeNoeudSelectionneProperty, value); }
        }

        /// <summary>
        /// Shows the wait status, then refuses the node switch if the rows of the current node fail
        /// validation. For example, an invalid row in the account grid throws on EndEdit,
        /// ValiderNoeudCourant returns false, and the user stays on the account node.
        /// </summary>
        private void ArbreScenarioHarmonisationModule_NoeudSelectionneChanging(object sender, Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules.NoeudSelectionneChangingEventArgs<NoeudArbreHarmonisationUIView> e)
        {
            Wait.ShowWaitStatus();
            e.Cancel = !ValiderNoeudCourant();
        }

        /// <summary>
        /// Mise à jour du type de noeud sélectionné dans <see cref="ArbreScenarioHarmonisationModule"/>
        /// </summary>
        private void ArbreScenarioHarmonisationModule_NoeudSelectionneChanged(object sender, Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules.NoeudSelectionneChangedEventArgs<NoeudArbreHarmonisationUIView> e)
        {
            // Copies the node type into the bindable property, or null when no node is selected.
            // This re-evaluates the commands whose DependOn lists "TypeNoeudSelectionne".
            if (e.NewValue != null)
            {
                TypeNoeudSelectionne = e.NewValue.TypeNoeud;
            }
            else
            {
                TypeNoeudSelectionne = null;
            }
        }

        /// <summary>
        /// Méthode permettant de valider la ligne en cours
        /// </summary>
        /// <returns>Le succès de la validation</returns>
        private bool ValiderNoeudCourant()
        {
            // Starts as true, so a null node type or a node without a grid always passes.
            var result = true;
            if (TypeNoeudSelectionne != null)
            {
                switch (TypeNoeudSelectionne.Value)
                {
                    case TypeNoeudArbreHarmonisation.CorrespondancesQuantitesAna:
                    case TypeNoeudArbreHarmonisation.CorrespondancesCodesTVA:
                    case TypeNoeudArbreHarmonisation.CorrespondancesCompte:
                    case TypeNoeudArbreHarmonisation.CorrespondancesJournaux:
                    case TypeNoeudArbreHarmonisation.CorrespondancesActivtesAna:
                    case TypeNoeudArbreHarmonisation.DossiersATraiter:

                        // All six listed node types have an editable list. Ending its edit commits
                        // the row being typed before the user leaves the node.
                        var editableListView = DonnerListeCorrespondanceCible();
                        if (editableListView != null)
                        {
                            try
                            {
                                ((System.ComponentModel.IEditableObject)editableListView).EndEdit();
                            }
                            catch (ValidationViewException)
                            {
                                result = false;
                            }
                        }

                        break;
                    // Other node types have no grid to commit, so they pass.
                    default:
                        break;
                }
            }

            return result;
        }

        #endregion

        #region Commandes

        /// <summary>
        /// Referencement de la propriété ImportPressePapierCommand
        /// </summary>
        [DependOn("TypeNoeudSelectionne")]
        [DependOn("CurrentItem.ScenarioHarmonisation.EstTraiterTousDossiers")]
        public ViewCommand ImportPressePapierCommand
        {
            get { return (ViewCommand)GetValue(ImportPressePapierCommandProperty); }
        }

        /// <summary>
        /// Execution de la propriété ImportPressePapierCommand
        /// </summary>
        /// <param name="sender">Executant</param>
        /// <param name="e">Arguments de l'événement</param>
        private static void ImportPressePapierCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ScenarioHarmonisationModuleBase> e)
        {
            // Rechecks the rule at execution because CanExecute may be stale. Importer(true) then
            // reads the clipboard text.
            var moduleSaisie = e.EntityView as SaisieScenarioHarmonisationModule;
            if (ScenarioHarmonisationUIRules.EstImportPressePapierPossible(moduleSaisie.TypeNoeudSelectionne))
            {
                moduleSaisie.Importer(true);
            }
        }

        /// <summary>
        /// CanExecute de la propriété ImportPressePapierCommand
        /// </summary>
        /// <param name="sender">Executant</param>
        /// <param name="e">Arguments de l'événement</param>
        private static void ImportPressePapierCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ScenarioHarmonisationModuleBase> e)
        {
            // Starts from the node-type rule. On the dossier node with a scenario loaded, the
            // command is then enabled only while EstTraiterTousDossiers is false. The DependOn on
            // that flag makes CanExecute re-evaluate when it changes.
            var moduleSaisie = e.EntityView as SaisieScenarioHarmonisationModule;
            e.CanExecute = ScenarioHarmonisationUIRules.EstImportPressePapierPossible(moduleSaisie.TypeNoeudSelectionne);

            if (moduleSaisie.TypeNoeudSelectionne == TypeNoeudArbreHarmonisation.DossiersATraiter
                && moduleSaisie.CurrentItem != null)
            {
                // This assignment replaces the rule's result, so on that node only
                // EstTraiterTousDossiers decides.
                e.CanExecute = !moduleSaisie.CurrentItem.ScenarioHarmonisation.EstTraiterTousDossiers.Value;
            }
        }

        /// <summary>
        /// Referencement de la propriété ImportDossierCommand
        /// </summary>
        [DependOn("TypeNoeudSelectionne")]
        public ViewCommand ImportDossierCommand
        {
            get { return (ViewCommand)GetValue(ImportDossierCommandProperty); }
        }

        /// <summary>
        /// Execution de la propriété ImportDossierCommand
        /// </summary>
        /// <param name="sender">Executant</param>
        /// <param name="e">Arguments de l'événement</param>
        private static void ImportDossierCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ScenarioHarmonisationModuleBase> e)
        {
            var moduleSaisie = e.EntityView as SaisieScenarioHarmonisationModule;
            if (ScenarioHarmonisationUIRules.EstImportDossierPossible(moduleSaisie.TypeNoeudSelectionne))
            {
                // A first confirmation that the dossier import will run. Importer(false) may ask a
                // second time, before overwriting rows, if the target list already has rows.
                var resultat = DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisationForm.ConfirmationImportDossier"));
                if (resultat == MessageBoxResult.OK)
                {
                    moduleSaisie.Importer(false);
                }
            }
        }

        /// <summary>
        /// CanExecute de la propriété ImportDossierCommand
        /// </summary>
        /// <param name="sender">Executant</param>
        /// <param name="e">Arguments de l'événement</param>
        private static void ImportDossierCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ScenarioHarmonisationModuleBase> e)
        {
            // Enabled purely from the node type; no data condition is checked.
            var moduleSaisie = e.EntityView as SaisieScenarioHarmonisationModule;
            e.CanExecute = ScenarioHarmonisationUIRules.EstImportDossierPossible(moduleSaisie.TypeNoeudSelectionne);
        }

        /// <summary>
        /// Référencement de la commande SupprimerLigneSansCorrespondanceCommand
        /// </summary>
        [DependOn("TypeNoeudSelectionne")]
        [DependOn("CurrentItem.ScenarioHarmonisation.ListeCorrespondanceComptes.Count")]
        [DependOn("CurrentItem.ScenarioHarmonisation.ListeCorrespondanceJournaux.Count")]
        [DependOn("CurrentItem.ScenarioHarmonisation.ListeCorrespondanceTVA.Count")]
        [DependOn("CurrentItem.ScenarioHarmonisation.ListeCorrespondanceQuantites.Count")]
        [DependOn("CurrentItem.ScenarioHarmonisation.ListeCorrespondanceActivites.Count")]
        public ViewCommand SupprimerLigneSansCorrespondanceCommand
        {
            get { return (ViewCommand)GetValue(SupprimerLigneSansCorrespondanceCommandProperty); }
        }

        /// <summary>
        /// CanExecute de la propriété SupprimerLigneSansCorrespondanceCommand
        /// </summary>
        /// <param name="sender">Expéditeur</param>
        /// <param name="e">Arguments de l'événement</param>
        private static void SupprimerLigneSansCorrespondanceCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<SaisieScenarioHarmonisationModule> e)
        {
            // Defaults to enabled. It becomes disabled only when a scenario is loaded, a node is
            // selected, and that node's list is null or empty. A node type without a list also
            // returns null and disables the command.
            e.CanExecute = true;

            if (e.EntityView.CurrentItem != null)
            {
                if (e.EntityView.TypeNoeudSelectionne != null)
                {
                    var listeCol = e.EntityView.DonnerListeCorrespondanceCible();
                    if (listeCol == null || listeCol.Count == 0)
                    {
                        e.CanExecute = false;
                    }
                }
            }
        }

        /// <summary>
        /// Execution de la propriété SupprimerLigneSansCorrespondanceCommand
        /// </summary>
        /// <param name="sender">Expéditeur</param>
        /// <param name="e">Arguments de l'événement</param>
        private static void SupprimerLigneSansCorrespondanceCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieScenarioHarmonisationModule> e)
        {
            // After confirmation, rows whose NouveauCode is null or empty are removed from the
            // list of the selected node. The DossiersATraiter node has no case, so nothing is
            // removed there.
            var resultat = DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisationForm.ConfirmationSuppressionLigneSansCorrespondance"));
            if (resultat == MessageBoxResult.OK)
            {
                switch (e.EntityView.TypeNoeudSelectionne)
                {
                    case TypeNoeudArbreHarmonisation.CorrespondancesCompte:
                        // RemoveWhere keeps mapped rows. For rows 401→"4010", 411→"" and 512→null,
                        // only the 401 row remains.
                        e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceComptes.RemoveWhere(corresp => String.IsNullOrEmpty(corresp.NouveauCode));
                        break;

                    case TypeNoeudArbreHarmonisation.CorrespondancesJournaux:
                        e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceJournaux.RemoveWhere(corresp => String.IsNullOrEmpty(corresp.NouveauCode));
                        break;

                    case TypeNoeudArbreHarmonisation.CorrespondancesCodesTVA:
                        e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceTVA.RemoveWhere(corresp => String.IsNullOrEmpty(corresp.NouveauCode));
                        break;

                    case TypeNoeudArbreHarmonisation.CorrespondancesQuantitesAna:
                        e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceQuantites.RemoveWhere(corresp => String.IsNullOrEmpty(corresp.NouveauCode));
                        break;

                    case TypeNoeudArbreHarmonisation.CorrespondancesActivtesAna:
                        e.EntityView.CurrentItem.ScenarioHarmonisation.ListeCorrespondanceActivites.RemoveWhere(corresp => String.IsNullOrEmpty(corresp.NouveauCode));
                        break;
                }
            }
        }

        #endregion

        #region Lookup

        /// <summary>
        /// Journal lookups are scoped to the current domain, dossier and exercise.
        /// </summary>
        private void LookupCorrespondanceJournaux_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            e.Params.Filtres.DossierId = DossierId;
            e.Params.Filtres.DomaineId = DomaineId;
            e.Params.Filtres.ExerciceId = ExerciceCourantId;
            // Codes not present in the dossier may be typed in, because a correspondence can point
            // at a code that exists only elsewhere, but the lookup must not create them.
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = false;
            e.Params.AutoriseSaisieInexistant = true;
        }

        private void LookupCorrespondanceTVA_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            // VAT lookups use the same scoping and flags as journals, set directly on the
            // parameters rather than on a Filtres object.
            e.Params.DomaineId = DomaineId;
            e.Params.DossierId = DossierId;
            e.Params.ExerciceId = ExerciceCourantId;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseSaisieInexistant = true;
            e.Params.AutoriseCreationAutomatique = false;
        }

        /// <summary>
        /// Account lookups are optional and non-blocking, and they accept codes that do not exist
        /// in the dossier.
        /// </summary>
        private void LookupCorrespondanceComptes_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseSaisieInexistant = true;
            e.Params.AutoriseCreationAutomatique = false;
            e.Params.EstCompteObligatoire = false;
            e.Params.EstFiltreNonBloquant = true;
            e.Params.Filtres.FiltreCompte.DomaineId = DomaineId;
            e.Params.Filtres.FiltreCompte.DossierId = DossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = ExerciceCourantId;
            // TailleRadicalTiersForce = 1 is the same value given to FabriqueClipboardCompte in
            // ImporterPressePapier, so typed accounts and pasted accounts are read alike.
            e.Params.TailleRadicalTiersForce = 1;
        }

        /// <summary>
        /// Quantity lookups use the same scoping and flags as the other correspondence lookups.
        /// </summary>
        private void LookupCorrespondanceQuantites_Initialize(object sender, InitializeLookupModuleEventArgs<QuantiteLookupParams> e)
        {
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseSaisieInexistant = true;
            e.Params.AutoriseCreationAutomatique = false;
            e.Params.DomaineId = DomaineId;
            e.Params.DossierId = DossierId;
            e.Params.ExerciceId = ExerciceCourantId;
        }

        #endregion

        /// <summary>
        /// Limits the scenario lookup to scenarios of this domain, dossier and perimeter.
        /// </summary>
        private void ScenarioHarmonisationLookup_Initialize(object sender, InitializeLookupModuleEventArgs<ScenarioHarmonisationLookupParams> e)
        {
            e.Params.DomaineId = this.DomaineId;
            e.Params.DossierId = this.DossierId;
            e.Params.PerimetreId = this.PerimetreId;
        }

        /// <summary>
        /// Méthode lancée avant le changement du code scenarioHarmo
        /// Si des modifications ont été effectuées, l'objet est sauvegardé et les données mises à jour
        /// </summary>
        /// <param name="sender">Expéditeur</param>
        /// <param name="e">Paramètres de l'événement</param>
        private void ScenarioHarmonisationSelectedKeyProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<ItemOfEntity<ScenarioHarmonisationUI>, ScenarioHarmonisationModuleBase, EntityKey> e)
        {
            // Stays true unless the user cancels or a save fails. Its negation becomes
            // CancelValue, which blocks the key change.
            var continuer = true;

            // Nothing is asked when no scenario is shown or no edit is open.
            if (CurrentItem != null && IsEditing)
            {
                // The question is asked only for real pending changes: a row being modified, a
                // modified item or a newly added one.
                if (CurrentItem.IsModifying || CurrentItem.IsModified || CurrentItem.IsAdded)
                {
                    var resultat = DialogBox.ShowApplyUpdates();
                    switch (resultat)
                    {
                        case MessageBoxResult.Yes:
                            // Yes saves through the manager's default save. Switching continues
                            // only if that save returned true and no error-level violation remains
                            // on the module or its properties.
                            continuer = ((UIModuleManager)(this.Manager)).SaveExecutedDefault(this) && !HasViolation(BusinessViolationLevel.Error) && !HasPropertiesViolation(BusinessViolationLevel.Error);
                            break;

                        case MessageBoxResult.No:
                            // No drops the edits and lets the switch go ahead.
                            CurrentItem.CancelEdit();
                            break;
                        default:
                            // Any other answer, such as Cancel or closing the dialog, keeps the
                            // current scenario.
                            continuer = false;
                            break;
                    }
                }
                else
                {
                    // on annule les modifications de la ligne en cours d'édition car certains modules ne gèrent pas la trasaction et la sauvegarde est immédiate (ControlLookup).                   
                    CurrentItem.CancelEdit();
                }
            }

            // CancelValue is the inverse of continuer. For example, Yes with a failed save leaves
            // continuer false and keeps the old key.
            e.CancelValue = !continuer;
        }

        /// <summary>
        /// Diffère le chargement de la liste des dossiers candidats parce que ça pese côté DOTNET lookup entreprise...
        /// </summary>
        private void ListeDossierCandidatHarmoProperty_LoadingValueOnVisible(object sender, Lanlavik.Windows.Data.PropertyDescription.LoadingOnVisibleEventArgs<ScenarioHarmonisationUIView> e)
        {
            // Runs only when the candidate list is still empty and the scenario has stored dossier
            // codes. A scenario with three stored codes and an empty grid gets three candidate
            // rows. A grid already filled, for example by a paste, is left alone.
            if (e.ParentView.ListeDossierCandidatHarmo.IsEmpty && e.ParentView.ScenarioHarmonisation.ListeDossiersATraiter != null && e.ParentView.ScenarioHarmonisation.ListeDossiersATraiter.Count > 0)
            {
                // Traitement dossiers GC uniquement
                var choixEntrepriseFiltre = new ChoixEntrepriseFiltre() { TypeDossierACharger = TypeDossierChoixEntreprise.GC, VisibiliteEntreprises = ChoixEntrepriseVisible.IncludeAll, VoirEntreprisesMasquees = true, GererPagination = true };
                // The enterprise list is read for GC dossiers, including hidden ones. The
                // candidate rows are built only if this call passes CheckBusinessResult.
                var brValue = InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).LireListeEntiteChoixEntreprise(
                        choixEntrepriseFiltre,
                        EntreeComptaUIContext.DefaultContext.DateJour,
                        EntreeComptaUIContext.DefaultContext.IdCollaborateur);
                if (CheckBusinessResult(brValue))
                {
                    var entiteChoixEntreprises = new List<DossierCandidatHarmo>();
                    // Each candidate row carries only the stored code as Code.
                    foreach (var dossierATraiter in e.ParentView.ScenarioHarmonisation.ListeDossiersATraiter)
                    {
                        entiteChoixEntreprises.Add(new DossierCandidatHarmo()
                        {
                            Code = dossierATraiter
                        });
                    }

                    // Rows are added without moving the current position, using the Validating
                    // trigger.
                    e.ParentView.ListeDossierCandidatHarmo.AddRangeEntityWithoutMove(entiteChoixEntreprises, ListViewAddRangeTriggerValidation.Validating);
                }

                // If the module is editing at this point, the edit is ended, so filling the grid
                // does not leave an edit pending.
                if (IsEditing)
                {
                    EndEdit();
                }
            }
        }

        /// <summary>
        /// Maps the selected node to the list it edits. It is used by validation, by the delete
        /// command and by Importer. It returns null when no node is selected or when the node has
        /// no list. It reads CurrentItem, so callers must make sure a scenario is loaded.
        /// </summary>
        protected IListView DonnerListeCorrespondanceCible()
        {
            if (TypeNoeudSelectionne == null)
            {
                return null;
            }

            switch (TypeNoeudSelectionne.Value)
            {
                case TypeNoeudArbreHarmonisation.CorrespondancesActivtesAna:
                    return CurrentItem.ScenarioHarmonisation.ListeCorrespondanceActivites;

                case TypeNoeudArbreHarmonisation.CorrespondancesCodesTVA:
                    return CurrentItem.ScenarioHarmonisation.ListeCorrespondanceTVA;

                case TypeNoeudArbreHarmonisation.CorrespondancesCompte:
                    return CurrentItem.ScenarioHarmonisation.ListeCorrespondanceComptes;

                case TypeNoeudArbreHarmonisation.CorrespondancesJournaux:
                    return CurrentItem.ScenarioHarmonisation.ListeCorrespondanceJournaux;

                case TypeNoeudArbreHarmonisation.CorrespondancesQuantitesAna:
                    return CurrentItem.ScenarioHarmonisation.ListeCorrespondanceQuantites;

                case TypeNoeudArbreHarmonisation.DossiersATraiter:
                    // The dossier node returns the candidate list held on the UI entity, not a
                    // list on ScenarioHarmonisation.
                    return CurrentItem.ListeDossierCandidatHarmo;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Renumbers every list, copies the candidate codes, then sends the scenario to the
        /// service. e.Success reflects the service result.
        /// </summary>
        private void Manager_SaveExecuted(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e)
        {
            // On met à jour l'ordre des listes avant de sauvegarder le tout
            if (!(this.CurrentItem.UpdatingEntity.ScenarioHarmonisation.ListeCorrespondanceJournaux.IsNullOrEmpty()))
            {
                var ordreCorrespondance = 0;
                // Journals, VAT and quantities keep their current relative order but get
                // compacted. For example, Ordre values 2, 5, 9 become 0, 1, 2. OrderBy computes
                // all keys before yielding the first row, so rewriting Ordre inside ForEach does
                // not disturb the sort.
                this.CurrentItem.UpdatingEntity.ScenarioHarmonisation.ListeCorrespondanceJournaux.OrderBy(c => c.Ordre).ForEach(c => c.Ordre = ordreCorrespondance++);
            }

            if (!(this.CurrentItem.UpdatingEntity.ScenarioHarmonisation.ListeCorrespondanceTVA.IsNullOrEmpty()))
            {
                var ordreCorrespondance = 0;
                this.CurrentItem.UpdatingEntity.ScenarioHarmonisation.ListeCorrespondanceTVA.OrderBy(c => c.Ordre).ForEach(c => c.Ordre = ordreCorrespondance++);
            }

            if (!(this.CurrentItem.UpdatingEntity.ScenarioHarmonisation.ListeCorrespondanceQuantites.IsNullOrEmpty()))
            {
                var ordreCorrespondance = 0;
                this.CurrentItem.UpdatingEntity.ScenarioHarmonisation.ListeCorrespondanceQuantites.OrderBy(c => c.Ordre).ForEach(c => c.Ordre = ordreCorrespondance++);
            }

            if (!(this.CurrentItem.UpdatingEntity.ScenarioHarmonisation.ListeCorrespondanceComptes.IsNullOrEmpty()))
            {
                var ordreCorrespondance = 0;
                // Accounts and activities are renumbered by AncienCode, not by their previous
                // order. Codes "512", "401", "411" get Ordre 2, 0, 1.
                this.CurrentItem.UpdatingEntity.ScenarioHarmonisation.ListeCorrespondanceComptes.OrderBy(c => c.AncienCode).ForEach(c => c.Ordre = ordreCorrespondance++);
            }

            if (!(this.CurrentItem.UpdatingEntity.ScenarioHarmonisation.ListeCorrespondanceActivites.IsNullOrEmpty()))
            {
                var ordreCorrespondance = 0;
                this.CurrentItem.UpdatingEntity.ScenarioHarmonisation.ListeCorrespondanceActivites.OrderBy(c => c.AncienCode).ForEach(c => c.Ordre = ordreCorrespondance++);
            }

            // Must run before the service call so that ListeDossiersATraiter matches the candidate
            // grid.
            this.CreerListeDossiersATraiter();

            e.Success = CheckBusinessResult(ServiceProviderHelper<IScenarioHarmonisationService>.Instance.EnregistrerScenarioHarmonisation(this.CurrentItem.UpdatingEntity.ScenarioHarmonisation));
        }

        /// <summary>
        /// Rebuilds ListeDossiersATraiter from the candidate grid.
        /// </summary>
        private void CreerListeDossiersATraiter()
        {
            // Applies only when DossierCourant.EstEtalon is true and not every dossier is treated.
            // Otherwise the stored list is left as it is.
            if (DossierCourant.EstEtalon && !this.CurrentItem.UpdatingEntity.ScenarioHarmonisation.EstTraiterTousDossiers)
            {
                var listeStr = new List<string>();
                if (!CurrentItem.ListeDossierCandidatHarmo.IsEmpty)
                {
                    foreach (var dossierCandidatHarmo in CurrentItem.ListeDossierCandidatHarmo)
                    {
                        listeStr.Add(dossierCandidatHarmo.Code);
                    }
                }

                // The list is replaced, not merged. An empty grid yields an empty list, and grid
                // codes A, B give exactly ["A", "B"].
                this.CurrentItem.UpdatingEntity.ScenarioHarmonisation.ListeDossiersATraiter = listeStr;
            }
        }

        /// <summary>
        /// After a successful save, the data provider gets the saved scenario under its key, and
        /// that key becomes the selection. Setting ScenarioHarmonisationSelectedKey goes through
        /// the Changing handler above.
        /// </summary>
        private void Manager_AfterSaveExecuted(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e)
        {
            var key = EntityKey.Create(CurrentItem.UpdatingEntity.ScenarioHarmonisation);
            this.InstanceFor<ScenarioHarmonisationDataProvider>(ScenarioHarmonisationDataProvider.Description).SauvegarderScenarioHarmonisation(key, this.CurrentItem.UpdatingEntity.ScenarioHarmonisation);
            ScenarioHarmonisationSelectedKey = key;
        }

        /// <summary>
        /// Méthodé effectuant la suppression d'un scénario d'harmonisation
        /// </summary>
        /// <param name="sender">Expéditeur</param>
        /// <param name="e">Paramètres de l'événement</param>
        private void Manager_DeleteCurrentItem(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e)
        {
            // Deletion is keyed by domain, dossier, perimeter and code. The data provider entry is
            // removed only when the service reports success, so a failed delete leaves both sides
            // untouched.
            e.Success = CheckBusinessResult(ServiceProviderHelper<IScenarioHarmonisationService>.Instance.SupprimerScenarioHarmonisation(CurrentEntity.ScenarioHarmonisation.DomaineId, CurrentEntity.ScenarioHarmonisation.DossierId, CurrentEntity.ScenarioHarmonisation.PerimetreId, CurrentEntity.ScenarioHarmonisation.Code));
            if (e.Success)
            {
                var key = EntityKey.Create(CurrentEntity.ScenarioHarmonisation);
                this.InstanceFor<ScenarioHarmonisationDataProvider>(ScenarioHarmonisationDataProvider.Description).SupprimerScenarioHarmonisation(key);
            }
        }

        /// <summary>
        /// Shared entry point of both import commands. If the target list already has rows, the
        /// user must confirm the overwrite. A refusal stops the import.
        /// </summary>
        private void Importer(bool depuisPressePapier)
        {
            Boolean importAutorise = true;

            // This call depends on a node with a list being selected. The commands only call here
            // when the node-type rules allow an import.
            if (DonnerListeCorrespondanceCible().Count > 0)
            {
                var resultat = DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisationForm.ConfirmationImportEcrasement"));
                importAutorise = resultat == MessageBoxResult.OK;
            }

            if (importAutorise)
            {
                if (depuisPressePapier)
                {
                    // The clipboard is read as text and handed to the parser for the selected
                    // node.
                    var flux = Clipboard.GetText();
                    ImporterPressePapier(flux);
                }
                else
                {
                    ImporterDossier();
                }
            }
        }

        /// <summary>
        /// Valorise la IListView en entrée avec la fabrique pressePapier en partant de flux.
        /// </summary>
        /// <typeparam name="TEntite">Type de l'entité pour valoriser la vue.</typeparam>
        /// <typeparam name="TView">La vue pour la valorisation</typeparam>
        /// <param name="listeEntiteSource">La liste transformée des entités</param>
        /// <param name="listeViewPourValorisation">La liste à valoriser</param>
        private static void ValoriserListe<TEntite, TView>(IEnumerable<TEntite> listeEntiteSource, ListView<TView> listeViewPourValorisation) where TView : OwnedEditableObjectBase
        {
            // The view is cleared before adding, so an import replaces the rows. An empty or null
            // source leaves the list empty.
            listeViewPourValorisation.Clear();
            if (!listeEntiteSource.IsNullOrEmpty())
            {
                foreach (var correspondanceCible in listeEntiteSource)
                {
                    listeViewPourValorisation.AddEntity(correspondanceCible);
                    // Moving to the last row after each add leaves the last imported row as the
                    // current one.
                    listeViewPourValorisation.MoveCurrentToLast();
                }

                listeViewPourValorisation.Refresh();
            }
        }

        /// <summary>
        /// Valorise la IListView en entrée avec la fabrique pressePapier en partant de flux.
        /// </summary>
        /// <typeparam name="TEntite">Type de l'entité pour valoriser la vue.</typeparam>
        /// <typeparam name="TView">La vue pour la valorisation</typeparam>
        /// <param name="brImporter">Business result de l'import.</param>
        /// <param name="listeViewPourValorisation">La liste à valoriser</param>
        private static void ValoriserListePressePapier<TEntite, TView>(Lanlavik.Data.BusinessResult<IEnumerable<TEntite>> brImporter, ListView<TView> listeViewPourValorisation) where TView : OwnedEditableObjectBase
        {
            // Rows are replaced only when the parse produced at least one entity. A paste that
            // yields nothing keeps the existing rows.
            if (!brImporter.Value.IsNullOrEmpty())
            {
                ValoriserListe(brImporter.Value, listeViewPourValorisation);
            }

            // The message is shown whenever the result is not a success, even when some rows were
            // loaded above. The import is then partial, not rolled back.
            if (!brImporter.IsSuccess)
            {
                Lanlavik.Windows.DialogBox.ShowInformation(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisationForm.MessageImportIncomplet"));
            }
        }

        /// <summary>
        /// Loads the dossier's own codes for the selected kind and turns each one into a
        /// correspondence row through the matching factory. A failed load stops that branch without
        /// touching the list.
        /// </summary>
        private void ImporterDossier()
        {
            if (TypeNoeudSelectionne != null)
            {
                switch (TypeNoeudSelectionne.Value)
                {
                    case TypeNoeudArbreHarmonisation.CorrespondancesCompte:
                        // Accounts go through a filter dialog first. Journals, VAT, quantities and
                        // activities are loaded directly for the current domain, dossier and
                        // exercise.
                        var brCpt = ChargerListeCompteFiltre();
                        if (CheckBusinessResult(brCpt))
                        {
                            Importer(new FabriqueDossierCompte(), brCpt.Value, CurrentItem.ScenarioHarmonisation.ListeCorrespondanceComptes);
                        }

                        break;

                    case TypeNoeudArbreHarmonisation.CorrespondancesJournaux:

                        var brJounal = InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerListeJournal(DomaineId, DossierId, ExerciceCourantId);
                        if (CheckBusinessResult(brJounal))
                        {
                            Importer(new FabriqueDossierJournal(), brJounal.Value, CurrentItem.ScenarioHarmonisation.ListeCorrespondanceJournaux);
                        }

                        break;

                    case TypeNoeudArbreHarmonisation.CorrespondancesCodesTVA:

                        //Import pour les TVA.
                        var brTVA = InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerListeTva(DomaineId, DossierId, ExerciceCourantId);
                        if (CheckBusinessResult(brTVA))
                        {
                            // VAT codes are sorted by Code before conversion, so the rows come in
                            // code order. The other kinds keep the order returned by their data
                            // provider.
                            Importer(new FabriqueDossierTva(), brTVA.Value.OrderBy(tva => tva.Code), CurrentItem.ScenarioHarmonisation.ListeCorrespondanceTVA);
                        }

                        break;

                    case TypeNoeudArbreHarmonisation.CorrespondancesQuantitesAna:

                        var brQuantites = InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).ChargerListeQuantite(DomaineId, DossierId, ExerciceCourantId);
                        if (CheckBusinessResult(brQuantites))
                        {
                            Importer(new FabriqueDossierQuantite(), brQuantites.Value, CurrentItem.ScenarioHarmonisation.ListeCorrespondanceQuantites);
                        }

                        break;

                    case TypeNoeudArbreHarmonisation.CorrespondancesActivtesAna:

                        var brActivites = InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).ChargerListeActivite(DomaineId, DossierId, ExerciceCourantId);
                        if (CheckBusinessResult(brActivites))
                        {
                            Importer(new FabriqueDossierActivite(), brActivites.Value, CurrentItem.ScenarioHarmonisation.ListeCorrespondanceActivites);
                        }

                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Asks the user for an account filter, then builds the list of accounts to import. The
        /// result starts as an empty BusinessResult. If the dialog returns null, it is returned
        /// with nothing loaded.
        /// </summary>
        public BusinessResult<IEnumerable<Compte>> ChargerListeCompteFiltre()
        {
            var brChargerListeCompte = new BusinessResult<IEnumerable<Compte>>();
            var filtreCompteImportDossier = ScenarioHarmonisationUIRules.InitialiserCompteImportDossier(DomaineId, DossierId, ExerciceCourantId);
            var returnToFilter = UIFormProxy<SaisieFiltreCompteImportDossierFormProxy>.Instance.ShowModal(filtreCompteImportDossier);
            if (returnToFilter != null)
            {
                // Every account of the exercise is loaded, with no user criteria. The dialog's
                // choices are applied later by FiltrerCompteImportDossier.
                var brChargerFiltreCompte = InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(new FiltreVisuelCompte() { FiltreCompte = new FiltreCompte() { DomaineId = DomaineId, DossierId = DossierId, ExerciceId = ExerciceCourantId } });
                // Merge folds the load outcome into the returned result, so a failed load makes
                // the whole result fail.
                brChargerListeCompte.Merge(brChargerFiltreCompte);
                if (brChargerListeCompte.IsSuccess)
                {
                    // A list copy is taken so that extra accounts can be appended without touching
                    // the loaded result.
                    var listeComptesFiltre = brChargerFiltreCompte.Value.ToList();
                    // On a GC file, outside the Tortalia Live edition, general accounts that
                    // exist only on the other side are added when the filter asks for them; the
                    // comparison ignores case, so "401a" matches "401A".
                    if (!ApplicationHelper.EstTortaliaLive() && DossierCourant != null && DossierRules.EstDossierGC(DossierCourant))
                    {
                        // The extra accounts are fetched only when the filter asks for general
                        // accounts.
                        if (returnToFilter.AvecCptGeneraux)
                        {
                            // The interop sender is disposed as soon as the account codes have
                            // been read.
                            using (var harmonisationDossierInteropSender = new HarmonisationDossierInteropSender())
                            {
                                // This result is also merged, so an interop failure makes the
                                // returned result fail and skips the additions.
                                var brChargerListeComptesIxrirenLanlavik = harmonisationDossierInteropSender.DonnerListeComptesHarmoGC(DossierCourant);
                                brChargerListeCompte.Merge(brChargerListeComptesIxrirenLanlavik);
                                if (brChargerListeCompte.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brChargerListeComptesIxrirenLanlavik.Value))
                                {
                                    foreach (var cpt in brChargerListeComptesIxrirenLanlavik.Value)
                                    {
                                        if (!listeComptesFiltre.Any(c => string.Equals(cpt, c.CompteInfosBase.Compte, StringComparison.OrdinalIgnoreCase)))
                                        {
                                            // An added account carries only its code and
                                            // TypeCompte.General; every other field keeps its
                                            // default.
                                            listeComptesFiltre.Add(new Compte()
                                                {
                                                    CompteInfosBase = new CompteInfosBase()
                                                    {
                                                       Compte = cpt,
                                                       TypeCompte = TypeCompte.General
                                                    }
                                                });
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The filtered list, including any accounts added above, replaces the result's
                    // value. This happens only when the result is still a success and the first
                    // load returned accounts.
                    if (brChargerListeCompte.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brChargerFiltreCompte.Value))
                    {
                        brChargerListeCompte.Value = ScenarioHarmonisationUIRules.FiltrerCompteImportDossier(returnToFilter, listeComptesFiltre);
                    }
                }
            }

            return brChargerListeCompte;
        }

        /// <summary>
        /// Converts the dossier entities through the factory. If ImportEntiteHelper reports
        /// success, the result replaces the rows of the target list. A failure leaves the list as
        /// it was.
        /// </summary>
        private void Importer<TEntiteEntree, TEntiteSortie, TViewEntree>(FabriqueEntiteBase<TEntiteEntree, TEntiteSortie> fabrique, IEnumerable<TEntiteEntree> listeEntiteDossier, ListView<TViewEntree> listeViewPourValorisation)
            where TEntiteEntree : class
            where TEntiteSortie : CorrespondanceHarmo, new()
            where TViewEntree : OwnedEditableObjectBase
        {
            var brCorrespondances = ImportEntiteHelper.Importer(fabrique, listeEntiteDossier);
            if (CheckBusinessResult(brCorrespondances))
            {
                ValoriserListe(brCorrespondances.Value, listeViewPourValorisation);
            }
        }

        /// <summary>
        /// Dispatches the pasted text to the clipboard factory of the selected node. Unknown or
        /// null node types are ignored.
        /// </summary>
        private void ImporterPressePapier(string flux)
        {
            if (TypeNoeudSelectionne != null)
            {
                switch (TypeNoeudSelectionne.Value)
                {
                    case TypeNoeudArbreHarmonisation.CorrespondancesCompte:
                        // The account factory gets the account number length of the current
                        // dossier and TailleRadicalTiersForce 1, the same value as the account
                        // lookups.
                        Importer<CorrespondanceComptes, CorrespondanceComptesView>(
                          new FabriqueClipboardCompte() { TailleNumeroCompte = ObtenirTailleNumeroCompte(), TailleRadicalTiersForce = 1 },
                          flux,
                          CurrentItem.ScenarioHarmonisation.ListeCorrespondanceComptes);
                        break;

                    case TypeNoeudArbreHarmonisation.CorrespondancesJournaux:
                        Importer<CorrespondanceJournaux, CorrespondanceJournauxView>(
                            new FabriqueClipboardJournal(),
                            flux,
                            CurrentItem.ScenarioHarmonisation.ListeCorrespondanceJournaux);
                        break;

                    case TypeNoeudArbreHarmonisation.CorrespondancesCodesTVA:

                        Importer<CorrespondanceTVA, CorrespondanceTVAView>(
                           new FabriqueClipboardTva(),
                           flux,
                           CurrentItem.ScenarioHarmonisation.ListeCorrespondanceTVA);
                        break;

                    case TypeNoeudArbreHarmonisation.CorrespondancesQuantitesAna:
                        Importer<CorrespondanceQuantites, CorrespondanceQuantitesView>(
                          new FabriqueClipboardQuantite(),
                          flux,
                          CurrentItem.ScenarioHarmonisation.ListeCorrespondanceQuantites);
                        break;

                    case TypeNoeudArbreHarmonisation.CorrespondancesActivtesAna:
                        Importer<CorrespondanceActivites, CorrespondanceActivitesView>(
                          new FabriqueClipboardActivite(),
                          flux,
                          CurrentItem.ScenarioHarmonisation.ListeCorrespondanceActivites);
                        break;

                    case TypeNoeudArbreHarmonisation.DossiersATraiter:
                        // Each parsed clipboard row becomes a candidate dossier whose Code is the
                        // row's first field, or null when the row has no field.
                        Func<string[], BusinessResult<DossierCandidatHarmo>> delegateConstruireDossierCandidatHarmo =
                            lignes =>
                            {
                                // The enterprise cache is emptied once per parsed row, not once
                                // per paste.
                                InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).ViderCacheEntreprise();
                                return new BusinessResult<DossierCandidatHarmo>()
                                {
                                    Value = new DossierCandidatHarmo()
                                    {
                                        Code = lignes.FirstOrDefault()
                                    }
                                };
                            };

                        // The dossier overload also removes duplicate codes before filling the
                        // candidate grid.
                        Importer(
                        flux,
                        CurrentItem.ListeDossierCandidatHarmo,
                        delegateConstruireDossierCandidatHarmo);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// When DossierCourant.EstEtalon is true, the fixed CompteRules.TailleNumeroCompteEtalon is
        /// used. Otherwise the length comes from the current dossier context, including when
        /// DossierCourant is null.
        /// </summary>
        private short ObtenirTailleNumeroCompte()
        {
            return DossierCourant != null && DossierCourant.EstEtalon
                 ? (short)Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.TailleNumeroCompteEtalon
                 : InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;
        }

        /// <summary>
        /// Parses the text with the factory, then hands the result to ValoriserListePressePapier,
        /// which keeps the existing rows when nothing was parsed.
        /// </summary>
        private static void Importer<TEntiteSortie, TViewEntree>(FabriqueClipboardBase<TEntiteSortie> fabrique, string flux, ListView<TViewEntree> listeViewPourValorisation) where TEntiteSortie : CorrespondanceHarmo, new() where TViewEntree : OwnedEditableObjectBase
        {
            var brImporter = new ImportClipboardHelper().Importer(fabrique, flux);
            ValoriserListePressePapier(brImporter, listeViewPourValorisation);
        }

        /// <summary>
        /// Parses the text into candidates with the delegate. On success, duplicate codes are
        /// dropped before the grid is filled.
        /// </summary>
        private static void Importer<TEntiteSortie, TViewEntree>(string flux, ListView<TViewEntree> listeViewPourValorisation, Func<string[], BusinessResult<TEntiteSortie>> delegateConstruire) where TEntiteSortie : DossierCandidatHarmo, new() where TViewEntree : OwnedEditableObjectBase
        {
            var brImporter = new ImportClipboardHelper().Importer(flux, delegateConstruire);
            if (brImporter.IsSuccess && brImporter.Value != null)
            {
                var listeDossierCandidats = brImporter.Value.ToList();
                // The set records the codes already seen. When Add returns false, the candidate is
                // removed from the copy, so pasted codes A, B, A leave two candidates.
                var listeCodes = new HashSet<string>();
                foreach (var dossierCandidat in brImporter.Value.ToList())
                {
                    if (!listeCodes.Add(dossierCandidat.Code))
                    {
                        listeDossierCandidats.Remove(dossierCandidat);
                    }
                }

                // The deduplicated copy replaces the parsed value, so ValoriserListePressePapier
                // sees only unique codes. On failure, the raw value is passed on unchanged.
                brImporter.Value = listeDossierCandidats;
            }

            ValoriserListePressePapier(brImporter, listeViewPourValorisation);
        }

        /// <summary>
        /// For a new scenario without a code, the manager moves to its last item. Otherwise the
        /// data provider gives the key after the current one, and setting it as selection loads
        /// that scenario.
        /// </summary>
        private void Manager_NextExecuted(object sender, ExecutedEventArgs e)
        {
            if (CurrentEntity == null || string.IsNullOrEmpty(CurrentEntity.ScenarioHarmonisation.Code))
            {
                e.Success = Manager.MoveCurrentToLast();
            }
            else
            {
                var key = EntityKey.Create(CurrentEntity.ScenarioHarmonisation);
                // The key is built from the scenario shown, so the order used is the data
                // provider's order of scenario keys.
                var brKeySuivant = InstanceFor<ScenarioHarmonisationDataProvider>(ScenarioHarmonisationDataProvider.Description).ChargerCleScenarioHarmonisationSuivant(key);
                if (CheckBusinessResult(brKeySuivant) && brKeySuivant.Value != null)
                {
                    ScenarioHarmonisationSelectedKey = brKeySuivant.Value;
                    e.Success = true;
                }
                else
                {
                    // No next key, or a failed load, reports failure and leaves the current
                    // scenario in place.
                    e.Success = false;
                }
            }
        }

        /// <summary>
        /// Mirror of Manager_NextExecuted. It moves to the manager's first item for a scenario
        /// without a code, and otherwise to the key before the current one.
        /// </summary>
        private void Manager_PreviousExecuted(object sender, ExecutedEventArgs e)
        {
            if (CurrentEntity == null || string.IsNullOrEmpty(CurrentEntity.ScenarioHarmonisation.Code))
            {
                e.Success = Manager.MoveCurrentToFirst();
            }
            else
            {
                var key = EntityKey.Create(CurrentEntity.ScenarioHarmonisation);
                var brKeyPrecedent = InstanceFor<ScenarioHarmonisationDataProvider>(ScenarioHarmonisationDataProvider.Description).ChargerCleScenarioHarmonisationPrecedent(key);
                if (CheckBusinessResult(brKeyPrecedent) && brKeyPrecedent.Value != null)
                {
                    ScenarioHarmonisationSelectedKey = brKeyPrecedent.Value;
                    e.Success = true;
                }
                else
                {
                    // No previous key, or a failed load, reports failure and keeps the current
                    // scenario.
                    e.Success = false;
                }
            }
        }
    }
}
