/*
 * Connects the business-class administration screen to its views. It declares a process-filter
 * value property and four commands, each tied to a static execute method. The constructor attaches
 * instance handlers to lookup initialization, validation, default values, property changes and
 * list events across the class, relation, filtered-relation, nuple-relation and nuple-parametrage
 * views, and to the manager's command, save and refresh events. The fields hold per-instance flags
 * and identifier lists, so handlers on this instance all see the same state. The constructor only
 * wires events and loads no data.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class ClasseMetierAdministrerModule : UIItemModule<UIClasseMetierAdministrer, UIClasseMetierAdministrerView>
    {
        #region Champs

        /// <summary>
        /// Each collection below is created where it is declared, so it exists before the
        /// constructor body runs and is not null on first access unless something reassigns it.
        /// </summary>
        private bool _rechargerFormule;
        /// <summary>
        /// Keys are business class identifiers, as the inline comment on the key type says.
        /// Dictionary.Add throws on a duplicate key while indexer assignment overwrites, so writes
        /// that may repeat a class should use the indexer.
        /// </summary>
        private Dictionary<Guid /*ClasseMetierId*/, bool> _listeClasseDontPeriodiciteEstModifiee = new Dictionary<Guid, bool>();
        /// <summary>
        /// Declared through IList but backed by a List, so only IList members are reachable without
        /// a cast.
        /// </summary>
        private IList<Guid> _listeClassePlusSingletonnee = new List<Guid>();
        private List<Guid> _listeClasseMetierIdPourSuppressionParametrage = new List<Guid>();
        private ParamAdministrerClasseMetierForm _parametre;
        private bool _supprimerParametrage;
        private List<Guid> _listeDonneeASupprimee = new List<Guid>();
        private List<ClasseMetierDonneeDefinition> _listeClasseMetierDonneeDefinitionAjout = new List<ClasseMetierDonneeDefinition>();
        private List<NupleDonneeDefinition> _listeNupleDonneeDefinitionAjout = new List<NupleDonneeDefinition>();
        private bool _testUiFormProxy;
        /// <summary>
        /// Not created here, so it stays null until something assigns it.
        /// </summary>
        private NotificationManager _notificationManager;

        #endregion Champs

        #region Commandes

        /// <summary>
        /// A static value descriptor named "FiltreProcessusId" that is shared by every module
        /// instance. The constructor hooks its lookup initialization and its Changing and Changed
        /// events.
        /// </summary>
        public static readonly ViewValueProperty<ClasseMetierAdministrerModule, Guid?> FiltreProcessusIdProperty =
            new ViewValueProperty<ClasseMetierAdministrerModule, Guid?>("FiltreProcessusId");

        /// <summary>
        /// Each command descriptor is static and pairs a command name with a static execute method,
        /// so one descriptor serves all instances of the module.
        /// </summary>
        public static readonly ViewCommandProperty<ClasseMetierAdministrerModule> AideClasseMetierAdministrerCommandProperty =
            new ViewCommandProperty<ClasseMetierAdministrerModule>("AideClasseMetierAdministrerCommand", AideClasseMetierAdministrerCommandProperty_Execute);

        public static readonly ViewCommandProperty<ClasseMetierAdministrerModule> ValiderCommandProperty =
            new ViewCommandProperty<ClasseMetierAdministrerModule>("ValiderCommand", ValiderCommandProperty_Execute);

        public static readonly ViewCommandProperty<ClasseMetierAdministrerModule> AnnulerCommandProperty =
            new ViewCommandProperty<ClasseMetierAdministrerModule>("AnnulerCommand", AnnulerCommandProperty_Execute);

        public static readonly ViewCommandProperty<ClasseMetierAdministrerModule> SaisieTexteControleSaisieSaisieCommandProperty =
            new ViewCommandProperty<ClasseMetierAdministrerModule>("SaisieTexteControleSaisieSaisieCommand", SaisieTexteControleSaisieSaisieCommandProperty_Execute);

        #endregion Commandes

        #region Constructeurs

        /// <summary>
        /// The descriptors and view instances used here are static, while the handlers are instance
        /// methods. Each new module therefore adds its own delegates to shared objects, keeping
        /// itself referenced by them, and nothing here removes those delegates.
        /// </summary>
        public ClasseMetierAdministrerModule()
        {
            // LookupEvents is indexed by the target property, so one lookup module can be prepared
            // differently per field. The process lookup gets a selection-aware initializer for the
            // class's process and a separate initializer for the filter property further down.
            ProcessusLookupModule.LookupEvents[ClasseMetierView.ProcessusIdProperty].Initialize += this
                .ProcessusLookupModule_InitializeAvecMethodeSelection;

            TypeDateApplicationLookupModule.LookupEvents[ClasseMetierView.TypeDateApplicationProperty].Initialize += this
                .TypeDateApplicationLookupModule_Initialize;

            // Validation and default-value handlers are attached to the single shared class view
            // instance rather than to individual rows.
            ClasseMetierView.ClasseMetierViewInstance.Validating += this
                .ClasseMetierViewInstance_Validating;
            ClasseMetierView.ClasseMetierViewInstance.SetDefaultValues += this
                .ClasseMetierViewInstance_SetDefaultValues;

            ClasseMetierView.TypeDateApplicationProperty.Changed += this
                .TypeDateApplicationProperty_Changed;
            // The mapping type gets both a Changing and a Changed handler, so logic can run on
            // either side of the value change.
            ClasseMetierView.TypeClasseMappageProperty.Changing += this
                .TypeClasseMappageProperty_Changing;
            ClasseMetierView.TypeClasseMappageProperty.Changed += this
                .TypeClasseMappageProperty_Changed;
            ClasseMetierView.LibelleProperty.Changed += this
                .LibelleProperty_Changed;
            ClasseMetierView.EstSingletonProperty.Changed += this
                .EstSingletonProperty_Changed;

            UIClasseMetierAdministrerView.ListeClasseMetierProperty.DeleteRequestMessage += this
                .ListeClasseMetierProperty_DeleteRequestMessage;
            // List selection is observed twice: once through the preview event and once through
            // the current-item event.
            UIClasseMetierAdministrerView.ListeClasseMetierProperty.PreviewCurrentItemChange += this
                .ListeClasseMetierProperty_PreviewCurrentItemChange;
            UIClasseMetierAdministrerView.ListeClasseMetierProperty.CurrentItemChange += this
                .ListeClasseMetierProperty_CurrentItemChange;

            // Same process lookup module as above, but keyed on the filter property, so a
            // different initializer applies.
            ProcessusLookupModule.LookupEvents[FiltreProcessusIdProperty].Initialize += this
                .ProcessusLookupModule_Initialize;
            FiltreProcessusIdProperty.Changing += this
                .FiltreProcessusIdProperty_Changing;
            FiltreProcessusIdProperty.Changed += this
                .FiltreProcessusIdProperty_Changed;

            // Parent and child class fields share one read-only initializer, which the nuple
            // parent field also reuses further down. The associated class field uses a
            // process-scoped initializer instead.
            ClasseMetierLookupModule.LookupEvents[RelationClasseMetierView.ClasseMetierParentIdProperty].Initialize += this
                .ClasseMetierLectureSeuleLookupModule_Initialize;

            ClasseMetierLookupModule.LookupEvents[RelationClasseMetierView.ClasseMetierEnfantIdProperty].Initialize += this
                .ClasseMetierLectureSeuleLookupModule_Initialize;

            ClasseMetierLookupModule.LookupEvents[RelationClasseMetierView.ClasseMetierAssocieeIdProperty].Initialize += this
                .ClasseMetierPourProcessusLookupModule_Initialize;

            // Parent and child cardinality lookups get separate initializers, and nuple child
            // cardinality gets a third.
            CardinaliteLookupModule.LookupEvents[RelationClasseMetierView.CardinaliteParentProperty].Initialize += this
                .CardinaliteParentLookupModule_Initialize;
            // EstSingleton already has a Changed handler above. Adding its Changing handler here
            // fills a separate event list, so the placement does not affect either handler.
            ClasseMetierView.EstSingletonProperty.Changing += this
                .EstSingletonProperty_Changing;
            ClasseMetierView.EstEtalonProperty.Changing += this
                .EstEtalonProperty_Changing;

            CardinaliteLookupModule.LookupEvents[RelationClasseMetierView.CardinaliteEnfantProperty].Initialize += this
                .CardinaliteEnfantLookupModule_Initialize;

            RelationClasseMetierView.RelationClasseMetierViewInstance.Validating += this
                .RelationClasseMetierViewInstance_Validating;
            RelationClasseMetierView.ClasseMetierMerePourSelectionIdProperty.Changed += this
                .ClasseMetierMerePourSelectionIdProperty_Changed;
            RelationClasseMetierView.CardinaliteParentProperty.Changing += this
                .CardinaliteParentProperty_Changing;

            UIClasseMetierAdministrerView.ListeRelationClasseMetierProperty.DeleteRequestMessage += this
                .ListeRelationClasseMetierProperty_DeleteRequestMessage;
            // PreviewAddItem on the relation and nuple-relation lists lets a handler act before a
            // new row is added.
            UIClasseMetierAdministrerView.ListeRelationClasseMetierProperty.PreviewAddItem += this
                .ListeRelationClasseMetierProperty_PreviewAddItem;

            ClasseMetierLookupModule.LookupEvents[RelationClasseMetierView.ClasseMetierMerePourSelectionIdProperty].Initialize += this
                .ClasseMetierAdministrerModule_Initialize;

            RelationClasseMetierFiltreeView.RelationClasseMetierFiltreeViewInstance.Validating += this
                .RelationClasseMetierFiltreeViewInstance_Validating;

            ClasseMetierLookupModule.LookupEvents[RelationNupleView.ClasseMetierParentIdProperty].Initialize += this
                .ClasseMetierLectureSeuleLookupModule_Initialize;

            CardinaliteLookupModule.LookupEvents[RelationNupleView.CardinaliteEnfantProperty].Initialize += this
                .CardinaliteNupleEnfantLookupModule_Initialize;

            NupleLookupModule.LookupEvents[RelationNupleView.NupleEnfantIdProperty].Initialize += this
                .NupleLookupModule_Initialize;

            RelationNupleView.RelationNupleViewInstance.SetDefaultValues += this
                .RelationNupleViewInstance_SetDefaultValues;
            RelationNupleView.RelationNupleViewInstance.Validating += this
                .RelationNupleViewInstance_Validating;
            // The nuple parametrage list has handlers for both the deletion request message and
            // the DeleteItems event.
            RelationNupleView.ListeParametrageNupleProperty.DeleteItems += this
                .ListeParametrageNupleProperty_DeleteItems;
            RelationNupleView.ListeParametrageNupleProperty.DeleteRequestMessage += this
                .ListeParametrageNupleProperty_DeleteRequestMessage;
            UIClasseMetierAdministrerView.ListeRelationNupleProperty.DeleteRequestMessage += this
                .ListeRelationNupleProperty_DeleteRequestMessage;
            UIClasseMetierAdministrerView.ListeRelationNupleProperty.PreviewAddItem += this
                .ListeRelationNupleProperty_PreviewAddItem;

            RelationNupleParametrageView.RelationNupleParametrageViewInstance.SetDefaultValues += this
                .RelationNupleParametrageViewInstance_SetDefaultValues;
            // Application start date gets a Changing and Changed pair, like the mapping type and
            // the process filter.
            RelationNupleParametrageView.DateDebutApplicationProperty.Changing += this
                .DateDebutApplicationProperty_Changing;
            RelationNupleParametrageView.DateDebutApplicationProperty.Changed += this
                .DateDebutApplicationProperty_Changed;

            UIRelationClasseMetierEtRelationClasseMetierFiltreeLookupModule.LookupEvents[RelationClasseMetierFiltreeView.RelationClasseMetierIdProperty].Initialize += this
                .RelationClasseMetierNonFiltreeLookupModule_Initialize;

            // The manager subscriptions cover command availability, post-command execution, save
            // and refresh for this module instance.
            this.Manager.PreviewCommandCanExecute += this.Manager_PreviewCommandCanExecute;
            this.Manager.PreviewCommandExecuted += this.Manager_PreviewCommandExecuted;
            this.Manager.SaveExecuted += this.Manager_SaveExecuted;
            this.Manager.RefreshExecuted += this.Manager_RefreshExecuted;
        }

        #endregion Constructeurs
    }
}
