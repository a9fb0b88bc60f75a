/*
 * Provides the shared base for journal-entry input screens. It derives input rights from the
 * global right and the current entry's movements, and resolves the dossier, exercise and analytic
 * preferences from context services. It also builds balance keys and parameters through the UI
 * rules helpers. Rights form a chain: DroitGlobalSaisie feeds DroitSaisieMouvement, and both feed
 * the visibility and command-access properties, with DependOn attributes re-evaluating each
 * derived value when its sources change. View and focus requests go out through events that the
 * hosting form handles, and the State properties expose flags that guard multi-step processing
 * such as automatic validation or VAT splitting. Subclasses supply the window code, the save
 * handler, the automatic-label context and the binding to their business form.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.SaisieImmobilisationWeb;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Host;
using Lanlavik.Rights;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// S'occupe de la saisie des écritures : Initialisation des CurrentItems
    /// Traitements autour des mouvements
    /// Validation et sauvegarde des écritures
    /// </summary>
    public abstract partial class SaisieEcrituresModuleBase : UIListModule<EcritureUI, EcritureUIView, SaisieEcrituresModuleBaseManager>, ISaisieEcrituresModule, INotificationModule, IVueModule
    {
        #region Constantes

        /// <summary>
        /// Code de la commande WebCOM permettant l'affichage de l'ensemble des documents en cohérence avec l'écriture
        /// </summary>
        private const string _cmdInteropWebAttacherDocuments = "AttachementListeDocumentId";

        #endregion

        #region Variables pour les états

        /// <summary>
        /// Exposed read-only through ChangementExoEnCours, which is a plain bool rather than a
        /// State like the other flags.
        /// </summary>
        private bool _changementExoEnCours;
        private bool _viderBrouillard;
        /// <summary>
        /// Protected and starting at false, so derived screens can both read and set it.
        /// </summary>
        protected bool _annulerValidation = false;

        #endregion Variables pour les états

        #region Variables

        /// <summary>
        /// Two separate providers: one for the counterpart account's balance and one for the
        /// movement account's balance.
        /// </summary>
        private BalanceCompteProvider _balanceCompteContrepartieProvider;
        private BalanceCompteProvider _balanceCompteMvtProvider;
        /// <summary>
        /// Contient les informations propres aux onglets
        /// </summary>
        private ContexteSaisieEcriture _contexteSaisieCourant;
        /// <summary>
        /// Contient les informations du paragame pour la Gestion analytique
        /// il est <see langword="null" /> si le paragame n'est pas chargé.
        /// </summary>
        private CO_PrefAnalytique _preferencesAnalytiques;
        /// <summary>
        /// Liste des écritures déjà chargées au début de la saisie
        /// </summary>
        private List<Guid> _listeEcrituresChargeesId;
        /// <summary>
        /// Backing field of RafraichirSaisie; the property has no logic, so setting it has no side
        /// effect here.
        /// </summary>
        private bool rafraichirSaisie = false;
        /// <summary>
        /// Argument d'un événement de recherche rempli à l'intialisation de la saisie selon la position dans la grille précédente
        /// </summary>
        private RechercheJournalEventArgs _rechercheJournalRealisee;
        /// <summary>
        /// Etat de l'écriture avant enregistrement (utilisé avec l'historique)
        /// </summary>
        private EtatEcriture? _etatEcritureEnregistree;
        private LookupHelper _lookupHelperExercice;
        private MouvementUI _mvtTvaEclatement;
        private bool estcontroleAnalytiqueAFaire = false;
        private CO_PrefGenerale _preferencesGenerales;
        #endregion Variables

        #region Variables pour télédocument
        /// <summary>
        /// Nullable, so null stays distinct from an explicit false until a value is assigned.
        /// </summary>
        private bool? _estGestionDocumentEnLigne;
        #endregion

        #region Variables pour Document

        #region AttacherDocument

        private DelegateCommand _attacherListeDocumentEcritureDepuisBannetteCommand;
        private WebInteropForm _pageAttachementDocumentBannette;
        private InfosEmplacementDocumentsGed _cheminGedComptaGene;

        #endregion

        #region Variables pour immobilisation

        private SaisieImmobilisationHelper _saisieImmobilisationHelper;
        
        #endregion

        #region Variables pour Notification

        // ISGCOM-176898
        private NotificationManager _notificationManager;

        #endregion
        private string _deviseBase;

        #endregion

        /// <summary>
        /// Avoir accès aux droits de saisies de l'écriture
        /// </summary>
        public RightType GrilleEcritureMvtRightType
        {
            // Stored through GetValue/SetValue on a registered property rather than a plain field,
            // like DroitGlobalSaisie and JournalMaitreId.
            get { return GetValue(GrilleEcritureMvtRightTypeProperty); }
            set { SetValue(GrilleEcritureMvtRightTypeProperty, value); }
        }

        public RightType DroitGlobalSaisie
        {
            get { return GetValue(DroitGlobalSaisieProperty); }
            set { SetValue(DroitGlobalSaisieProperty, value); }
        }

        /// <summary>
        /// Re-evaluated whenever the global right, the current position or the movement count
        /// changes. For example, adding the first movement to an entry under a global Update right
        /// switches this from ReadOnly to Update.
        /// </summary>
        [DependOn("DroitGlobalSaisie")]
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.Count")]
        public RightType DroitSaisieMouvement
        {
            get
            {
                // Starts at ReadOnly, and any null along the chain keeps that value. So does an
                // empty movement list: a global Update right with a current entry that has 0
                // movements still yields ReadOnly.
                RightType droitSaisieMouvement = RightType.ReadOnly;
                if (this.DroitGlobalSaisie == RightType.Update
                    && this.CurrentItems != null
                    && this.CurrentItems.CurrentItem != null
                    && this.CurrentItems.CurrentItem.ListeMouvement != null
                    && this.CurrentItems.CurrentItem.ListeMouvement.HasElement())
                {
                    droitSaisieMouvement = RightType.Update;
                }
                return droitSaisieMouvement;
            }
        }

        [DependOn("DroitGlobalSaisie")]
        public Visibility DroitGlobalSaisieVisibilite
        {
            get
            {
                // Only Update shows the element; ReadOnly, Hidden and any other right value
                // collapse it.
                if (this.DroitGlobalSaisie == RightType.Update)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Hidden by default; virtual so a derived screen can return another right for the
        /// automatic-label transfer on movements.
        /// </summary>
        public virtual RightType TransfertLibelleAutoMvtRightType
        {
            get { return RightType.Hidden; }
        }

        [DependOn("DroitSaisieMouvement")]
        public Visibility DroitSaisieMouvementVisibilite
        {
            get
            {
                if (this.DroitSaisieMouvement == RightType.Update)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        public Guid JournalMaitreId
        {
            get { return GetValue(JournalMaitreIdProperty); }
            set { SetValue(JournalMaitreIdProperty, value); }
        }

        public ContexteSaisieEcriture ContexteSaisieCourant
        {
            get { return _contexteSaisieCourant; }
            set { _contexteSaisieCourant = value; }
        }

        /// <summary>
        /// Each derived screen supplies its view binding, window code, strategy declarations, save
        /// handling and automatic-label context.
        /// </summary>
        public abstract void BrancherVueModule(UIForm uiFormMetier);

        protected abstract string ObtenirCodeFenetre();

        protected abstract void DeclarerTranslateForStrategies();

        protected abstract void SaveExecutedInterne(object sender, ExecutedEventArgs e);

        public abstract ContexteLibelleAuto ContexteLibelleAuto { get; }

        private bool CommandesAccessiblesParDefaut
        {
            get
            {
                // True only under a global Update right; every other right value disables the
                // default commands.
                if (this.DroitGlobalSaisie == RightType.Update)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Static and read from the default context, so every instance sees the same dossier.
        /// </summary>
        protected static Guid DossierId
        {
            get { return EntreeComptaUIContext.DefaultContext.DossierId; }
        }

        protected Guid ExerciceId
        {
            get
            {
                // Uses the current exercise from the provider when it is set. When it is null or
                // empty, it falls back to the dossier's default exercise.
                if (this.InstanceFor<ExerciceCourantDProvider>(ExerciceCourantDProvider.ExerciceCourantDProviderDescription).DonnerExerciceIdCourant().IsNullOrEmpty())
                {
                    return this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
                }
                else
                {
                    return InstanceFor<ExerciceCourantDProvider>(ExerciceCourantDProvider.ExerciceCourantDProviderDescription).DonnerExerciceIdCourant();
                }
            }
        }

        protected short TailleNoCompte
        {
            // Read from the dossier context on each access, not cached in the module.
            get { return this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte; }
        }

        protected bool EstQualificationRBCollaboratif
        {
            get { return this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstModuleCollaboratifQualificationRelevesBancaireActif; }
        }

        #region Gestion analytique

        /// <summary>
        /// Retourne la propriété GereDecoupe des préférences analytiques
        /// </summary>
        public bool GererDecoupe
        {
            get
            {
                // False when the preferences could not be loaded, and also when GereDecoupe itself
                // has no value.
                if (PreferencesAnalytiques != null) return PreferencesAnalytiques.GereDecoupe.GetValueOrDefault(false);
                return false;
            }
        }

        /// <summary>
        /// Retourne les préférences analytiques
        /// </summary>
        private CO_PrefAnalytique PreferencesAnalytiques
        {
            get
            {
                // Lazy load. The result is stored only when CheckBusinessResult accepts it;
                // otherwise the field stays null and the next access tries the load again.
                if (_preferencesAnalytiques == null)
                {
                    BusinessResult<CO_PrefAnalytique> businessResult = this.InstanceFor<AnalytiquePrefDataProvider>(AnalytiquePrefDataProvider.Description).ChargerSynthese(DossierId);
                    if (this.CheckBusinessResult(businessResult))
                    {
                        _preferencesAnalytiques = businessResult.Value;
                    }
                }

                return _preferencesAnalytiques;
            }
        }

        /// <summary>
        /// Retourne true si le mouvement est contrainte en consultation ou en création sur le droit du mouvement
        /// </summary>
        private bool CommandesMvtAccessiblesParDefaut
        {
            get
            {
                // Follows DroitSaisieMouvement, so movement commands stay disabled until the
                // current entry has at least one movement, even under a global Update right.
                return (this.DroitSaisieMouvement == RightType.Update);
            }
        }

        #endregion

        /// <summary>
        /// Chains to the two-argument constructor with ItemSaveMode, which sets the list module's
        /// save mode.
        /// </summary>
        protected SaisieEcrituresModuleBase(ContexteSaisieEcriture contexte)
            : this(contexte, UIListModuleOptions.ItemSaveMode)
        {
        }

        protected List<MvtInfosLettrage> ListeMvtInfosLettrage
        {
            // Returns the list instance itself, so changes made by callers affect the module's
            // lettering information directly.
            get { return _listeMvtInfosLettrage; }
        }

        public bool RafraichirSaisie
        {
            get
            {
                return this.rafraichirSaisie;
            }

            set
            {
                rafraichirSaisie = value;
            }
        }

        protected EcritureDataProvider EcritureDataProvider
        {
            // Resolved through InstanceFor on every access rather than held in a field.
            get { return InstanceFor<EcritureDataProvider>(EcritureDataProvider.Description); }
        }

        #region Variables propres à CalculerCptBalance

        /// <summary>
        /// Cache des résultats de clcul d'une Balance pour un compte donné sur son mois courant et le précédent
        /// </summary>
        protected Cache<EntityKey, BalanceCompte> CacheResultatCptBalance
        {
            get
            {
                // Resolved through CacheDescription, so it returns whatever cache instance
                // InstanceFor provides for that description.
                return this.InstanceFor<Cache<EntityKey, BalanceCompte>>(CacheDescription);
            }
        }
        #endregion

        #region CreerEntityKeyBalanceCompte

        internal BusinessResult<EntityKey> CreerEntityKeyBalanceCompte(Guid exerciceId, Guid compteId, ModeCalculCptBalance mode, DateTime? datePiece,
                bool moisPrecedent)
        {
            // Starts from an empty EntityKey typed for BalanceCompte and always uses the module's
            // DossierId. The rules helper fills the key and reports problems through the
            // BusinessResult instead of throwing here.
            return SaisieEcrituresUIRulesBase.InitialiserEntityKeyBalanceCompte(new EntityKey(typeof(BalanceCompte)), DossierId, exerciceId,
                compteId, mode, datePiece, moisPrecedent, this.FournisseurDonneesEcriture);
        }

        public BusinessResult<ParamCalculCptBalance> CreerParamCalculCptBalance(Guid dossierId, Guid exerciceId, Guid compteId, ModeCalculCptBalance modeCalcul, DateTime? datePiece, bool moisPrecedent)
        {
            // Unlike CreerEntityKeyBalanceCompte, the dossier is passed in by the caller rather
            // than taken from DossierId.
            return SaisieEcrituresUIRulesBase.CreerParamCalculCptBalance(dossierId, exerciceId,
                compteId, modeCalcul, datePiece, moisPrecedent, this.FournisseurDonneesEcriture);
        }
        #endregion

        #region Vue

        public VueModule VueModule
        {
            get
            {
                // Looked up with the default description on each access.
                return InstanceFor<VueModule>(VueModule.DefaultDescription);
            }
        }

        public string CodeFenetre
        {
            get
            {
                // Delegates to the abstract ObtenirCodeFenetre, so each derived screen defines its
                // own window code.
                return ObtenirCodeFenetre();
            }
        }

        /// <summary>
        /// Valorise les variables relatives au format state en fonction de l'expander en paramètre.
        /// </summary>
        public void ValoriserDonneesFormatState(string nomExpander)
        {
            // Falls back to an empty MainFormatState when no default view exists, so the
            // extraction below never receives null.
            MainFormatState mainFormatState = VueModule.DonnerVueParDefaut();
            if (mainFormatState == null)
            {
                mainFormatState = new MainFormatState();
            }

            // The as cast yields null both when the element is missing and when it is not an
            // extended expander.
            ExtendedExpanderFormatState expanderState = VueHelper.ExtraireElement(mainFormatState, nomExpander) as ExtendedExpanderFormatState;

            // When no matching expander state is found, InfosComplementairesVisible keeps its
            // current value.
            if (expanderState != null)
            {
                InfosComplementairesVisible = expanderState.IsExpanded;
            }
        }

        /// <summary>
        /// Permet de stocker les propriétés de l'expander et de la liste des relevés bancaires
        /// </summary>
        public ContentControlFormatState FormatStateReleveBancaireControl { get; set; }

        public event EventHandler DonnerFormatState;

        /// <summary>
        /// Récupérer le format état de la grille liste écritures
        /// </summary>
        protected void ObtenirFormatState()
        {
            // Raised with null event arguments, so handlers must not rely on the EventArgs
            // parameter.
            if (DonnerFormatState != null)
            {
                DonnerFormatState(this, null);
            }
        }

        public event EventHandler FermerSaisie;
        #endregion

        #region Positionner le focus dans l'écran
        public event EventHandler<PositionnerFocusEcritureEventArgs> PositionnerFocusEcriture;
        public event EventHandler<PositionnerFocusMouvementEventArgs> PositionnerFocusMouvement;

        protected virtual void PositionnerFocusMvt(PositionnerFocusMouvementEventArgs e)
        {
            // The null check avoids a NullReferenceException when no view has subscribed. The
            // method is virtual so derived screens can change how focus requests go out.
            if (this.PositionnerFocusMouvement != null)
            {
                this.PositionnerFocusMouvement(this, e);
            }
        }

        protected void ObtenirFocusGrilleCourante(FocusGrilleCouranteEventArgs e)
        {
            // Same null-checked raise as for movement focus, passing the caller's arguments
            // through unchanged.
            if (FocusGrilleCourante != null)
            {
                FocusGrilleCourante(this, e);
            }
        }
        public event EventHandler<FocusGrilleCouranteEventArgs> FocusGrilleCourante;
        public event EventHandler PositionnerFocusJournalMaitre;
        #endregion Positionner le focus dans l'écran

        #region Gérer les états

        /// <summary>
        /// Each State is exposed getter-only, so callers can read or drive the flag but cannot
        /// replace the instance.
        /// </summary>
        public State ValidationAutoEnCours
        {
            get { return this.validationAutoEnCours; }
        }
        public State ValidationSuiteTabulation
        {
            get { return this.validationSuiteTabulation;}
        }
        public State EcritureValidee
        {
            get { return ecritureValidee; }
        }
        public State EclatementMvtTvaEnCours
        {
            get { return this.eclatementMvtTvaEnCours; }
        }
        public State EclatementHTTvaEnCours
        {
            get { return this.eclatementHTTvaEnCours; }
        }
        public State AjoutMouvementAutoEnCours
        {
            get { return this.ajoutMouvementAutoEnCours; }
        }
        public State AjoutMouvementContrepartieEnCours
        {
            get { return this.ajoutMouvementContrepartieEnCours; }
        }
        public State DemandeAjoutMvtParTabulation
        {
            get { return this.demandeAjoutMvtParTabulation; }
        }
        public State DemandeAjoutMvtSuiteMajRecapTVA
        {
            get { return this.demandeAjoutMvtSuiteMajRecapTVA; }
        }
        public State DemandeMAJLigneTVAAutoLiquidationRecapTVA
        {
            get { return this.demandeMAJLigneTVAAutoLiquidationRecapTVA; }
        }
        public State PreviewAddItemEnCours
        {
            get { return this.previewAddItemEnCours; }
        }
        public State PreviewKeyDownMvtEnCours
        {
            get { return this._previewKeyDownMvtEnCours; }
        }
        /// <summary>
        /// Reflects the private _changementExoEnCours field, which stays false unless the module
        /// sets it.
        /// </summary>
        public bool ChangementExoEnCours
        {
            get { return _changementExoEnCours; }
        }
        public State RembEmpruntContratEnCours
        {
            get { return this.rembEmpruntContratEnCours; }
        }
        
        public State ValidationF11ouMajF12EnCours
        {
            get { return this._validationF11ouMajF12EnCours; }
        }

        /// <summary>
        /// Static, so this flag is shared by every module instance: a duplication or model
        /// initialization started in one screen is visible from all the others.
        /// </summary>
        public static State InitialisationDuplicationOuModeleEnCours
        {
            get { return _initialisationDuplicationOuModeleEnCours; }
        }

        /// <summary>
        /// Also static, so document-based creation in progress is shared across every instance in
        /// the process.
        /// </summary>
        public static State InitialisationCreationSaisieSurDocument
        {
            get { return _initialisationCreationSaisieSurDocument; }
        }

        #endregion
    }
}
