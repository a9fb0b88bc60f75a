/*
 * Drives the lettering consultation screen: a filter chooses accounts, dates and a situation, and
 * three tabs then run automatic lettering, mass unlettering of accounts, and unlettering of
 * anomalies. Each job runs through a lazily created WaitControllerAsync. Its DoWork handler calls
 * ILettrageService, and its Finished handler resets the tab's in-progress flag, reports the
 * outcome and can restart the same controller for a follow-up pass. EstTraitementEnCours combines
 * those flags to make input read-only, and it sends change notifications when it sees a job end.
 * Editing the filter shows an information banner until the filter is applied, and every job
 * requires an applied filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;

using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Common.Tools;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Module de l'écran Consultation Comptes Lettrages
    /// </summary>
    public class ConsultationLettrageModule : CFGIPCustomAvecFiltreModule<ConsultationLettrageUI, FiltreLettrageUI, FiltreLettrageUIView>, IVueModule, INotificationModule
    {
         #region Propriétés des données de la vue

        /// <summary>
        /// Banner mode for the filter area. AfficherNotificationFiltreEnModification sets it to
        /// Information when a filter field changes, and AnnulerNotificationFiltreEnModification
        /// sets it back to None once the filter is applied or the module is initialized.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationLettrageModule, DataInformationBlockDisplayMode> BandeauInformationDisplayModeProperty = new ViewValueProperty<ConsultationLettrageModule, DataInformationBlockDisplayMode>("BandeauInformationDisplayMode");
        /// <summary>
        /// Entity-instance descriptor of the module. The static constructor hooks its
        /// SetDefaultValues event, which creates the three tab entities, and its Initialized event,
        /// which sets the screen defaults.
        /// </summary>
        public static readonly EntityInstanceProperty<ConsultationLettrageUI, ConsultationLettrageModule> ConsultationLettrageModuleModuleInstance = new EntityInstanceProperty<ConsultationLettrageUI, ConsultationLettrageModule>();
        /// <summary>
        /// References to the three tab views: automatic lettering, unlettering and anomalies. All
        /// three entities are created in ModuleInstance_SetDefaultValues.
        /// </summary>
        public static readonly EntityReferenceProperty<ConsultationLettrageModule, LettrageAutoUI, LettrageAutoUIView> LettrageAutoUIProperty = new EntityReferenceProperty<ConsultationLettrageModule, LettrageAutoUI, LettrageAutoUIView>("LettrageAutoUI");
        public static readonly EntityReferenceProperty<ConsultationLettrageModule, DelettrageUI, DelettrageUIView> DelettrageUIProperty = new EntityReferenceProperty<ConsultationLettrageModule, DelettrageUI, DelettrageUIView>("DelettrageUI");
        public static readonly EntityReferenceProperty<ConsultationLettrageModule, AnomaliesLettrageUI, AnomaliesLettrageUIView> AnomaliesLettrageUIProperty = new EntityReferenceProperty<ConsultationLettrageModule, AnomaliesLettrageUI, AnomaliesLettrageUIView>("AnomaliesLettrageUI");
        /// <summary>
        /// Selected tab. It drives the Lancer*RightType properties, the bold anomalies tab header
        /// and the anomaly refresh done in OngletSelectionneProperty_Changed.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationLettrageModule, OngletSelectionne> OngletSelectionneProperty = new ViewValueProperty<ConsultationLettrageModule, OngletSelectionne>("OngletSelectionne");
        /// <summary>
        /// False after initialization and set to true only by AppliquerFiltre, after a successful
        /// filter check. VerifierEstFiltreApplique refuses every job while it is false. Editing the
        /// filter again does not reset it.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationLettrageModule, bool> EstFiltreAppliqueProperty = new ViewValueProperty<ConsultationLettrageModule, bool>("EstFiltreApplique");
        public static readonly ViewValueProperty<ConsultationLettrageModule, Video> VideoManagerProperty = new ViewValueProperty<ConsultationLettrageModule, Video>("VideoManager");

        
        /// <summary>
        /// Propriété de la vue représentant l'id du dossier courant.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationLettrageModule, Guid> DossierIdProperty = new ViewValueProperty<ConsultationLettrageModule, Guid>("DossierId");


        /// <summary>
        /// Collaborator code read from the default context at initialization. It is copied into
        /// ParamProgressLettrage for the lettering search service.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationLettrageModule, string> CodeCollaborateurProperty = new ViewValueProperty<ConsultationLettrageModule, string>("CodeCollaborateur");
        #endregion

        #region Propriétés des commandes de la vue

        /// <summary>
        /// Copies the start account of the filter into its end account; this command is always
        /// executable.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationLettrageModule> CopierCptDebutVersCptFinProperty = new ViewCommandProperty<ConsultationLettrageModule>("CopierCptDebutVersCptFin", CopierCptDebutVersCptFinProperty_Execute, CopierCptDebutVersCptFinProperty_CanExecute);
        /// <summary>
        /// The lettering commands form one flow. LancerLettrage starts the search, and
        /// LettrerEtContinuer and NePasLettrerEtContinuer answer a confirmation step and resume it.
        /// ArreterLettrageAutomatique either cancels the worker or abandons a pending confirmation.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationLettrageModule> LancerLettrageAutomatiqueCommandProperty = new ViewCommandProperty<ConsultationLettrageModule>("LancerLettrageAutomatiqueCommand", LancerLettrageAutomatiqueCommandProperty_Execute, LancerLettrageAutomatiqueCommandProperty_CanExecute);
        public static readonly ViewCommandProperty<ConsultationLettrageModule> LettrerEtContinuerCommandProperty = new ViewCommandProperty<ConsultationLettrageModule>("LettrerEtContinuerCommand", LettrerEtContinuerCommandProperty_Execute, LettrerEtContinuerCommandProperty_CanExecute);
        public static readonly ViewCommandProperty<ConsultationLettrageModule> NePasLettrerEtContinuerCommandProperty = new ViewCommandProperty<ConsultationLettrageModule>("NePasLettrerEtContinuerCommand", NePasLettrerEtContinuerCommandProperty_Execute, NePasLettrerEtContinuerCommandProperty_CanExecute);
        public static readonly ViewCommandProperty<ConsultationLettrageModule> ArreterLettrageAutomatiqueCommandProperty = new ViewCommandProperty<ConsultationLettrageModule>("ArreterLettrageAutomatiqueCommand", ArreterLettrageAutomatiqueCommandProperty_Execute, ArreterLettrageAutomatiqueCommandProperty_CanExecute);
        /// <summary>
        /// There are two unlettering commands. The first works on the selected accounts and
        /// criteria of the unlettering tab, and the second on the selected anomaly movements of the
        /// anomalies tab.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationLettrageModule> LancerDelettrageCommandProperty = new ViewCommandProperty<ConsultationLettrageModule>("LancerDelettrageCommand", LancerDelettrageCommandProperty_Execute, LancerDelettrageCommandProperty_CanExecute);
        public static readonly ViewCommandProperty<ConsultationLettrageModule> LancerDelettrageAnomaliesCommandProperty = new ViewCommandProperty<ConsultationLettrageModule>("LancerDelettrageAnomaliesCommand", LancerDelettrageAnomaliesCommandProperty_Execute, LancerDelettrageAnomaliesCommandProperty_CanExecute);
        /// <summary>
        /// Opens the general ledger on the current anomaly and is bound to F9. It is registered
        /// without a CanExecute handler, so its Execute handler itself checks that an anomaly is
        /// selected.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationLettrageModule> OuvrirGrandLivreCommandProperty = new ViewCommandProperty<ConsultationLettrageModule>("OuvrirGrandLivreCommand", OuvrirGrandLivreCommandProperty_Execute, new ExtendedKeyGesture(System.Windows.Input.Key.F9));

        #endregion

        #region Champs

        /// <summary>
        /// Value of EstTraitementEnCours at its previous evaluation. The getter compares against it
        /// to detect a job ending (true, then false) and to notify other screens.
        /// </summary>
        private bool _estTraitementEnCours;
        private const string RESOURCES_CONTEXT = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrageForm";
        /// <summary>
        /// Number of anomaly ids sent per DelettrerAnomalies call. The progress maximum for that
        /// job is computed with a literal 1000, so both values must change together.
        /// </summary>
        private const int TAILLE_PAQUET_GUIDS = 1000;
        /// <summary>
        /// Number of account ids taken per iteration of the unlettering worker. The same batch is
        /// used for the out-of-range check and for the mass unlettering call.
        /// </summary>
        private const int TAILLE_PAQUET_GUIDS_COMPTES = 50;
        /// <summary>
        /// Each controller is created on first access by its property. The same property wires
        /// DoWork, Canceled and Finished once per controller.
        /// </summary>
        private WaitControllerAsync<ParamProgressAnomalies> _waitControllerAnomaliesAsync;
        private WaitControllerAsync<ParamProgressDelettrage> _waitControllerDelettrageAsync;
        private WaitControllerAsync<ParamProgressLettrage> _waitControllerRechercherLettrageAsync;
        private NotificationManager _notificationManager;
        /// <summary>
        /// Cache for DernierExerciceOuvertId, where Guid.Empty means not loaded yet. When no open
        /// exercise exists, the lookup is therefore retried on every access.
        /// </summary>
        private Guid _dernierExerciceOuvertId = Guid.Empty;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Hooks the instance events once per type, because the descriptors are static. The
        /// handlers reach the module through e.EntityView.
        /// </summary>
        static ConsultationLettrageModule()
        {
            ConsultationLettrageModuleModuleInstance.SetDefaultValues += ModuleInstance_SetDefaultValues;
            ConsultationLettrageModuleModuleInstance.Initialized += ModuleInstance_Initialized;
        }

        /// <summary>
        /// The base module receives the NotNotifyEditing option. The constructor then subscribes
        /// the account lookups, the tab and anomaly refresh handlers, and every filter field whose
        /// change must show the banner.
        /// </summary>
        public ConsultationLettrageModule()
            : base(new UIModuleOption[] { UIModuleBaseOptions.NotNotifyEditing })
        {
            // Both lookups of the account interval share one initializer, so the start and end
            // accounts are searched under the same restrictions.
            CompteIntervalleLookupModule.LookupEvents[FiltreLettrageView.CompteDebutProperty].Initialize += CompteDebutFinLookupModule_Initialize;
            CompteIntervalleLookupModule.LookupEvents[FiltreLettrageView.CompteFinProperty].Initialize += CompteDebutFinLookupModule_Initialize;

            OngletSelectionneProperty.Changed += OngletSelectionneProperty_Changed;
            // A refresh on the anomalies tab reloads its list with the current filter, dossier and
            // tab.
            this.AnomaliesLettrageUI.Module.Manager.RefreshExecuted += OngletAnomalies_RefreshExecuted;

            // A change to any filter field, including the anomaly-search flag, only marks the
            // filter as modified. Nothing is reloaded until the filter is applied.
            FiltreLettrageView.CompteDebutProperty.Changed += CompteDebutProperty_Changed;
            FiltreLettrageView.CompteFinProperty.Changed += CompteFinProperty_Changed;
            FiltreLettrageView.CycleProperty.Changed += CycleProperty_Changed;
            FiltreLettrageView.DateDebutProperty.Changed += DateDebutProperty_Changed;
            FiltreLettrageView.DateFinProperty.Changed += DateFinProperty_Changed;
            FiltreLettrageView.SituationCompteProperty.Changed += SituationCompteProperty_Changed;
            FiltreLettrageUIView.EstRechercheAnomaliesDemandeeProperty.Changed += EstRechercheAnomaliesDemandeeProperty_Changed;
        }

        #endregion

        #region Propriétés de l'objet C#

        #region Affichage bandeau d'information

        /// <summary>
        /// Permet de gérer l'affichage du bandeau d'information à l'écran de sélection des comptes.
        /// </summary>
        public DataInformationBlockDisplayMode BandeauInformationDisplayMode
        {
            get { return GetValue(BandeauInformationDisplayModeProperty); }
            set { SetValue(BandeauInformationDisplayModeProperty, value); }
        }

        /// <summary>
        /// Affiche la notification sur le bandeau d'information pour signaler que le filtre doit être de nouveau appliqué suite à ses modifications.
        /// </summary>
        public void AfficherNotificationFiltreEnModification()
        {
            // Writes only when the mode differs from Information, so repeated edits leave a banner
            // that is already shown untouched.
            if (BandeauInformationDisplayMode != DataInformationBlockDisplayMode.Information)
            {
                BandeauInformationDisplayMode = DataInformationBlockDisplayMode.Information;
            }               
        }

        /// <summary>
        /// Annule l'affichage de notification sur le bandeau d'information.
        /// </summary>
        public void AnnulerNotificationFiltreEnModification()
        {
            // Clears the banner only when it shows the filter notice; any other mode set on the
            // banner is left as it is.
            if (BandeauInformationDisplayMode == DataInformationBlockDisplayMode.Information)
            {
                BandeauInformationDisplayMode = DataInformationBlockDisplayMode.None;
            }
        }
        #endregion

        /// <summary>
        /// Vue pour l'onglet "Lettrages Automatiques".
        /// </summary>
        public LettrageAutoUIView LettrageAutoUI
        {
            get { return GetValue(LettrageAutoUIProperty); }
        }
        /// <summary>
        /// Vue pour l'onglet "Délettrages".
        /// </summary>
        public DelettrageUIView DelettrageUI
        {
            get { return GetValue(DelettrageUIProperty); }
        }

        /// <summary>
        /// Vue pour l'onglet "Anomalies de lettrage".
        /// </summary>
        public AnomaliesLettrageUIView AnomaliesLettrageUI
        {
            get { return GetValue(AnomaliesLettrageUIProperty); }
        }

        /// <summary>
        /// Onglet sélectionné.
        /// </summary>
        public OngletSelectionne OngletSelectionne
        {
            get { return GetValue(OngletSelectionneProperty); }
            set { SetValue(OngletSelectionneProperty, value); }
        }

        /// <summary>
        /// Bold header text for the anomalies tab while that tab is selected; the value is
        /// re-evaluated whenever OngletSelectionne changes.
        /// </summary>
        [DependOn("OngletSelectionne")]
        public FontWeight AnomaliesTextFontWeight
        {
            get
            {
                if (OngletSelectionne == OngletSelectionne.OngletAnomalies)
                {
                    return FontWeights.Bold;
                }
                return FontWeights.Normal;
            }
        }

        /// <summary>
        /// Indique si le filtre a déjà été appliqué.
        /// </summary>
        public bool EstFiltreApplique
        {
            get { return GetValue(EstFiltreAppliqueProperty); }
            set { SetValue(EstFiltreAppliqueProperty, value); }
        }

        /// <summary>
        /// Vidéo FIIV
        /// </summary>
        public Video VideoManager
        {
            get { return GetValue(VideoManagerProperty); }
            set { SetValue(VideoManagerProperty, value); }
        }

        /// <summary>
        /// Propriété permettant d'obtenir l'Id du dossier courant.
        /// </summary>
        public Guid DossierId
        {
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }


        public string CodeCollaborateur
        {
            get { return GetValue(CodeCollaborateurProperty); }
            set { SetValue(CodeCollaborateurProperty, value); }
        }
        #endregion

        /// <summary>
        /// True while any of the three jobs runs. The getter also has a side effect: when it
        /// computes false after last returning true, it calls NotifierModificationLettrage before
        /// storing the new value. Example: while automatic lettering runs, the getter returns true.
        /// When the worker finishes, EstLettrageAutomatiqueEnCours becomes false. The next
        /// evaluation, triggered through DependOn, sees false while the field is still true, sends
        /// the notifications and stores false, so they are sent only once.
        /// </summary>
        [DependOn("LettrageAutoUI.EstLettrageAutomatiqueEnCours")]
        [DependOn("DelettrageUI.EstDelettrageEnCours")]
        [DependOn("AnomaliesLettrageUI.EstDelettrageEnCours")]
        public bool EstTraitementEnCours
        {
            get
            {
                bool estTraitementEnCours = this.LettrageAutoUI.EstLettrageAutomatiqueEnCours ||
                                            this.DelettrageUI.EstDelettrageEnCours ||
                                            this.AnomaliesLettrageUI.EstDelettrageEnCours;

                if ((!estTraitementEnCours) && _estTraitementEnCours)
                {
                    NotifierModificationLettrage();
                }
                
                _estTraitementEnCours = estTraitementEnCours;
                return _estTraitementEnCours;
            }
        }

        #region Propriétés de la vue

        
        #region Action LancerLettrageCommand

        /// <summary>
        /// Sauvegarde du contexte de l'étape précédente utilisé en cas de reprise lors d'une étape de confirmation.
        /// </summary>
        private ParamProgressLettrage ConfirmationContexteReprise
        {
            // Context of the running or paused automatic lettering. The launch command sets it,
            // and the Finished handler replaces it when a proposal awaits confirmation. The
            // confirmation commands read it to resume the search where it stopped.
            get;
            set;
        }

        /// <summary>
        /// Launch rights for automatic lettering: Update on the lettering tab when idle, ReadOnly
        /// there while any job runs, and Hidden on the other tabs.
        /// </summary>
        [DependOn("OngletSelectionne")]
        [DependOn("EstTraitementEnCours")]
        public RightType LancerLettrageRightType
        {
            get
            {
                if (OngletSelectionne == OngletSelectionne.OngletLettrage)
                {
                    if (!EstTraitementEnCours)
                    {
                        return RightType.Update;
                    }
                    else
                    {
                        // Action en cours, on propose juste l'action interne d'arrêt.
                        return RightType.ReadOnly;
                    }
                }
                else
                {
                    // Autre onglet, pas de lancement.
                    return RightType.Hidden;
                }
            }
        }
        #endregion

        #region Action LancerDelettrageCommand

        /// <summary>
        /// Applies the same rule as LancerLettrageRightType, but to the unlettering tab.
        /// </summary>
        [DependOn("OngletSelectionne")]
        [DependOn("EstTraitementEnCours")]
        public RightType LancerDelettrageRightType
        {
            get
            {
                if (OngletSelectionne == OngletSelectionne.OngletDelettrage)
                {
                    if (!EstTraitementEnCours)
                    {
                        return RightType.Update;
                    }
                    else
                    {
                        // Action en cours, on propose juste l'action interne d'arrêt.
                        return RightType.ReadOnly;
                    }
                }
                else
                {
                    // Autre onglet, pas de lancement.
                    return RightType.Hidden;
                }
            }
        }
        #endregion
        
        #region Propriétés générales

        /// <summary>
        /// Input fields are editable only while no job runs; during any job they become ReadOnly.
        /// </summary>
        [DependOn("EstTraitementEnCours")]
        public RightType AccesSaisieRightType
        {
            get
            {
                if (!EstTraitementEnCours)
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }

        /// <summary>
        /// Account selection follows the same lock as AccesSaisieRightType and is refused while any
        /// job runs.
        /// </summary>
        [DependOn("EstTraitementEnCours")]
        public bool EstSelectionComptesPossible
        {
            get
            {
                return !this.EstTraitementEnCours;
            }
        }

        #endregion


        /// <summary>
        /// The anomalies tab stays hidden until an anomaly search has been done. After a search it
        /// is hidden when EstDetecteeAnomalie is false; a null value counts as detected and shows
        /// the tab. Example: the search is done, EstDetecteeAnomalie is false and the tab is
        /// selected. The getter returns Hidden and moves the selection back to the lettering tab,
        /// so the screen never stays on a hidden tab.
        /// </summary>
        [DependOn(@"AnomaliesLettrageUI.EstFaiteRechercheAnomalies")]
        [DependOn(@"AnomaliesLettrageUI.EstDetecteeAnomalie")]
        public RightType OngletAnomaliesRightType
        {
            get
            {
                RightType ongletAnomaliesRightType = (!this.AnomaliesLettrageUI.EstFaiteRechercheAnomalies) || 
                                                      !(this.AnomaliesLettrageUI.EstDetecteeAnomalie ?? true) ? RightType.Hidden : RightType.Update;

                if (ongletAnomaliesRightType == RightType.Hidden && this.OngletSelectionne == OngletSelectionne.OngletAnomalies)
                {
                    OngletSelectionne = OngletSelectionne.OngletLettrage;
                }

                return ongletAnomaliesRightType;
            }
        }

        #endregion

        /// <summary>
        /// Gestion VueModule.
        /// </summary>
        public VueModule VueModule
        {
            // Saved-view support for this screen, keyed by CodeFenetre; BrancherVueModule connects
            // it to the form.
            get { return InstanceFor(VueModule.DefaultDescription); }
        }

        /// <summary>
        /// Code écran associé à la vue.
        /// </summary>
        public string CodeFenetre
        {
            get { return CstVueCodeFenetre.ConsultationLettrage; }
        }

        /// <summary>
        /// True when either command-line flag is set; both flags default to false. It changes how
        /// the filter is initialized, prevents loading the default view and makes ParReference the
        /// default lettering method.
        /// </summary>
        public bool EstOrigineGCGI
        {
            get
            {
                return CommandLineHelper.GetBooleanFlag(CstLigneCommandeFonctionnalite.LETTRAGEGI, false) ||
                       CommandLineHelper.GetBooleanFlag(CstLigneCommandeFonctionnalite.CLOTUREEXERCICESGCGI, false);
            }
        }

        #region Initialisation

        /// <summary>
        /// The view module gets this module as its owner before the base initialization runs.
        /// </summary>
        public override void OnInitialized()
        {
            VueModule.InitializeModuleOwner(this, null, false, true);
            base.OnInitialized();
        }

        /// <summary>
        /// Changing the anomaly-search request also makes the applied filter stale, like any other
        /// filter field.
        /// </summary>
        private void EstRechercheAnomaliesDemandeeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreLettrageUI, FiltreLettrageUIView, bool?> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void SituationCompteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreLettrage, FiltreLettrageView, TypeSituationCompte> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void DateFinProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreLettrage, FiltreLettrageView, DateTime?> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void DateDebutProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreLettrage, FiltreLettrageView, DateTime?> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void CycleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreLettrage, FiltreLettrageView, string> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void CompteFinProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreLettrage, FiltreLettrageView, string> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void CompteDebutProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreLettrage, FiltreLettrageView, string> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        /// <summary>
        /// Restricts both account lookups to the latest open exercise and the current dossier, and
        /// lists only lettrable accounts. The user may also type an account number that does not
        /// exist.
        /// </summary>
        private void CompteDebutFinLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.ExerciceId = DernierExerciceOuvertId;
            e.Params.Filtres.FiltreCompte.DossierId = DossierId;
            e.Params.Filtres.EstLettrable = true;
            e.Params.AutoriseSaisieInexistant = true;
        }

        /// <summary>
        /// Creates the tab entities for a new module entity, each with its own key. LettrageAutoUI
        /// needs the module instance because it loads lettering preferences, and it is null when
        /// that load fails. The other two are built without instance data.
        /// </summary>
        private static void ModuleInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ConsultationLettrageUI, ConsultationLettrageModule> e)
        {
            e.NewEntity.Key = Guid.NewGuid();
            e.NewEntity.LettrageAutoUI = e.EntityView.InitialiserLettrageAutoUI();
            e.NewEntity.DelettrageUI = InitialiserDelettrageUI();
            e.NewEntity.AnomaliesLettrageUI = InitialiserAnomaliesLettrageUI();
        }

        /// <summary>
        /// Runs after the anomalies list manager's refresh and recomputes the list from the current
        /// filter, dossier and tab.
        /// </summary>
        private void OngletAnomalies_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            this.AnomaliesLettrageUI.ActualiserOngletAnomalies(Filtres, DossierId, OngletSelectionne);
        }

        /// <summary>
        /// Refreshes the anomalies when their tab is entered, but only when the list is stale and
        /// no job runs. Otherwise the existing list is kept until the next refresh or filter
        /// application.
        /// </summary>
        private void OngletSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ConsultationLettrageUI, ConsultationLettrageModule, OngletSelectionne> e)
        {
            if (OngletSelectionne == OngletSelectionne.OngletAnomalies
                && !e.EntityView.AnomaliesLettrageUI.EstListeAnomaliesAJour
                && !e.EntityView.EstTraitementEnCours)
            {
                this.AnomaliesLettrageUI.ActualiserOngletAnomalies(Filtres, DossierId, OngletSelectionne);
            }
        }

        /// <summary>
        /// Skips initializations triggered by SetValues, so copying values into the entity does not
        /// reset it. Otherwise it takes the dossier and collaborator from the default context,
        /// selects the lettering tab and marks the filter as not applied. It also sets the help
        /// video, sorts lettering proposals by origin date, piece date and piece number (all
        /// ascending), and hides the banner.
        /// </summary>
        private static void ModuleInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ConsultationLettrageUI, ConsultationLettrageModule> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            ConsultationLettrageModule module = e.EntityView;
            module.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            module.CodeCollaborateur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur;
            module.OngletSelectionne = OngletSelectionne.OngletLettrage;
            module.EstFiltreApplique = false;
            module.VideoManager = new Video();
            module.VideoManager.NomFichier = "VAF_TORTALIA_LETTRAGE_01.htm";
            module.LettrageAutoUI.PropositionLettrage.SortDescriptions.Add(new SortDescription(MvtLettrageAutoView.DateOrigineProperty.Name, ListSortDirection.Ascending));
            module.LettrageAutoUI.PropositionLettrage.SortDescriptions.Add(new SortDescription(MvtLettrageAutoView.DatePieceProperty.Name, ListSortDirection.Ascending));
            module.LettrageAutoUI.PropositionLettrage.SortDescriptions.Add(new SortDescription(MvtLettrageAutoView.NumeroPieceProperty.Name, ListSortDirection.Ascending));
            module.AnnulerNotificationFiltreEnModification();
        }

        #endregion

        #region Action CopierCptDebutVersCptFin

        public ViewCommand CopierCptDebutVersCptFin
        {
            get { return GetValue(CopierCptDebutVersCptFinProperty); }
        }

        private static void CopierCptDebutVersCptFinProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationLettrageModule> e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// BeginEdit opens the filter for editing before the write. The CompteFin change then fires
        /// CompteFinProperty_Changed, which shows the banner.
        /// </summary>
        private static void CopierCptDebutVersCptFinProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationLettrageModule> e)
        {
            e.EntityView.Filtres.FiltreLettrage.BeginEdit();
            e.EntityView.Filtres.FiltreLettrage.CompteFin = e.EntityView.Filtres.FiltreLettrage.CompteDebut;
        }

        #endregion

        #region Filtre

        /// <summary>
        /// Reloads both account lists only when VerifierFiltreLettrage passes. EndEdit commits the
        /// edited filter, then the lists load with pourLettrage true and false. The filter is
        /// marked applied, and the anomalies list is marked stale and then refreshed. The finally
        /// block always removes the wait status and the banner, even when the check fails or a load
        /// throws.
        /// </summary>
        protected override void AppliquerFiltre()
        {
            Wait.EnableWaitStatus();
            try
            {
                if (Filtres.VerifierFiltreLettrage())
                {
                    Filtres.EndEdit();
                    this.LettrageAutoUI.AffecterListeCompte(ChargerListeCompte(true));
                    this.DelettrageUI.AffecterListeCompte(ChargerListeCompte(false));
                    EstFiltreApplique = true;
                    this.AnomaliesLettrageUI.EstListeAnomaliesAJour = false;
                    this.AnomaliesLettrageUI.ActualiserOngletAnomalies(Filtres, DossierId, OngletSelectionne);

                    // All accounts are preselected only when fewer than 5000 are listed; with 5000
                    // or more, the user must select them.
                    if (this.LettrageAutoUI.ListeCompteSelectionnes.Count < 5000)
                    {
                        this.LettrageAutoUI.ListeCompteSelectionnes.SelectAll();
                    }
                }
            }
            finally
            {
                AnnulerNotificationFiltreEnModification();
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Builds a fresh filter from the service defaults and keeps the current filter's Key, so
        /// the same entity receives the values. It then copies them in and re-applies the filter,
        /// which reloads every list.
        /// </summary>
        protected override void ReinitialiserFiltre()
        {
            FiltreLettrageUI filtre = CreerFiltreEntity();
            if (Filtres != null)
            {
                filtre.Key = Filtres.Key;
            }
            Filtres.SetValues(filtre, true);
            AppliquerFiltre();
        }

        public void AppliquerFiltreCommandExecute()
        {
            // Validation with the UI culture gates the apply; invalid input leaves the lists and
            // EstFiltreApplique unchanged.
            if (Filtres.Validate(CultureInfo.CurrentUICulture))
            {
                AppliquerFiltre();
            }
        }

        /// <summary>
        /// Asks the lettering data provider for the dossier's default filter, passing the
        /// command-line origin flag. When that result fails its check, an empty FiltreLettrage is
        /// used instead, so a filter entity always exists.
        /// </summary>
        protected override FiltreLettrageUI CreerFiltreEntity()
        {
            BusinessResult<FiltreLettrage> filtre = InstanceFor(LettrageDataProvider.Description).InitialiserFiltreLettrage(DossierId, EstOrigineGCGI);
            return FiltreLettrageUIRules.InitialiserFiltreLettrageUi(CheckBusinessResult(filtre) ? filtre.Value : new FiltreLettrage());
        }

        /// <summary>
        /// Adds an AppliquerFiltre error when the filter has never been applied. It returns the
        /// outcome of CheckBusinessResult, which every job launcher uses as its first go/no-go.
        /// </summary>
        private bool VerifierEstFiltreApplique()
        {
            BusinessResult resultat = new BusinessResult();
            if (!EstFiltreApplique)
            {
                resultat.AddError(BusinessErrorKindsCompta.Lettrage.AppliquerFiltre, LettrageErrorsCodes.AppliquerFiltre);
            }
            return CheckBusinessResult(resultat);
        }

        #endregion

        #region Action LancerLettrageAutomatiqueCommand

        [DependOn("EstTraitementEnCours")]
        public ViewCommand LancerLettrageAutomatiqueCommand
        {
            get { return GetValue(LancerLettrageAutomatiqueCommandProperty); }
        }

        /// <summary>
        /// Disabled while any job runs, because all three jobs share the screen's lock.
        /// </summary>
        private static void LancerLettrageAutomatiqueCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationLettrageModule> e)
        {
            e.CanExecute = !e.EntityView.EstTraitementEnCours;
        }

        /// <summary>
        /// Runs a chain of guards before the search: an applied filter, valid criteria, committed
        /// edits and a valid account selection. For the ParNumero method with EstGestionODEcart,
        /// the preference check follows. A confirmation is also required when the exercise is
        /// provisionally closed. Any failed guard returns without starting anything.
        /// </summary>
        private static void LancerLettrageAutomatiqueCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationLettrageModule> e)
        {
            ConsultationLettrageModule module = e.EntityView;
            if (!module.VerifierEstFiltreApplique() || !module.LettrageAutoUI.Validate(CultureInfo.CurrentCulture))
            {
                return;
            }

            module.LettrageAutoUI.EndEdit();
            if (!module.CheckBusinessResult(module.LettrageAutoUI.VerifierSelectionComptes()))
            {
                return;
            }

            module.ClearBusinessResult();

            if (module.LettrageAutoUI.EstMethodeParNumeroSelectionnee
                && module.LettrageAutoUI.CriteresLettrage.CriteresParNumero.EstGestionODEcart == true
                && !module.VerifierPreferencesPourOdEcart())
            {
                return;
            }

            // This check uses the exercise that contains the filter start date, whereas the search
            // itself runs on the open exercise that contains the end date. Declining the
            // confirmation cancels the launch.
            BusinessResult<Exercice> exercice = module.InstanceFor(ExerciceDataProvider.Description).ChargerExerciceParDate(module.DossierId, module.Filtres.FiltreLettrage.DateDebut.Value);
            if (module.CheckBusinessResult(exercice)
                && exercice.Value != null
                && exercice.Value.EstClosProvisoire
                && DialogBox.Confirm(RESOURCES_CONTEXT + ".ConfirmationLancementSurExerciceClosProvisoire") != MessageBoxResult.OK)
            {
                return;
            }

            // The anomalies list is marked stale before the run, so entering the anomalies tab
            // afterwards reloads it.
            module.AnomaliesLettrageUI.EstListeAnomaliesAJour = false;

            // A null parameter starts nothing; this happens when the end date has no open exercise
            // or an account or preference load fails. Otherwise the same object becomes the resume
            // context and is handed to the worker.
            ParamProgressLettrage parametre = module.InitialiserParamProgressLettrage(module.WaitControllerRechercherLettrageAsync);
            if (parametre != null)
            {
                module.ConfirmationContexteReprise = parametre;
                module.DemarrerRechercheLettrageAuto(module.ConfirmationContexteReprise);
            }
        }

        /// <summary>
        /// Builds the worker's state. CompteEnCours null and MethodeLettrageEnCours Aucune make the
        /// worker start from the first account and the first method. LettrerMvtOrigineGcGi is true
        /// only when preferences exist and AutoriserEcritureGestCom is true. The parameter sets
        /// NbMvtMaxPropositionLettrage to 500. Returns null when the end date has no open exercise
        /// or a load fails its check.
        /// </summary>
        private ParamProgressLettrage InitialiserParamProgressLettrage(WaitControllerAsync<ParamProgressLettrage> controller)
        {
            ParamProgressLettrage parametre = null;
            Guid? exerciceId = ObtenirExerciceDepuisDateFinFiltre(Filtres.Entity.FiltreLettrage.DateFin);
            if (exerciceId.HasValue)
            {
                BusinessResult<List<Compte>> comptes = this.LettrageAutoUI.ObtenirComptesSelectionnes(DossierId, exerciceId.Value);
                BusinessResult<CO_PrefLettrage> preferences = InstanceFor(LettragePrefDataProvider.Description).ChargerSynthese(DossierId);

                if (CheckBusinessResult(comptes) && CheckBusinessResult(preferences))
                {
                    parametre = new ParamProgressLettrage(controller)
                    {
                        CodeCollaborateur = CodeCollaborateur,
                        DossierId = DossierId,
                        ExerciceId = exerciceId.Value,
                        DateDebutRecherche = Filtres.Entity.FiltreLettrage.DateDebut,
                        DateFinRecherche = Filtres.Entity.FiltreLettrage.DateFin,
                        LettrageAutoUI = this.LettrageAutoUI.Entity,
                        ListeMethodeLettrage = LettrageRules.ListerMethodesPourLettrage(this.LettrageAutoUI.Entity.MethodeLettrageSelectionnes).ToList(),
                        LettrerMvtOrigineGcGi = preferences.Value != null && preferences.Value.AutoriserEcritureGestCom == true,
                        ListeComptes = comptes.Value,
                        InfosContexteLettrageAuto = new InfosContexteLettrageAuto { NbMvtMaxPropositionLettrage = 500 },
                        CompteEnCours = null,
                        MethodeLettrageEnCours = MethodeLettrage.Aucune,
                        StatutProgressCompte = ApplicationResources.Instance.GetString(RESOURCES_CONTEXT + ".LibProgressLettrageCompte"),
                        TailleNoCompte = ContextDossierCourantHelper.Instance.TailleNumeroCompte
                    };
                    // CompteSolde is appended after the selected methods, so it is tried last on
                    // each account.
                    parametre.ListeMethodeLettrage.Add(MethodeLettrage.CompteSolde);
                }
            }
            return parametre;
        }

        #endregion

        #region Action LettrerEtContinuerCommand

        [DependOn("LettrageAutoUI.EstConfirmationLettrageEnCours")]
        public ViewCommand LettrerEtContinuerCommand
        {
            get { return GetValue(LettrerEtContinuerCommandProperty); }
        }

        /// <summary>
        /// Enabled only while a proposal awaits confirmation.
        /// </summary>
        private static void LettrerEtContinuerCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationLettrageModule> e)
        {
            e.CanExecute = e.EntityView.LettrageAutoUI.EstConfirmationLettrageEnCours;
        }

        /// <summary>
        /// Records the shown proposal, then resumes the search. estGestionODEcart is true only when
        /// the paused method is ParNumero and its criteria enable it; in that case the proposal's
        /// movement numbers are sent too. On success, the letter code is incremented for the next
        /// proposal, positions are reorganized, the proposal is cleared, and the search restarts
        /// from the saved context on the same account and method. If saving or incrementing fails,
        /// the job stays paused with its proposal.
        /// </summary>
        private static void LettrerEtContinuerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationLettrageModule> e)
        {
            Wait.EnableWaitStatus();
            try
            {
                ConsultationLettrageModule module = e.EntityView;
                string numeroMouvements = null;
                bool estGestionODEcart = module.ConfirmationContexteReprise.MethodeLettrageEnCours == MethodeLettrage.ParNumero
                                         && module.ConfirmationContexteReprise.LettrageAutoUI.CriteresLettrage.CriteresParNumero.EstGestionODEcart;
                if (estGestionODEcart)
                {
                    numeroMouvements = LettrageRules.ObtenirNumeroMouvements(module.LettrageAutoUI.Entity.PropositionLettrage);
                }

                // The service call receives the exercise and account of the paused context, the
                // proposal on screen and the account-number length of the current dossier.
                BusinessResult<bool> resultat = ServiceProviderHelper<ILettrageService>.Instance.EnregistrerLettrage(
                    module.ConfirmationContexteReprise.ExerciceId,
                    module.ConfirmationContexteReprise.CompteEnCours.Id,
                    module.LettrageAutoUI.LettrageEnCours,
                    estGestionODEcart,
                    numeroMouvements,
                    module.InstanceFor(ContextDossierCourant.Description).TailleNumeroCompte);

                if (module.CheckBusinessResult(resultat))
                {
                    BusinessResult<string> nouveauCode = CodeLettrageRules.IncrementerCodeLettrage(module.LettrageAutoUI.LettrageEnCours.Code);
                    if (module.CheckBusinessResult(nouveauCode))
                    {
                        module.ConfirmationContexteReprise.InfosContexteLettrageAuto.NouveauCodeLettrage = nouveauCode.Value;
                        CalculLettrageRules.ReorganiserPosition(module.ConfirmationContexteReprise.InfosContexteLettrageAuto.Positions);
                        module.LettrageAutoUI.LettrageEnCours = null;
                        module.DemarrerRechercheLettrageAuto(module.ConfirmationContexteReprise);
                    }
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        #endregion

        #region Action NePasLettrerEtContinuerCommand

        [DependOn("LettrageAutoUI.EstConfirmationLettrageEnCours")]
        public ViewCommand NePasLettrerEtContinuerCommand
        {
            get { return GetValue(NePasLettrerEtContinuerCommandProperty); }
        }

        private static void NePasLettrerEtContinuerCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationLettrageModule> e)
        {
            e.CanExecute = e.EntityView.LettrageAutoUI.EstConfirmationLettrageEnCours;
        }

        /// <summary>
        /// Rejects the proposal without lettering it. Its movement ids are added to the context's
        /// exclusion list and the position is advanced. The search then restarts on the same
        /// account and method, and the exclusions are sent to the service as MvtExclus.
        /// </summary>
        private static void NePasLettrerEtContinuerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationLettrageModule> e)
        {
            Wait.EnableWaitStatus();
            try
            {
                ConsultationLettrageModule module = e.EntityView;
                // A null exclusion list starts empty. Example: existing ids [a, b] and proposal
                // [b, c] give [a, b, c] after Distinct.
                List<Guid> mvtExclus = module.ConfirmationContexteReprise.InfosContexteLettrageAuto.MvtExclus ?? new List<Guid>();
                mvtExclus.AddRange(module.LettrageAutoUI.PropositionLettrage.Select(m => m.Id));
                module.ConfirmationContexteReprise.InfosContexteLettrageAuto.MvtExclus = mvtExclus.Distinct().ToList();

                // Only the position is advanced here, whereas accepting a proposal in
                // LettrerEtContinuer reorganizes the positions instead.
                CalculLettrageRules.IncrementerPosition(module.ConfirmationContexteReprise.InfosContexteLettrageAuto.Positions);
                module.LettrageAutoUI.LettrageEnCours = null;
                module.DemarrerRechercheLettrageAuto(module.ConfirmationContexteReprise);
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        #endregion

        #region Action ArreterLettrageAutomatiqueCommand

        [DependOn("LettrageAutoUI.EstLettrageAutomatiqueEnCours")]
        public ViewCommand ArreterLettrageAutomatiqueCommand
        {
            get { return GetValue(ArreterLettrageAutomatiqueCommandProperty); }
        }

        private static void ArreterLettrageAutomatiqueCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationLettrageModule> e)
        {
            e.CanExecute = e.EntityView.LettrageAutoUI.EstLettrageAutomatiqueEnCours;
        }

        /// <summary>
        /// When the worker is active, only the cancel flag is set; the worker checks it between
        /// service calls, and Finished resets the state. During a confirmation step the worker has
        /// already finished, so clearing the proposal and the running flag here ends the job
        /// directly.
        /// </summary>
        private static void ArreterLettrageAutomatiqueCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationLettrageModule> e)
        {
            ConsultationLettrageModule module = e.EntityView;
            if (module.WaitControllerRechercherLettrageAsync.IsActive)
            {
                module.WaitControllerRechercherLettrageAsync.IsCanceled = true;
                return;
            }

            // Arrêt pendant une étape de confirmation.
            module.LettrageAutoUI.LettrageEnCours = null;
            module.LettrageAutoUI.EstLettrageAutomatiqueEnCours = false;
        }

        #endregion

        #region Action LancerDelettrageCommand

        public ViewCommand LancerDelettrageCommand
        {
            get { return GetValue(LancerDelettrageCommandProperty); }
        }

        private static void LancerDelettrageCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationLettrageModule> e)
        {
            // Disabled while any job runs, like the lettering launch.
            e.CanExecute = !e.EntityView.EstTraitementEnCours;
        }

        /// <summary>
        /// Launches unlettering after the same filter, validation and selection guards as
        /// lettering. DelettrerMvtsHorsIntervalle null tells the worker to check each batch for
        /// letters that extend outside the date range and to set those accounts aside; Finished
        /// then asks the user and starts a second pass. When the end date has no open exercise,
        /// nothing starts.
        /// </summary>
        private static void LancerDelettrageCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationLettrageModule> e)
        {
            ConsultationLettrageModule module = e.EntityView;
            if (!module.VerifierEstFiltreApplique() || !module.DelettrageUI.Validate(CultureInfo.CurrentCulture))
            {
                return;
            }

            module.DelettrageUI.EndEdit();
            if (!module.CheckBusinessResult(module.DelettrageUI.VerifierSelectionComptes()))
            {
                return;
            }

            module.ClearBusinessResult();

            FiltreLettrage filtre = module.Filtres.Entity.FiltreLettrage;
            Guid? exerciceId = module.ObtenirExerciceDepuisDateFinFiltre(filtre.DateFin);
            if (exerciceId.HasValue)
            {
                ParamProgressDelettrage parametre = new ParamProgressDelettrage(module.WaitControllerDelettrageAsync)
                {
                    DossierId = module.DossierId,
                    ExerciceId = exerciceId.Value,
                    ListeCompteId = module.DelettrageUI.ListeCompteSelectionnes.SelectedItems.Select(cpt => cpt.Id).ToList(),
                    CritereDelettrage = module.DelettrageUI.CritereDelettrage.Entity,
                    DateDebut = filtre.DateDebut,
                    DateFin = filtre.DateFin,
                    DelettrerMvtsHorsIntervalle = null
                };

                module.DelettrageUI.EstDelettrageEnCours = true;
                module.AnomaliesLettrageUI.EstListeAnomaliesAJour = false;
                // The progress maximum is 100 because the worker reports a percentage of the
                // accounts processed.
                module.WaitControllerDelettrageAsync.Start(WaitOptions.Cancelable, 100, "", parametre);
            }
        }

        #endregion

        #region Action LancerDelettrageAnomaliesCommand

        public ViewCommand LancerDelettrageAnomaliesCommand
        {
            get { return GetValue(LancerDelettrageAnomaliesCommandProperty); }
        }

        private static void LancerDelettrageAnomaliesCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationLettrageModule> e)
        {
            e.CanExecute = true;
        }

        private static void LancerDelettrageAnomaliesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationLettrageModule> e)
        {
            ConsultationLettrageModule module = e.EntityView;
            // Requires an applied filter and an anomaly selection accepted by
            // VerifierDelettrageAnomalieUi. The tab is flagged busy and stale before the worker
            // starts.
            if (module.VerifierEstFiltreApplique()
                && module.CheckBusinessResult(AnomaliesLettrageUIRules.VerifierDelettrageAnomalieUi(module.AnomaliesLettrageUI)))
            {
                module.AnomaliesLettrageUI.EndEdit();
                module.AnomaliesLettrageUI.EstDelettrageEnCours = true;
                module.AnomaliesLettrageUI.EstListeAnomaliesAJour = false;

                // The progress maximum is the number of batches of 1000, rounded up. Example: 2500
                // selected ids give 2.5, rounded up to 3, which matches the worker's three
                // ProgressTo calls.
                int nbPaquets = (int)Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundUp, module.AnomaliesLettrageUI.ListeAnomalies.SelectedItems.Count / 1000d, 0);
                ParamProgressAnomalies parametre = new ParamProgressAnomalies(module.WaitControllerAnomaliesAsync)
                {
                    DossierId = module.DossierId,
                    ListeAnomalies = module.AnomaliesLettrageUI.ListeAnomalies.SelectedItems.Select(mvt => mvt.Id).ToList()
                };
                module.WaitControllerAnomaliesAsync.Start(WaitOptions.Cancelable, nbPaquets, "", parametre);
            }
        }

        #endregion

        #region Action OuvrirGrandLivreCommand

        public ViewCommand OuvrirGrandLivreCommand
        {
            get { return GetValue(OuvrirGrandLivreCommandProperty); }
        }

        /// <summary>
        /// Does nothing without a current anomaly. Otherwise it opens the general ledger on that
        /// movement's account, with the movement selected and no date bounds.
        /// </summary>
        private static void OuvrirGrandLivreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationLettrageModule> e)
        {
            ConsultationLettrageModule module = e.EntityView;
            if (module.AnomaliesLettrageUI != null
                && module.AnomaliesLettrageUI.ListeAnomalies != null
                && module.AnomaliesLettrageUI.ListeAnomalies.CurrentItem != null)
            {
                UIFormProxy<ConsultationGLFormProxy>.Instance.Show(new ContexteInformationGL(new ContexteConsultationGL
                {
                    Compte = module.AnomaliesLettrageUI.ListeAnomalies.CurrentItem.Compte,
                    DateDebutConsultation = null,
                    DateFinConsultation = null,
                    IdMouvementSelectionne = module.AnomaliesLettrageUI.ListeAnomalies.CurrentItem.Id
                }));
            }
        }

        #endregion

        #region Chargement des données

        /// <summary>
        /// Returns the id of the open exercise that contains the date, or null when none exists or
        /// the load fails its check. The lettering and unlettering jobs, the preference check and
        /// the account lists all use the filter end date here.
        /// </summary>
        private Guid? ObtenirExerciceDepuisDateFinFiltre(DateTime dateFin)
        {
            BusinessResult<Exercice> exercice = InstanceFor(ExerciceDataProvider.Description).ChargerExerciceParDate(
                new FiltreExercice { DossierId = DossierId, EtatExercice = FiltreEtatExercice.Ouvert },
                dateFin);

            if (CheckBusinessResult(exercice) && exercice.Value != null)
            {
                return exercice.Value.Id;
            }
            return null;
        }

        /// <summary>
        /// Latest open exercise of the dossier, used by the account lookups: among the open
        /// exercises it takes the one with the latest DtFin. It is loaded on first use and reused
        /// afterwards.
        /// </summary>
        private Guid DernierExerciceOuvertId
        {
            get
            {
                if (GuidHelper.IsEqual(_dernierExerciceOuvertId, Guid.Empty))
                {
                    BusinessResult<List<Exercice>> exercices = InstanceFor(ExerciceDataProvider.Description).ChargerListeExercice(
                        new FiltreExercice { DossierId = DossierId, EtatExercice = FiltreEtatExercice.Ouvert });

                    if (CheckBusinessResult(exercices) && exercices.Value != null && exercices.Value.Count > 0)
                    {
                        _dernierExerciceOuvertId = exercices.Value.OrderBy(exo => exo.DtFin).Last().Id;
                    }
                }
                return _dernierExerciceOuvertId;
            }
        }

        /// <summary>
        /// Builds the account list for one tab. When the situation filter is not Tous, the service
        /// returns account ids for the account and date range, with a flag set to true for Soldes.
        /// That id list stays null for Tous or when the call fails, and it is passed as is to
        /// FiltrerCompteRule. The accounts of the open exercise for the end date are then filtered,
        /// sorted by account number and mapped to id, number and label. Without an open exercise
        /// the list is empty.
        /// </summary>
        private List<CompteLettrageUI> ChargerListeCompte(bool pourLettrage)
        {
            List<Compte> comptes = new List<Compte>();
            FiltreLettrage filtre = Filtres.Entity.FiltreLettrage;
            List<Guid> listeCompteIdSoldes = null;

            if (filtre.SituationCompte != TypeSituationCompte.Tous)
            {
                BusinessResult<List<Guid>> comptesSoldes = ServiceProviderHelper<IConsultationLettrageService>.Instance.ChargerCptLettrSoldes(
                    DossierId, filtre.CompteDebut, filtre.CompteFin, filtre.DateDebut, filtre.DateFin,
                    filtre.SituationCompte == TypeSituationCompte.Soldes);

                if (CheckBusinessResult(comptesSoldes))
                {
                    listeCompteIdSoldes = comptesSoldes.Value;
                }
            }

            Guid? exerciceId = ObtenirExerciceDepuisDateFinFiltre(filtre.DateFin);
            if (exerciceId.HasValue)
            {
                BusinessResult<IEnumerable<Compte>> resultat = InstanceFor(LettrageDataProvider.Description).ChargerListeCompte(DossierId, exerciceId.Value, pourLettrage, null);
                if (CheckBusinessResult(resultat))
                {
                    // Filters with the current filter and the id list above, then sorts by account
                    // number so both tabs list accounts in the same order.
                    comptes = resultat.Value
                        .Where(cpt => FiltreLettrageRules.FiltrerCompteRule(Filtres.Entity.FiltreLettrage, listeCompteIdSoldes, cpt))
                        .OrderBy(cpt => cpt.CompteInfosBase.Compte)
                        .ToList();
                }

                return comptes.ConvertAll(cpt => new CompteLettrageUI
                {
                    Id = cpt.Id,
                    Compte = cpt.CompteInfosBase.Compte,
                    Libelle = cpt.CompteInfosExercice.Libelle
                });
            }
            return new List<CompteLettrageUI>();
        }

        #endregion

        #region Anomalies

        /// <summary>
        /// Creates a fresh anomalies entity with its own key and an empty list.
        /// </summary>
        private static AnomaliesLettrageUI InitialiserAnomaliesLettrageUI()
        {
            return new AnomaliesLettrageUI
            {
                Key = Guid.NewGuid(),
                ListeAnomalies = new List<MvtLettrageAuto>()
            };
        }

        /// <summary>
        /// Created on first access; its handlers are wired only here.
        /// </summary>
        public WaitControllerAsync<ParamProgressAnomalies> WaitControllerAnomaliesAsync
        {
            get
            {
                if (_waitControllerAnomaliesAsync == null)
                {
                    _waitControllerAnomaliesAsync = new WaitControllerAsync<ParamProgressAnomalies>();
                    _waitControllerAnomaliesAsync.DoWork += WaitControllerAnomaliesAsync_TraitementAsync;
                    _waitControllerAnomaliesAsync.Canceled += WaitControllerAnomaliesAsync_Canceled;
                    _waitControllerAnomaliesAsync.Finished += WaitControllerAnomaliesAsync_Finished;
                }
                return _waitControllerAnomaliesAsync;
            }
        }

        /// <summary>
        /// Runs when the anomaly job ends. The Canceled handler enabled the wait status, so a
        /// canceled run disables it here. A non-null result goes through CheckBusinessResult. In
        /// every case the busy flag is cleared and the list refreshed, and the completion message
        /// appears only when the run was not canceled.
        /// </summary>
        private void WaitControllerAnomaliesAsync_Finished(object sender, WaitFinishedEventArgs e)
        {
            if (e.IsCanceled)
            {
                Wait.DisableWaitStatus();
            }

            if (e.Result != null)
            {
                CheckBusinessResult(e.Result);
            }

            this.AnomaliesLettrageUI.EstDelettrageEnCours = false;
            this.AnomaliesLettrageUI.ActualiserOngletAnomalies(Filtres, DossierId, OngletSelectionne);

            if (!e.IsCanceled)
            {
                DialogBox.ShowMessage(ApplicationResources.Instance.GetString(RESOURCES_CONTEXT + ".MsgTraitementTermine"), MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Paired with the DisableWaitStatus in the Finished handler, which runs when IsCanceled is
        /// set.
        /// </summary>
        private void WaitControllerAnomaliesAsync_Canceled(object sender, EventArgs e)
        {
            Wait.EnableWaitStatus();
        }

        /// <summary>
        /// Sends the selected ids in batches of TAILLE_PAQUET_GUIDS and checks for cancellation
        /// before each batch. Example: 2500 ids give batches starting at indexes 0, 1000 and 2000,
        /// holding 1000, 1000 and 500 ids and reported as progress 1, 2 and 3. Batch results are
        /// merged, so an error does not stop later batches. An empty list produces an
        /// AucuneAnomalie error instead.
        /// </summary>
        private void WaitControllerAnomaliesAsync_TraitementAsync(object sender, WaitWorkEventArgs<ParamProgressAnomalies> e)
        {
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            BusinessResult resultat = new BusinessResult();

            if (e.Param.ListeAnomalies.Count > 0)
            {
                int nbAnomalies = e.Param.ListeAnomalies.Count;
                int numeroPaquet = 0;
                for (int index = 0; index < nbAnomalies; index += TAILLE_PAQUET_GUIDS)
                {
                    if (e.Param.Controller.IsCanceled)
                    {
                        e.Cancel = true;
                        return;
                    }

                    numeroPaquet++;
                    e.Param.Controller.ProgressTo(numeroPaquet, "");
                    resultat.Merge(ServiceProviderHelper<ILettrageService>.Instance.DelettrerAnomalies(
                        e.Param.DossierId,
                        e.Param.ListeAnomalies.Skip(index).Take(TAILLE_PAQUET_GUIDS).ToList()));
                }
                e.Result = resultat;
                return;
            }

            resultat.AddError(() => this.AnomaliesLettrageUI.ListeAnomalies, BusinessErrorKindsCompta.Lettrage.AucuneAnomalie, LettrageErrorsCodes.AucuneAnomalie);
            e.Result = resultat;
        }

        #endregion

        #region Délettrage

        private static DelettrageUI InitialiserDelettrageUI()
        {
            return DelettrageUIRules.InitialiserDelettrageUI();
        }

        /// <summary>
        /// Created on first access. Finished may reuse this same controller for a second pass over
        /// the set-aside accounts.
        /// </summary>
        public WaitControllerAsync<ParamProgressDelettrage> WaitControllerDelettrageAsync
        {
            get
            {
                if (_waitControllerDelettrageAsync == null)
                {
                    _waitControllerDelettrageAsync = new WaitControllerAsync<ParamProgressDelettrage>();
                    _waitControllerDelettrageAsync.DoWork += WaitControllerDelettrageAsync_TraitementAsync;
                    _waitControllerDelettrageAsync.Canceled += WaitControllerDelettrageAsync_Canceled;
                    _waitControllerDelettrageAsync.Finished += WaitControllerDelettrageAsync_Finished;
                }
                return _waitControllerDelettrageAsync;
            }
        }

        /// <summary>
        /// Paired with the DisableWaitStatus in the Finished handler for canceled runs.
        /// </summary>
        private void WaitControllerDelettrageAsync_Canceled(object sender, EventArgs e)
        {
            Wait.EnableWaitStatus();
        }

        /// <summary>
        /// Clears the busy flag, then stops on cancellation, a missing result or a failed check.
        /// The worker returns the accounts it set aside because they have letters outside the date
        /// range. An empty list means the job is done. Otherwise the user answers Yes or No, and
        /// the same controller restarts on just those accounts with DelettrerMvtsHorsIntervalle
        /// set, so the second pass skips the check.
        /// </summary>
        private void WaitControllerDelettrageAsync_Finished(object sender, WaitFinishedEventArgs e)
        {
            if (e.IsCanceled)
            {
                Wait.DisableWaitStatus();
            }

            this.DelettrageUI.EstDelettrageEnCours = false;

            if (e.IsCanceled || e.Result == null || !CheckBusinessResult(e.Result))
            {
                return;
            }

            BusinessResult<List<Guid>> resultat = e.Result as BusinessResult<List<Guid>>;
            if (resultat.IsSuccess && resultat != null)
            {
                if (resultat.Value.Count == 0)
                {
                    DialogBox.ShowMessage(RESOURCES_CONTEXT + ".MsgDelettrageTermine", MessageBoxButton.OK);
                    return;
                }

                // Comptes ayant des lettrages hors intervalle : on demande à l'utilisateur s'il faut les délettrer.
                WaitControllerAsync<ParamProgressDelettrage> controller = sender as WaitControllerAsync<ParamProgressDelettrage>;
                if (controller != null)
                {
                    FiltreLettrage filtre = Filtres.Entity.FiltreLettrage;
                    Guid? exerciceId = ObtenirExerciceDepuisDateFinFiltre(filtre.DateFin);
                    if (exerciceId.HasValue)
                    {
                        ParamProgressDelettrage parametre = new ParamProgressDelettrage(controller)
                        {
                            DossierId = DossierId,
                            ExerciceId = exerciceId.Value,
                            ListeCompteId = resultat.Value,
                            CritereDelettrage = this.DelettrageUI.CritereDelettrage.Entity,
                            DateDebut = filtre.DateDebut,
                            DateFin = filtre.DateFin,
                            DelettrerMvtsHorsIntervalle = DialogBox.ShowMessage(RESOURCES_CONTEXT + ".DelettrerMvtsHorsIntervalle", MessageBoxButton.YesNo) == MessageBoxResult.Yes
                        };

                        // Marked busy again for the second pass, before Start, after the flag was
                        // cleared above.
                        this.DelettrageUI.EstDelettrageEnCours = true;
                        controller.Start(WaitOptions.Cancelable, 100, "", parametre);
                    }
                }
            }
        }

        /// <summary>
        /// Consumes ListeCompteId in batches of TAILLE_PAQUET_GUIDS_COMPTES until the list is
        /// empty, the job is canceled or an error is merged. e.Cancel is refreshed from the
        /// controller at each test. Progress is the percentage of accounts taken so far. With zero
        /// accounts the loop never runs, so no division by zero occurs.
        /// </summary>
        private void WaitControllerDelettrageAsync_TraitementAsync(object sender, WaitWorkEventArgs<ParamProgressDelettrage> e)
        {
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();

            int nbComptes = e.Param.ListeCompteId.Count;
            BusinessResult<List<Guid>> resultat = new BusinessResult<List<Guid>>();
            List<Guid> listeCompteHorsIntervalle = new List<Guid>();

            while (!(e.Cancel = e.Param.Controller.IsCanceled) && resultat.IsSuccess && e.Param.ListeCompteId.Count > 0)
            {
                List<Guid> paquet = new List<Guid>();
                paquet.AddRange(e.Param.ListeCompteId.Take(TAILLE_PAQUET_GUIDS_COMPTES));
                // Removing the batch from the parameter's own list is what moves the loop forward.
                e.Param.ListeCompteId.RemoveRange(paquet);

                bool existeLettrageHorsIntervalle = false;
                // This check runs only in the first pass, where the service reports whether the
                // batch has letters outside the date range. A true answer sets the whole batch
                // aside for the user's decision instead of unlettering it.
                if (!e.Param.DelettrerMvtsHorsIntervalle.HasValue)
                {
                    BusinessResult<bool> verification = ServiceProviderHelper<ILettrageService>.Instance.VerifierExistenceLettrHorsInterv(
                        e.Param.DossierId, paquet, e.Param.CritereDelettrage, e.Param.DateDebut, e.Param.DateFin);
                    resultat.Merge(verification);
                    existeLettrageHorsIntervalle = resultat.IsSuccess && verification.Value;
                }

                // Unlettering runs when nothing lies outside the range, or when the user has
                // already decided. In the first pass the value sent is true.
                if (!existeLettrageHorsIntervalle || e.Param.DelettrerMvtsHorsIntervalle.HasValue)
                {
                    resultat.Merge(ServiceProviderHelper<ILettrageService>.Instance.DelettrerEnMasseParComptes(
                        e.Param.DossierId, e.Param.ExerciceId, paquet, e.Param.CritereDelettrage, e.Param.DateDebut, e.Param.DateFin,
                        e.Param.DelettrerMvtsHorsIntervalle ?? true));
                }
                else
                {
                    listeCompteHorsIntervalle.AddRange(paquet);
                }

                // Example: 120 accounts leave 70, 20 and then 0 after successive batches. That
                // gives 50*100/120 = 41, 100*100/120 = 83 and then 100 percent.
                e.Param.Controller.ProgressTo((nbComptes - e.Param.ListeCompteId.Count) * 100 / nbComptes);
            }

            // The set-aside accounts are returned even when an error stopped the loop. Finished
            // reads them only after the result passes its check.
            resultat.Value = listeCompteHorsIntervalle;
            e.Result = resultat;
        }

        #endregion

        #region Lettrage automatique

        /// <summary>
        /// Loads the preferences for the default context's enterprise id. It uses their
        /// MontantEcartReglementAuto (0 when unset), the command-line origin flag and whether the
        /// current dossier is GCGI. Returns null when the preference load fails its check.
        /// </summary>
        private LettrageAutoUI InitialiserLettrageAutoUI()
        {
            BusinessResult<CO_PrefLettrage> preferences = InstanceFor(LettragePrefDataProvider.Description).ChargerSynthese(EntreeComptaUIContext.DefaultContext.IdEntreprise);
            if (CheckBusinessResult(preferences))
            {
                return LettrageUIRules.InitialiserLettrageAutoUI(
                    preferences.Value.MontantEcartReglementAuto.GetValueOrDefault(),
                    EstOrigineGCGI,
                    DossierRules.EstDossierGCGI(InstanceFor(ContextDossierCourant.Description).DossierCourant));
            }
            return null;
        }

        /// <summary>
        /// Marks lettering as running before Start, so the commands and rights lock at once. The
        /// progress maximum comes from the parameter's AvancementTotal.
        /// </summary>
        private void DemarrerRechercheLettrageAuto(ParamProgressLettrage parametre)
        {
            this.LettrageAutoUI.EstLettrageAutomatiqueEnCours = true;
            WaitControllerRechercherLettrageAsync.Start(WaitOptions.Cancelable, parametre.AvancementTotal, string.Empty, parametre);
        }

        public WaitControllerAsync<ParamProgressLettrage> WaitControllerRechercherLettrageAsync
        {
            get
            {
                if (_waitControllerRechercherLettrageAsync == null)
                {
                    _waitControllerRechercherLettrageAsync = new WaitControllerAsync<ParamProgressLettrage>();
                    _waitControllerRechercherLettrageAsync.DoWork += WaitControllerRechercherLettrageAsync_TraitementAsync;
                    _waitControllerRechercherLettrageAsync.Canceled += WaitControllerRechercherLettrageAsync_Canceled;
                    _waitControllerRechercherLettrageAsync.Finished += WaitControllerRechercherLettrageAsync_Finished;
                }
                return _waitControllerRechercherLettrageAsync;
            }
        }

        private void WaitControllerRechercherLettrageAsync_Canceled(object sender, EventArgs e)
        {
            Wait.EnableWaitStatus();
        }

        /// <summary>
        /// Handles how a search ends. For CompteEquilibreVolumineux it shows a message with the
        /// account number and ends. For AttenteConfirmation with a proposal it pauses: the progress
        /// text is restored, the worker's parameter becomes the resume context, and the proposal is
        /// shown. The running flag is set back to true, so the screen stays locked for the
        /// confirmation commands. A result without a status ends silently, and any other status
        /// shows the completion message.
        /// </summary>
        private void WaitControllerRechercherLettrageAsync_Finished(object sender, WaitFinishedEventArgs e)
        {
            if (e.IsCanceled)
            {
                Wait.DisableWaitStatus();
            }

            // Cleared first, so that every exit, including cancellation and errors, leaves no
            // proposal and no running flag unless the confirmation branch below sets them again.
            this.LettrageAutoUI.LettrageEnCours = null;
            this.LettrageAutoUI.EstLettrageAutomatiqueEnCours = false;

            if (e.IsCanceled)
            {
                return;
            }

            BusinessResult resultat = e.Result;
            if (resultat == null || !CheckBusinessResult(resultat))
            {
                return;
            }

            BusinessResult<ResultatProgressLettrage> resultatLettrage = e.Result as BusinessResult<ResultatProgressLettrage>;
            if (!resultatLettrage.IsSuccess || resultatLettrage == null || resultatLettrage.Value == null
                || !resultatLettrage.Value.StatutFinTraitement.HasValue)
            {
                return;
            }

            ResultatProgressLettrage resultatProgress = resultatLettrage.Value;

            if (resultatProgress.StatutFinTraitement == ArretTraitementLettrage.CompteEquilibreVolumineux)
            {
                this.LettrageAutoUI.LettrageEnCours = null;
                string numeroCompte = resultatProgress.ConfirmationContexteReprise.CompteEnCours.CompteInfosBase.Compte;
                DialogBox.ShowMessage(RESOURCES_CONTEXT + ".MsgLettrageTermineEquilibreVolumineu", MessageBoxButton.OK, numeroCompte);
                return;
            }

            if (resultatProgress.StatutFinTraitement == ArretTraitementLettrage.AttenteConfirmation && resultatProgress.LerttrageTrouve != null)
            {
                // Étape de confirmation : on conserve le contexte pour la reprise.
                WaitControllerAsync<ParamProgressLettrage> controller = sender as WaitControllerAsync<ParamProgressLettrage>;
                if (controller != null)
                {
                    string numeroCompte = resultatProgress.ConfirmationContexteReprise.CompteEnCours.CompteInfosBase.Compte;
                    int avancement = resultatProgress.ConfirmationContexteReprise.AvancementEnCours;
                    string statut = resultatProgress.ConfirmationContexteReprise.StatutProgressCompte;
                    controller.ProgressTo(avancement, string.Format(CultureInfo.CurrentUICulture, statut, numeroCompte));
                }

                ConfirmationContexteReprise = resultatProgress.ConfirmationContexteReprise;
                this.LettrageAutoUI.LettrageEnCours = resultatProgress.LerttrageTrouve;
                this.LettrageAutoUI.EstLettrageAutomatiqueEnCours = true;
                return;
            }

            // Lists the accounts the worker stopped at TempsMaxAtteint, each with its number and
            // label, after the completion text.
            StringBuilder message = new StringBuilder();
            message.Append(ApplicationResources.Instance.GetString(RESOURCES_CONTEXT + ".MsgLettrageTermine"));
            if (resultatProgress.ListeCompteInterrompu != null && resultatProgress.ListeCompteInterrompu.Count != 0)
            {
                message.AppendLine();
                message.AppendLine(ApplicationResources.Instance.GetString(RESOURCES_CONTEXT + ".MsgLettrageTermineAvecInterruption"));
                resultatProgress.ListeCompteInterrompu.ForEach(cpt =>
                    message.AppendFormatLine("{0} : {1}", new object[] { cpt.CompteInfosBase.Compte, cpt.CompteInfosExercice.Libelle }));
            }
            DialogBox.ShowMessage(message.ToString(), MessageBoxButton.OK);
        }

        /// <summary>
        /// Runs the search account by account and method by method. It calls RechercherLettrageAuto
        /// repeatedly until it returns a status, an error occurs or the job is canceled. All
        /// progress is kept in e.Param, which is returned as the resume context. A restart after a
        /// confirmation therefore continues from the same account and method, with the updated
        /// code, positions and exclusions.
        /// </summary>
        private void WaitControllerRechercherLettrageAsync_TraitementAsync(object sender, WaitWorkEventArgs<ParamProgressLettrage> e)
        {
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();

            BusinessResult<ResultatProgressLettrage> resultat = new BusinessResult<ResultatProgressLettrage>();
            resultat.Value = new ResultatProgressLettrage();

            // Reprise éventuelle à partir du compte en cours.
            List<Compte> comptes = e.Param.ListeComptes
                .SkipWhile(cpt => e.Param.CompteEnCours != null && cpt != e.Param.CompteEnCours)
                .ToList();

            // On resume, the accounts before CompteEnCours are skipped. Example: accounts A, B and
            // C with CompteEnCours B give B and C; B keeps its saved state, while C is reset on
            // entry. With CompteEnCours null, all accounts are processed.
            foreach (Compte compte in comptes)
            {
                // Each new account is reset. Its time budget is DureeAttenteParCompte minutes when
                // that limit is on and confirmation is off, and unlimited otherwise. The method
                // goes back to Aucune, and the starting letter code is null when
                // EstRepriseLettrageCompte is set, otherwise CodeLettrageDebut.
                if (e.Param.CompteEnCours == null || compte != e.Param.CompteEnCours)
                {
                    e.Param.CompteEnCours = compte;
                    e.Param.TempsRestantSurCompteEnCours = e.Param.LettrageAutoUI.EstDureeAttenteParCompteActif && !e.Param.LettrageAutoUI.EstConfirmationLettrage
                        ? new TimeSpan(0, e.Param.LettrageAutoUI.DureeAttenteParCompte, 0)
                        : TimeSpan.MaxValue;
                    e.Param.MethodeLettrageEnCours = MethodeLettrage.Aucune;
                    e.Param.InfosContexteLettrageAuto.NouveauCodeLettrage = e.Param.LettrageAutoUI.CriteresLettrage.EstRepriseLettrageCompte
                        ? null
                        : e.Param.LettrageAutoUI.CriteresLettrage.CodeLettrageDebut;
                }

                // Reprise éventuelle à partir de la méthode en cours.
                List<MethodeLettrage> methodes = e.Param.ListeMethodeLettrage
                    .SkipWhile(mtde => e.Param.MethodeLettrageEnCours != MethodeLettrage.Aucune && mtde != e.Param.MethodeLettrageEnCours)
                    .ToList();

                // Methods resume the same way: with MethodeLettrageEnCours Aucune every method
                // runs; otherwise the methods before the saved one are skipped.
                foreach (MethodeLettrage methode in methodes)
                {
                    // A new method starts without positions or exclusions and clears the previous
                    // status, so a FinMethode from the last method does not stop this loop.
                    if (methode != e.Param.MethodeLettrageEnCours)
                    {
                        e.Param.MethodeLettrageEnCours = methode;
                        e.Param.InfosContexteLettrageAuto.Positions = null;
                        e.Param.InfosContexteLettrageAuto.MvtExclus = null;
                        resultat.Value.StatutFinTraitement = null;
                    }

                    // Methods that cannot run on this account are skipped without any service
                    // call.
                    if (LettrageRules.EstLettrAutoSurCptPossible(methode, compte, e.Param.LettrerMvtOrigineGcGi))
                    {
                        e.Param.Controller.ProgressTo(e.Param.AvancementEnCours, string.Format(CultureInfo.CurrentUICulture, e.Param.StatutProgressCompte, compte.CompteInfosBase.Compte));

                        // Counts consecutive timeouts; it is reset after each successful call.
                        int nbTimeOut = 0;
                        while (resultat.IsSuccess
                               && !resultat.Value.StatutFinTraitement.HasValue
                               && !(e.Cancel = e.Param.Controller.IsCanceled))
                        {
                            BusinessResult<RetourLettrageAuto> retour = null;
                            DateTime debut = DateTime.Now;
                            try
                            {
                                // The service's own time limit is derived from the account's
                                // remaining budget and from
                                // CalculLettrageRules.TempsMaxServiceLettrageAuto.
                                e.Param.InfosContexteLettrageAuto.DureeMaxAvantArretService = CalculLettrageRules.ObtenirTempsTraitementService(e.Param.TempsRestantSurCompteEnCours, CalculLettrageRules.TempsMaxServiceLettrageAuto);
                                retour = ServiceProviderHelper<ILettrageService>.Instance.RechercherLettrageAuto(
                                    e.Param.DossierId,
                                    e.Param.ExerciceId,
                                    compte.Id,
                                    methode,
                                    e.Param.LettrageAutoUI.CriteresLettrage,
                                    e.Param.DateDebutRecherche,
                                    e.Param.DateFinRecherche,
                                    true,
                                    e.Param.CodeCollaborateur,
                                    e.Param.InfosContexteLettrageAuto,
                                    e.Param.LettrageAutoUI.EstConfirmationLettrage,
                                    e.Param.TailleNoCompte);
                                nbTimeOut = 0;
                            }
                            catch (TimeoutException)
                            {
                                // Un seul nouvel essai en cas de dépassement de délai.
                                nbTimeOut++;
                                // After a first timeout the call is retried silently. A second
                                // consecutive timeout merges a TimeOutCompte error with the
                                // account number, which ends both loops.
                                if (nbTimeOut > 1)
                                {
                                    retour = new BusinessResult<RetourLettrageAuto> { Value = new RetourLettrageAuto() };
                                    retour.AddError(BusinessErrorKindsCompta.Lettrage.TimeOutCompte, LettrageErrorsCodes.TimeOutCompte, compte.CompteInfosBase.Compte);
                                }
                            }

                            // On success, the service's new code, exclusions and positions are
                            // carried into the context for the next call. Its status and proposal
                            // are copied into the result.
                            if (retour != null)
                            {
                                resultat.Merge(retour);
                                if (resultat.IsSuccess)
                                {
                                    e.Param.InfosContexteLettrageAuto.NouveauCodeLettrage = retour.Value.NouveauCodeLettrage;
                                    e.Param.InfosContexteLettrageAuto.MvtExclus = retour.Value.MvtExclus;
                                    e.Param.InfosContexteLettrageAuto.Positions = retour.Value.Positions;
                                    resultat.Value.StatutFinTraitement = retour.Value.StatutFinTraitement;
                                    resultat.Value.LerttrageTrouve = retour.Value.PropositionLettrage;
                                }
                            }

                            // The elapsed time is deducted from the account's budget, clamped at
                            // zero. Example: with 5 minutes left, a 2-minute call leaves 3 minutes
                            // and a 7-minute call leaves 0.
                            TimeSpan duree = DateTime.Now - debut;
                            e.Param.TempsRestantSurCompteEnCours = duree < e.Param.TempsRestantSurCompteEnCours
                                ? e.Param.TempsRestantSurCompteEnCours - duree
                                : TimeSpan.Zero;

                            // A TempsMaxAtteint from the service is ignored while the account
                            // still has budget, and the loop calls again. It stands only once the
                            // budget is spent, so with an unlimited budget it is cleared each
                            // time.
                            if (resultat.Value.StatutFinTraitement == ArretTraitementLettrage.TempsMaxAtteint
                                && e.Param.TempsRestantSurCompteEnCours > TimeSpan.Zero)
                            {
                                resultat.Value.StatutFinTraitement = null;
                            }
                        }
                    }

                    // Leaves the method loop on an error, a cancellation, or any status other than
                    // FinMethode, for example a pending confirmation.
                    if (!resultat.IsSuccess || e.Cancel)
                    {
                        break;
                    }

                    if (resultat.Value.StatutFinTraitement.HasValue
                        && resultat.Value.StatutFinTraitement.Value != ArretTraitementLettrage.FinMethode)
                    {
                        break;
                    }
                }

                // An account that ran out of time is recorded once in ListeCompteInterrompu for
                // the final message.
                if (resultat.Value.StatutFinTraitement == ArretTraitementLettrage.TempsMaxAtteint)
                {
                    if (resultat.Value.ListeCompteInterrompu == null)
                    {
                        resultat.Value.ListeCompteInterrompu = new List<Compte>();
                    }
                    if (!resultat.Value.ListeCompteInterrompu.Contains(compte))
                    {
                        resultat.Value.ListeCompteInterrompu.Add(compte);
                    }
                }

                if (!resultat.IsSuccess || e.Cancel)
                {
                    break;
                }

                // Moves on to the next account after FinMethode or TempsMaxAtteint. Any other
                // status, such as AttenteConfirmation, stops the run and hands control to
                // Finished.
                if (resultat.Value.StatutFinTraitement.HasValue
                    && resultat.Value.StatutFinTraitement.Value != ArretTraitementLettrage.FinMethode
                    && resultat.Value.StatutFinTraitement.Value != ArretTraitementLettrage.TempsMaxAtteint)
                {
                    break;
                }
            }

            // The updated parameter is returned so that Finished can keep it as
            // ConfirmationContexteReprise.
            resultat.Value.ConfirmationContexteReprise = e.Param;
            e.Result = resultat;
        }

        /// <summary>
        /// Checks the preferences that EstGestionODEcart needs: the journal and the debit and
        /// credit accounts must be set and found in the open exercise of the end date. Each unset
        /// value adds its own error, so several can be reported together. A not-found error is
        /// added only while no error exists yet, because each one is tested after a merge and
        /// together with resultat.IsSuccess. When the end date has no open exercise, nothing is
        /// checked.
        /// </summary>
        private bool VerifierPreferencesPourOdEcart()
        {
            BusinessResult resultat = new BusinessResult();
            Guid? exerciceId = ObtenirExerciceDepuisDateFinFiltre(Filtres.FiltreLettrage.DateFin.Value);
            if (exerciceId.HasValue)
            {
                BusinessResult<CO_PrefLettrage> preferences = InstanceFor(LettragePrefDataProvider.Description).ChargerSynthese(DossierId);
                resultat.Merge(preferences);

                if (resultat.IsSuccess && preferences.Value != null)
                {
                    if (string.IsNullOrEmpty(preferences.Value.JournalEcritureEcart))
                    {
                        resultat.AddError(BusinessErrorKindsCompta.Lettrage.JournalOdEcartNonParametre, LettrageErrorsCodes.JournalOdEcartNonParametre);
                    }
                    else
                    {
                        BusinessResult<Journal> journal = InstanceFor(JournalDataProvider.Description).ChargerJournal(DossierId, exerciceId.Value, preferences.Value.JournalEcritureEcart);
                        resultat.Merge(journal);
                        if (resultat.IsSuccess && journal.Value == null)
                        {
                            resultat.AddError(BusinessErrorKindsCompta.Lettrage.JournalOdEcartIntrouvable, LettrageErrorsCodes.JournalOdEcartIntrouvable, preferences.Value.JournalEcritureEcart);
                        }
                    }

                    if (string.IsNullOrEmpty(preferences.Value.CompteEcartReglementDebit))
                    {
                        resultat.AddError(BusinessErrorKindsCompta.Lettrage.CptEcartRglmntDebitNonParametre, LettrageErrorsCodes.CptEcartRglmntDebitNonParametre);
                    }
                    else
                    {
                        BusinessResult<Compte> compteDebit = InstanceFor(CompteDataProvider.Description).ChargerCreerCompteParNumero(DossierId, exerciceId.Value, preferences.Value.CompteEcartReglementDebit, InstanceFor(ContextDossierCourant.Description).TailleNumeroCompte);
                        resultat.Merge(compteDebit);
                        if (resultat.IsSuccess && compteDebit.Value == null)
                        {
                            resultat.AddError(BusinessErrorKindsCompta.Lettrage.CptEcartRglmntDebitIntrouvable, LettrageErrorsCodes.CptEcartRglmntDebitIntrouvable, preferences.Value.CompteEcartReglementDebit);
                        }
                    }

                    if (string.IsNullOrEmpty(preferences.Value.CompteEcartReglementCredit))
                    {
                        resultat.AddError(BusinessErrorKindsCompta.Lettrage.CptEcartRglmntCreditNonParametre, LettrageErrorsCodes.CptEcartRglmntCreditNonParametre);
                    }
                    else
                    {
                        BusinessResult<Compte> compteCredit = InstanceFor(CompteDataProvider.Description).ChargerCreerCompteParNumero(DossierId, exerciceId.Value, preferences.Value.CompteEcartReglementCredit, ContextDossierCourantHelper.Instance.TailleNumeroCompte);
                        resultat.Merge(compteCredit);
                        if (resultat.IsSuccess && compteCredit.Value == null)
                        {
                            resultat.AddError(BusinessErrorKindsCompta.Lettrage.CptEcartRglmntCreditIntrouvable, LettrageErrorsCodes.CptEcartRglmntCreditIntrouvable, preferences.Value.CompteEcartReglementCredit);
                        }
                    }
                }
            }
            return CheckBusinessResult(resultat);
        }

        #endregion

        #region Vues

        /// <summary>
        /// Applies the default saved view when it holds data. If the view leaves no lettering
        /// method selected, ParReference is chosen for a GCGI origin or dossier, and ParMontant
        /// otherwise.
        /// </summary>
        private void ChargerVueModule()
        {
            Dictionary<string, string> donneesFiltre = VueModule.DonnerFiltreParDefaut();
            if (donneesFiltre != null && donneesFiltre.HasElement())
            {
                LettrageUIRules.LireDicoVueModule(this, donneesFiltre);
                if (Entity.LettrageAutoUI.MethodeLettrageSelectionnes == MethodeLettrage.Aucune)
                {
                    Entity.LettrageAutoUI.MethodeLettrageSelectionnes = EstOrigineGCGI || DossierRules.EstDossierGCGI(InstanceFor(ContextDossierCourant.Description).DossierCourant)
                        ? MethodeLettrage.ParReference
                        : MethodeLettrage.ParMontant;
                }
            }
        }

        /// <summary>
        /// Connects the saved-view events to the business form. The default view is loaded only
        /// when the GCGI command-line origin is off.
        /// </summary>
        public void BrancherVueModule(Lanlavik.Progiciel.Windows.UIForm uiFormMetier)
        {
            VueModule.ActualiserUIFormMetier(uiFormMetier);
            VueModule.ConstruireDonneesFiltre += VueModule_ConstruireDonneesFiltre;
            VueModule.ChargerFiltreVue += VueModule_ChargerFiltreVue;
            if (!EstOrigineGCGI)
            {
                ChargerVueModule();
            }
        }

        /// <summary>
        /// Loading a saved view applies its dictionary to the module, then refreshes it.
        /// </summary>
        private void VueModule_ChargerFiltreVue(object sender, ConstruireDonneesFiltreEventArgs e)
        {
            LettrageUIRules.LireDicoVueModule(this, e.DictionnaireDonnees);
            Refresh();
        }

        /// <summary>
        /// Saving a view stores the dictionary built from the current state. When the build fails,
        /// the event's dictionary is left as it was.
        /// </summary>
        private void VueModule_ConstruireDonneesFiltre(object sender, ConstruireDonneesFiltreEventArgs e)
        {
            BusinessResult<Dictionary<string, string>> donneesFiltre = LettrageUIRules.ConstruireDicoVueModule(this);
            if (CheckBusinessResult(donneesFiltre))
            {
                e.DictionnaireDonnees = donneesFiltre.Value;
            }
        }

        #endregion

        #region Notifications

        /// <summary>
        /// Created on first access and reused for every message sent or received.
        /// </summary>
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

        public void TraiterMessagesRecus()
        {
            NotificationManager.TraiterMessages();
        }

        /// <summary>
        /// Queues the lettering and movement modification messages, then sends them together. It is
        /// called when EstTraitementEnCours sees a job end.
        /// </summary>
        private void NotifierModificationLettrage()
        {
            NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationLettrage);
            NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationMouvement);
            NotificationManager.EnvoyerMessages();
        }

        #endregion
    }
}
