/*
 * Sets up the shared state flags and the constructor for the ecriture entry module. The
 * constructor fixes the backup type, includes the initialisation state and creates two separate
 * account balance providers. It stores the entry context, then attaches this module's handlers to
 * view property events, Manager load and save events, lookup Initialize events, a journal search
 * notifier and ActiviteControl events. Other parts of the class use the named State fields here as
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Windows.Lookups;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.Listes;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Themes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.Views;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Tools;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public abstract partial class SaisieEcrituresModuleBase : UIListModule<EcritureUI, EcritureUIView, SaisieEcrituresModuleBaseManager>, ISaisieEcrituresModule, INotificationModule, IVueModule
    {
        #region STATES
        /// <summary>
        /// Each State is created once per module instance and is readonly. The string passed in is
        /// its label. Some labels match the field name; others differ in case or prefix, e.g.
        /// rafraichissementEcriture is labelled "RafraichissementEcriture" and
        /// _validationF11ouMajF12EnCours keeps its leading underscore.
        /// </summary>
        private readonly State validationAutoEnCours = new State("validationAutoEnCours");
        private readonly State validationSuiteTabulation = new State("validationSuiteTabulation");
        private readonly State ecritureValidee = new State("ecritureValidee");
        private readonly State eclatementMvtTvaEnCours = new State("eclatementMvtTvaEnCours");
        private readonly State eclatementHTTvaEnCours = new State("eclatementHTTvaEnCours");

        private readonly State ajoutMouvementAutoEnCours = new State("ajoutMouvementAutoEnCours");
        private readonly State ajoutMouvementContrepartieEnCours = new State("ajoutMouvementContrepartieEnCours");
        private readonly State demandeAjoutMvtParTabulation = new State("demandeAjoutMvtParTabulation");
        private readonly State demandeAjoutMvtSuiteMajRecapTVA = new State("demandeAjoutMvtSuiteMajRecapTVA");

        /// <summary>
        /// The statement is split over two lines only for length; it is built like the other State
        /// fields.
        /// </summary>
        private readonly State demandeMAJLigneTVAAutoLiquidationRecapTVA =
            new State("demandeMAJLigneTVAAutoLiquidationRecapTVA");

        private readonly State previewAddItemEnCours = new State("previewAddItemEnCours");
        private readonly State _previewKeyDownMvtEnCours = new State("previewKeyDownMvtEnCours");
        private readonly State rembEmpruntContratEnCours = new State("rembEmpruntContratEnCours");
        private readonly State _validationF11ouMajF12EnCours = new State("_validationF11ouMajF12EnCours");

        /// <summary>
        /// Starts as an empty list rather than null, so a read before anything is added sees zero
        /// entries. Unlike the State fields it is not readonly, so the list instance itself can be
        /// replaced.
        /// </summary>
        private List<MvtInfosLettrage> _listeMvtInfosLettrage = new List<MvtInfosLettrage>();

        private readonly State rafraichissementEcriture = new State("RafraichissementEcriture");
        private readonly State _initialisationModule = new State("InitialisationModule");
        private readonly State _demandeOuvertureAffectationRglt = new State("DemandeOuvertureAffectationRglt");

        private readonly State recopieVersLeBasPropEtat = new State("recopieVersLeBasPropEtat");
        #endregion

        /// <summary>
        /// moduleOptions goes straight to the UIListModule base constructor, which runs before this
        /// body.
        /// </summary>
        protected SaisieEcrituresModuleBase(ContexteSaisieEcriture contexte, params UIModuleOption[] moduleOptions)
            : base(moduleOptions)
        {
            // Backup is set to BackupType.All before any other setup.
            BackupType = Lanlavik.Data.BackupType.All;


            // The state from InitialisationModule is included first, before any provider is
            // created or any handler is attached.
            States.Include(InitialisationModule);

            // There are two distinct BalanceCompteProvider instances, both bound to this module.
            // One is kept for the mouvement account and one for the contrepartie account, so the
            // two paths never share a provider object.
            _balanceCompteMvtProvider = new BalanceCompteProvider(this);
            _balanceCompteContrepartieProvider = new BalanceCompteProvider(this);
            // The contexte argument is stored before DeclarerTranslateForStrategies runs, so that
            // call can already read ContexteSaisieCourant.
            ContexteSaisieCourant = contexte;

            DeclarerTranslateForStrategies();

            // The handlers below are attached through the EcritureUIView and MouvementUIView type
            // names, not through this module.
            EcritureUIView.EcritureUIViewInstance.SetDefaultValues += EcritureUIViewInstance_SetDefaultValues;
            EcritureUIView.JournalIdProperty.Changed += JournalIdProperty_Changed;

            EcritureUIView.EcritureUIViewInstance.Initialized += EcritureUIViewInstance_Initialized;

            MouvementUIView.MouvementUIViewInstance.SetDefaultValues += MouvementUIViewInstance_SetDefaultValues;

            EcritureUIView.ListeMouvementProperty.AddItem += ListeMouvementProperty_AddItem;
            EcritureUIView.ListeMouvementProperty.PreviewAddItem += ListeMouvementProperty_PreviewAddItem;
            CurrentItemsProperty.DeleteRequestMessage += CurrentItemsPropertyDeleteRequestMessage;
            EcritureUIView.ListeMouvementProperty.DeleteRequestMessage += ListeMouvementProperty_DeleteRequestMessage;
            // The piece date gets handlers both while it is changing and after it has changed.
            EcritureUIView.DatePieceProperty.Changing += DatePieceProperty_Changing;
            EcritureUIView.DatePieceProperty.Changed += DatePieceProperty_Changed;
            CurrentItemsProperty.AddItem += CurrentItemsProperty_AddItem;
            CurrentItemsProperty.PreviewDeleteItems += CurrentItemsProperty_PreviewDeleteItems;
            EcritureUIView.ListeMouvementProperty.PreviewInsertItem += ListeMouvementProperty_PreviewInsertItem;
            EcritureUIView.ListeMouvementProperty.PreviewDeleteItems += ListeMouvementProperty_PreviewDeleteItems;
            CurrentItemsProperty.CurrentItemChange += CurrentItemsProperty_CurrentItemChange;
            // JournalMaitreIdProperty and CurrentItemsProperty have no view type prefix, so they
            // belong to this module or its base, not to the views.
            JournalMaitreIdProperty.Changing += JournalMaitreIdProperty_Changing;
            JournalMaitreIdProperty.Changed += JournalMaitreIdProperty_Changed;
            // The debit and credit amounts each get their own Changed handler.
            MouvementUIView.MontantDebitProperty.Changed += MontantDebitProperty_Changed;
            MouvementUIView.MontantCreditProperty.Changed += MontantCreditProperty_Changed;
            MouvementUIView.MouvementUIViewInstance.Validating += MouvementUIViewInstance_Validating;
            MouvementUIView.MouvementUIViewInstance.Validated += MouvementUIViewInstance_Validated;
            MouvementUIView.MouvementUIViewInstance.Delete += MouvementUIViewInstance_Delete;


            // This module handles Manager load, save, after-save and after-load-format events.
            Manager.LoadExecuted += Manager_LoadExecuted;

            // The list of loaded ecriture ids starts empty. It is created during construction, so
            // it exists before any Manager event raised later reaches a handler.
            _listeEcrituresChargeesId = new List<Guid>();


            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
            Manager.AfterLoadFormatState += Manager_AfterLoadFormatState;

            // This call comes before _lookupHelperExercice is used as the LookupEvents key on the
            // next line.
            InitialiserLookupHelperExercice();
            // The exercice lookup and the journal lookup share the handler
            // SaisieEcrituresModuleBase_Initialize. The two compte lookups use separate handlers
            // for the mouvement account and the ecriture contrepartie account.
            ExerciceLookupModule.LookupEvents[_lookupHelperExercice].Initialize += SaisieEcrituresModuleBase_Initialize;
            LibellePieceLookupModule.LookupEvents[EcritureUIView.LibelleProperty].Initialize += LibellePieceLookup_Initialize;
            LibelleMouvementLookupModule.LookupEvents[MouvementUIView.LibelleProperty].Initialize += LookupLibelleMouvementInitialize;
            ModeReglementLookupModule.LookupEvents[EcritureUIView.ModeReglementIdProperty].Initialize += LookupModeReglement_Initialize;
            JournalLookupModule.LookupEvents[JournalMaitreIdProperty].Initialize += SaisieEcrituresModuleBase_Initialize;
            CompteLookupModule.LookupEvents[MouvementUIView.CompteIdProperty].Initialize += SaisieEcrituresModuleBase_InitializeLookupCompteMvt;
            CompteLookupModule.LookupEvents[EcritureUIView.CompteContrepartieIdProperty].Initialize += SaisieEcrituresModuleBase_InitializeLookupCompteEcri;

            // The journal search notifier is fetched with InstanceFor, keyed by
            // RechercheJournalParModeleNotifierDescription, and its Notified event is wired to
            // this module.
            InstanceFor<UINotifier<RechercheJournalEventArgs>>(NotificationLookupJournal.RechercheJournalParModeleNotifierDescription).Notified += SaisieEcrituresModuleBase_Notified;

            // The ActiviteControl events are reached through the type name and are the last
            // subscriptions made by the constructor.
            ActiviteControl.SaisieRepartitionInitialized += ActiviteControl_SaisieRepartitionInitialized;
            ActiviteControl.PreviewEditOrOpen += ActiviteControl_PreviewEditOrOpen;
        }
    }
}
