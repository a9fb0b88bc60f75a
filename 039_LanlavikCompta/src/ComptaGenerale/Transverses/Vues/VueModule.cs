/*
 * Manages the saved layouts ("views") of a business form: it finds the view to start from, lets
 * the user switch views from a ribbon lookup or a dialog, and saves, resets and manages views. The
 * current view is cached in _vueEnCours. The VueEnCours getter builds it on demand from the user's
 * default view or the reference-file default, then mirrors it into the Manager's current item and
 * into IdVueLookupRuban. Saving raises events so the owner can supply its format state and filter
 * data. These are merged into one serialized value, sent to IVueService, and the default-view
 * records and local caches are updated. InitializeModuleOwner has to run before most members,
 * because nearly everything reads CodeFenetre through ModuleMetier, which is derived from
 * ModuleOwner. The visual-format paths also need the form passed to ActualiserUIFormMetier.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Rights;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.UIRules;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.UIControls;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Listes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.DataProvider;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using UIContext = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    /// <summary>
    /// Module <see cref="VueUI"/>. 
    /// </summary>
    public class VueModule : UIItemModule<VueUI, VueUIView>
    {
        #region Descriptions

        /// <summary>
        /// Built once in the static constructor with private scope and exposed through
        /// DefaultDescription.
        /// </summary>
        private static readonly ObjectDescription<VueModule> Description;

        /// <summary>
        /// Indique si l'identifiant de la vue a été changé par le lookup du ruban.
        /// </summary>
        private bool estIdChange;

        /// <summary>
        /// Bound to the ribbon lookup; its static Changing handler can veto a new id and its
        /// Changed handler loads the chosen view.
        /// </summary>
        public static readonly ViewValueProperty<VueModule, Guid> IdVueLookupRubanProperty;
        /// <summary>
        /// Each command property below is registered with a static execute handler that reaches the
        /// module instance through e.EntityView.
        /// </summary>
        public static readonly ViewCommandProperty<VueModule> EnregistrerVueCommandProperty;
        public static readonly ViewCommandProperty<VueModule> ReinitialiserCommandProperty;
        public static readonly ViewValueProperty<VueModule, string> InfoBulleVueUtilisateurProperty;
        /// <summary>
        /// Rights read in OnInitialized; EnregistrerRightType also decides what the ribbon button
        /// does through LibelleBoutonVues.
        /// </summary>
        public static readonly ViewValueProperty<VueModule, RightType> GererRightTypeProperty;
        public static readonly ViewValueProperty<VueModule, RightType> EnregistrerRightTypeProperty;
        public static readonly ViewCommandProperty<VueModule> ChargerVueCommandProperty;
        public static readonly ViewCommandProperty<VueModule> GererVuesCommandProperty;
        /// <summary>
        /// Icon and command of the single ribbon view button; they are written as a side effect of
        /// reading LibelleBoutonVues.
        /// </summary>
        public static readonly ViewValueProperty<VueModule, ImageSource> IconeBoutonVuesProperty;
        public static readonly ViewValueProperty<VueModule, ViewCommand> CommandeBoutonVuesProperty;

        /// <summary>
        /// Description par défaut du module.
        /// </summary>
        public static ObjectDescription<VueModule> DefaultDescription
        {
            get { return Description; }
        }

        /// <summary>
        /// Registers every view property once for the type, so all instances share the same static
        /// handlers.
        /// </summary>
        static VueModule()
        {
            Description = new ObjectDescription<VueModule>(ObjectScope.Private);
            IdVueLookupRubanProperty = new ViewValueProperty<VueModule, Guid>(nameof(IdVueLookupRuban));
            EnregistrerVueCommandProperty = new ViewCommandProperty<VueModule>(nameof(EnregistrerVueCommand), EnregistrerVueCommandProperty_Execute);
            ReinitialiserCommandProperty = new ViewCommandProperty<VueModule>(nameof(ReinitialiserCommand), ReinitialiserCommandProperty_Execute);
            InfoBulleVueUtilisateurProperty = new ViewValueProperty<VueModule, string>(nameof(InfoBulleVueUtilisateur));
            GererRightTypeProperty = new ViewValueProperty<VueModule, RightType>(nameof(GererRightType));
            EnregistrerRightTypeProperty = new ViewValueProperty<VueModule, RightType>(nameof(EnregistrerRightType));
            ChargerVueCommandProperty = new ViewCommandProperty<VueModule>(nameof(ChargerVueCommand), ChargerVueCommandProperty_Execute);
            GererVuesCommandProperty = new ViewCommandProperty<VueModule>(nameof(GererVuesCommand), GererVuesCommandProperty_Execute);
            IconeBoutonVuesProperty = new ViewValueProperty<VueModule, ImageSource>(nameof(IconeBoutonVues));
            CommandeBoutonVuesProperty = new ViewValueProperty<VueModule, ViewCommand>(nameof(CommandeBoutonVues));

            // The handlers are static and receive the affected module as e.EntityView, so they
            // never touch another instance's state.
            IdVueLookupRubanProperty.Changed += IdVueLookupRubanProperty_Changed;
            IdVueLookupRubanProperty.Changing += IdVueLookupRubanProperty_Changing;
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        public VueModule()
        {
            // Hooks this instance to the lookup events keyed by IdVueLookupRubanProperty; nothing
            // here unsubscribes them.
            VueLookupModule.LookupEvents[IdVueLookupRubanProperty].Initialize += VueModule_InitializeLookupVue;
            VueLookupModule.LookupEvents[IdVueLookupRubanProperty].Close += VueModule_Close;
        }

        #endregion

        #region Proprietes

        /// <summary>
        /// Le formulaire métier auquel le module est associé.
        /// </summary>
        private UIForm UIFormMetier { get; set; }

        /// <summary>
        /// Flag qui indique si la view est avec un SVG visuel.
        /// </summary>
        private bool EstAvecSvgVisuel { get; set; }

        /// <summary>
        /// Flag qui indique si la view est avec un SVG filtre.
        /// </summary>
        private bool EstAvecSvgFiltre { get; set; }

        /// <summary>
        /// Identifiant de la vue sélectionnée dans le lookup du ruban.
        /// </summary>
        public Guid IdVueLookupRuban
        {
            get { return GetValue(IdVueLookupRubanProperty); }
            // Setting the id runs the Changing handler, which may cancel the change, and then the
            // Changed handler, which loads the view only when the trigger is the default one.
            set { SetValue(IdVueLookupRubanProperty, value); }
        }

        #endregion

        #region Lookup du ruban

        /// <summary>
        /// A la fermeture du lookup, recharge les données du filtre si la vue a changé.
        /// </summary>
        private void VueModule_Close(object sender, CloseLookupModuleEventArgs<FiltreLookupVue> e)
        {
            // estIdChange is raised by the Changed handler only when a different id was actually
            // chosen, so closing the lookup without a change does not reload the filter.
            if (estIdChange)
            {
                // Cleared before reloading so that each real change reloads the filter once.
                estIdChange = false;

                // Only forms with a filter SVG get their filter fields refilled; the data comes
                // from the current view's stored value, or is an empty dictionary when that value
                // is null.
                if (EstAvecSvgFiltre)
                {
                    OnChargerFiltreVue(new ConstruireDonneesFiltreEventArgs
                    {
                        Br = new BusinessResult(),
                        DictionnaireDonnees = DonnerFiltreParDefaut()
                    });
                }
            }
        }

        /// <summary>
        /// Initialise les paramètres du lookup des vues.
        /// </summary>
        private void VueModule_InitializeLookupVue(object sender, InitializeLookupModuleEventArgs<FiltreLookupVue> e)
        {
            // Restricts the lookup to views of the owner's window code.
            e.Params.CodeFenetre = ModuleMetier.CodeFenetre;

            // In a normal file the lookup is scoped to the current collaborator code; in the
            // reference file no user code is set.
            if (!ContexteDossier.EstDossierEtalon)
            {
                e.Params.CodeUtilisateur = UIContext.DefaultContext.CodeCollaborateur;
            }

            // Set explicitly so the lookup does not limit itself to the user's own views.
            e.Params.DoitRamenerSeulementVuesUtilisateur = false;
        }

        /// <summary>
        /// Annule le changement de vue si l'utilisateur refuse d'abandonner ses modifications.
        /// </summary>
        private static void IdVueLookupRubanProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<VueUI>, VueModule, Guid> e)
        {
            // If the user has pending edits they are asked to save or discard them; cancelling, or
            // a failed save, yields an error, so CheckBusinessResult is false and the new id is
            // rejected.
            if (!e.EntityView.CheckBusinessResult(e.EntityView.VerifierModuleSansModification()))
            {
                e.CancelValue = true;
            }
        }

        /// <summary>
        /// Charge et affiche la vue sélectionnée par l'utilisateur.
        /// </summary>
        private static void IdVueLookupRubanProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<VueUI>, VueModule, Guid> e)
        {
            // The wait status is shown first, even when the checks below end up loading nothing.
            Wait.ShowWaitStatus();

            // Reloads only for a genuinely different id set with the default trigger; other
            // triggers leave the displayed view as it is.
            if (!e.CurrentValue.IsEqual(e.OldValue) && e.PropertyChangeTrigger == default(PropertyChangeTrigger))
            {
                // Read and cleared by VueModule_Close when the lookup closes.
                e.EntityView.estIdChange = true;

                // The service takes a list of ids, so the single chosen id is wrapped in a
                // one-element list.
                List<Guid> guids = new List<Guid>();
                guids.Add(e.CurrentValue);

                var brVues = ServiceProviderHelper<IVueService>.Instance.ChargerVuesParId(guids);

                // The first element of the returned list is displayed as the view for the
                // requested id.
                if (e.EntityView.CheckBusinessResult(brVues) && brVues.Value != null)
                {
                    e.EntityView.AfficherVueEnregistree(brVues.Value[0]);
                }
            }
        }

        #endregion

        #region Initialisation

        /// <summary>
        /// Initialise la permission d'enregistrer.
        /// </summary>
        public override void OnInitialized()
        {
            // Fills the VueUI cache before anything reads it; an error is reported through
            // CheckBusinessResult but does not stop initialization.
            base.CheckBusinessResult(DataProviderVueUI.ChargerCache());
            // A function with no right resolved counts as RightType.None.
            EnregistrerRightType = FunctionManagerHelper.GetFunctionRightType(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Preferences.PreferencesVuesParametrageUtilisateur) ?? RightType.None;
            GererRightType = FunctionManagerHelper.GetFunctionRightType(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Preferences.PreferencesVuesGestionVues) ?? RightType.None;

            // In the reference file the save right is forced to ReadOnly whatever the function
            // right says; LibelleBoutonVues then maps ReadOnly to the save button.
            if (ContexteDossier.EstDossierEtalon)
            {
                EnregistrerRightType = RightType.ReadOnly;
            }

            // The base initialization runs last, after both rights are set.
            base.OnInitialized();
        }

        /// <summary>
        /// Actualise le formulaire métier utilisé pour les traitements du user control de la vue.
        /// </summary>
        /// <param name="uiFormMetier">Le formulaire métier.</param>
        public void ActualiserUIFormMetier(UIForm uiFormMetier)
        {
            // Removing the handler before adding it keeps a single subscription when the same form
            // is passed more than once.
            UIFormMetier = uiFormMetier;
            uiFormMetier.Loaded -= UiFormMetier_Loaded;
            uiFormMetier.Loaded += UiFormMetier_Loaded;
        }

        /// <summary>
        /// Place le contrôle de sélection des vues dans le ruban du formulaire métier.
        /// </summary>
        private void UiFormMetier_Loaded(object sender, EventArgs e)
        {
            // Nothing is placed while the form shows a dialog or once the session is closed.
            if (!UIFormMetier.IsDialogShowing && !ApplicationHelper.EstSessionFermee())
            {
                // Returns null when the form has no contextual tabs or no group with the
                // view-management action id.
                ToolBarUIControlAction controlAction = ObtenirLookupToolBarUIControlAction();

                if (controlAction != null)
                {
                    // A new VueRubanControl replaces the action's control on every load of the
                    // form.
                    controlAction.Control = new VueRubanControl();
                }
            }
        }

        /// <summary>
        /// Permet d'initialiser le owner du module.
        /// </summary>
        /// <param name="owner">Le owner du module.</param>
        /// <param name="uIFormMetier">Le formulaire métier.</param>
        /// <param name="estAvecSvgVisuel">Est avec svg de visuel.</param>
        /// <param name="estAvecSvgFiltre">Est avec svg de filtre.</param>
        internal void InitializeModuleOwner(IUIModule owner, UIForm uIFormMetier, bool estAvecSvgVisuel, bool estAvecSvgFiltre)
        {
            // Set first because ModuleMetier, ParentHandlersRepository and
            // VerifierModuleSansModification all go through ModuleOwner.
            ModuleOwner = owner;
            EstAvecSvgVisuel = estAvecSvgVisuel;
            EstAvecSvgFiltre = estAvecSvgFiltre;

            // The form is optional here; without it UIFormMetier stays unset until
            // ActualiserUIFormMetier is called, and the visual save and display paths read it.
            if (uIFormMetier != null)
            {
                ActualiserUIFormMetier(uIFormMetier);
            }

            if (EstAvecSvgVisuel)
            {
                // Lets the owner's manager obtain the current view's format whenever it loads its
                // format state.
                ModuleOwner.Manager.LoadFormatState += ManagerMetier_LoadFormatState;
            }

            // Preloads the user's default view for the current file into the provider; this is
            // skipped when there is no current file or it is the reference file.
            if (ContexteDossier.DossierCourant != null && !ContexteDossier.DossierCourant.EstEtalon)
            {
                base.CheckBusinessResult(DataProviderVueDefautUtilisateur.ChargerVueParDefaut(ModuleMetier.CodeFenetre, UIContext.DefaultContext.UtilisateurId, this.ContexteDossier.DossierCourant.Id));
            }
        }

        #endregion

        #region Events CtrlF4

        /// <summary>
        /// Backing fields for the lazily resolved helpers below.
        /// </summary>
        private ContextDossierCourant _contexteDossier = null;

        private VueDefautUtilisateurDataProvider _dataProviderVueDefautUtilisateur = null;
        private VueUIDataProvider _dataProviderVueUI = null;

        /// <summary>
        /// Contexte du dossier.
        /// </summary>
        private ContextDossierCourant ContexteDossier
        {
            // Resolved with InstanceFor on first access and kept for the module's lifetime; the
            // two data-provider properties below follow the same pattern.
            get
            {
                if (_contexteDossier == null)
                {
                    _contexteDossier = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
                }

                return _contexteDossier;
            }
        }

        /// <summary>
        /// DataProviderVueDefautUtilisateur.
        /// </summary>
        private VueDefautUtilisateurDataProvider DataProviderVueDefautUtilisateur
        {
            get
            {
                if (_dataProviderVueDefautUtilisateur == null)
                {
                    _dataProviderVueDefautUtilisateur = this.InstanceFor<VueDefautUtilisateurDataProvider>(VueDefautUtilisateurDataProvider.Description);
                }

                return _dataProviderVueDefautUtilisateur;
            }
        }

        /// <summary>
        /// DataProviderVueUI.
        /// </summary>
        private VueUIDataProvider DataProviderVueUI
        {
            get
            {
                if (_dataProviderVueUI == null)
                {
                    _dataProviderVueUI = this.InstanceFor<VueUIDataProvider>(VueUIDataProvider.Description);
                }

                return _dataProviderVueUI;
            }
        }

        /// <summary>
        /// Le owner du module.
        /// </summary>
        public IUIModule ModuleOwner { get; private set; }

        /// <summary>
        /// Gestion de l'affichage de la vue par défaut dans le svg visuel.
        /// </summary>
        private void ManagerMetier_LoadFormatState(object sender, FormatStateEventArgs e)
        {
            // Checked again even though the subscription is only made when the flag is set.
            if (EstAvecSvgVisuel)
            {
                MainFormatState mf = DonnerVueParDefaut();

                // When no format can be built, e.MainFormatState is left as the manager set it.
                if (mf != null)
                    e.MainFormatState = mf;
            }
        }

        /// <summary>
        /// Repository des événements.
        /// </summary>
        protected override Lanlavik.ComponentModel.IHandlersRepository ParentHandlersRepository
        {
            // Handlers bubble up to the owner when it implements IHandlersRepository; otherwise
            // there is no parent repository.
            get { return ModuleOwner as Lanlavik.ComponentModel.IHandlersRepository; }
        }

        /// <summary>
        /// Propriété utilitaire sur le owner permettant de simplifier l'interaction avec le module owner.
        /// </summary>
        private IVueModule ModuleMetier
        {
            // Null when the owner does not implement IVueModule; most members dereference it
            // without checking.
            get { return (this.ModuleOwner as IVueModule); }
        }

        /// <summary>
        /// Cached current view; AfficherVueEnregistree and EnregistrerVueModule replace it
        /// directly.
        /// </summary>
        private Vue _vueEnCours = null;

        /// <summary>
        /// This getter has side effects: on a cache miss it calls the services, sets
        /// IdVueLookupRuban and moves the Manager's current item.
        /// </summary>
        private Vue VueEnCours
        {
            get
            {
                BusinessResult brUtilisateur = new BusinessResult();

                // Reloads when nothing is cached or when the cached view belongs to another window
                // code than the owner's current one.
                if (_vueEnCours == null || !string.Equals(_vueEnCours.CodeFenetre, ModuleMetier.CodeFenetre))
                {
                    Vue vueUtilisateur = null;

                    // A normal file starts from the user's default view, and the reference file
                    // starts from the reference default taken from the VueUI cache.
                    if (!ContexteDossier.EstDossierEtalon)
                    {
                        BusinessResult<Vue> brVue = ChargerVueDefautUtilisateur();

                        if (this.CheckBusinessResult(brVue))
                        {
                            vueUtilisateur = brVue.Value;
                        }
                    }
                    else
                    {
                        BusinessResult<Vue> brVue = ChargerVueDefautEtalon();

                        if (this.CheckBusinessResult(brVue))
                        {
                            vueUtilisateur = brVue.Value;
                        }
                    }

                    if (brUtilisateur.IsSuccess && vueUtilisateur != null)
                    {
                        _vueEnCours = vueUtilisateur;

                        // Pushing the id to the ribbon lookup runs the property's Changing and
                        // Changed handlers.
                        this.IdVueLookupRuban = _vueEnCours.Id;
                    }
                    else
                    {
                        // Without a loaded view, a blank view tagged only with the window code is
                        // used, so callers always get a non-null object whose Id is not set here.
                        _vueEnCours = new Vue();
                        _vueEnCours.CodeFenetre = ModuleMetier.CodeFenetre;
                    }

                    // Keeps the Manager's current item aligned with the view just resolved.
                    base.Manager.MoveCurrentTo(VueUITransformation.VueVersVueUI(_vueEnCours));
                }

                return _vueEnCours;
            }
        }

        /// <summary>
        /// Recherche la vue par défaut pour l'utilisateur.
        /// </summary>
        /// <returns>BusinessResult de la vue par défaut.</returns>
        private BusinessResult<Vue> ChargerVueDefautUtilisateur()
        {
            // Both the stored default and the window's view list are merged into br, so a failure
            // in either leaves br.Value null.
            var br = new BusinessResult<Vue>();

            var brVue = RecupereVueDefautUtilisateur();

            var brVues = DataProviderVueUI.ChargerVuesUI(new FiltreVue
            {
                CodeFenetre = ModuleMetier.CodeFenetre,
                LoginUtilisateur = UIContext.DefaultContext.CodeCollaborateur
            });
            br.Merge(brVue);
            br.Merge(brVues);

            // When the user has no stored default or the list is empty, br.Value stays null and
            // VueEnCours falls back to a blank view.
            if (this.CheckBusinessResult(br) && brVue.Value != null && brVues.Value.HasElement())
            {
                // The stored default is kept only if a view with the same Code is still listed and
                // it either has the same creator login or carries a file id equal to the
                // default's; for example, a default with Code "A" by login X matches a listed "A"
                // by X.
                var vueLobjet = brVues.Value.Find(v => string.Equals(v.Code, brVue.Value.Code)
                && (String.Equals(v.LoginCreateur, brVue.Value.LoginCreateur) || (v.DossierId.HasValue && v.DossierId.IsEqual(brVue.Value.DossierId))));

                if (vueLobjet != null)
                {
                    br.Value = brVue.Value;
                }
                else
                {
                    // When the stored default is no longer listed, the reference default is asked
                    // from the service; this is ChargeVueDefautEtalon, not the cache-based
                    // ChargerVueDefautEtalon.
                    brVue = ChargeVueDefautEtalon();

                    if (this.CheckBusinessResult(brVue))
                    {
                        br.Value = brVue.Value;
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Recupere la vue par défaut pour l'utilisateur.
        /// </summary>
        /// <returns>BusinessResult de la vue par défaut.</returns>
        private BusinessResult<Vue> RecupereVueDefautUtilisateur()
        {
            BusinessResult<Vue> brVue;
            // Guid.Empty stands for "no current file" when the provider is queried.
            if (ContexteDossier.DossierCourant != null)
            {
                brVue = DataProviderVueDefautUtilisateur.ChargerVueParDefaut(ModuleMetier.CodeFenetre, UIContext.DefaultContext.UtilisateurId, ContexteDossier.DossierCourant.Id);
            }
            else
            {
                brVue = DataProviderVueDefautUtilisateur.ChargerVueParDefaut(ModuleMetier.CodeFenetre, UIContext.DefaultContext.UtilisateurId, Guid.Empty);
            }

            return brVue;
        }

        /// <summary>
        /// Asks IVueService for the reference default of the window, passing the current file id or
        /// Guid.Empty.
        /// </summary>
        private BusinessResult<Vue> ChargeVueDefautEtalon()
        {
            BusinessResult<Vue> brVue;

            if (ContexteDossier.DossierCourant != null)
            {
                brVue = ServiceProviderHelper<IVueService>.Instance.ChargerVueDefautEtalon(ModuleMetier.CodeFenetre, ContexteDossier.DossierCourant.Id);
            }
            else
            {
                brVue = ServiceProviderHelper<IVueService>.Instance.ChargerVueDefautEtalon(ModuleMetier.CodeFenetre, Guid.Empty);
            }

            return brVue;
        }

        /// <summary>
        /// Recherche la vue par défaut pour le dossier étalon.
        /// </summary>
        /// <returns>BusinessResult de la vue par défaut.</returns>
        private BusinessResult<Vue> ChargerVueDefautEtalon()
        {
            // Picks the reference default from the VueUI cache and then fetches the full Vue from
            // the service.
            var br = new BusinessResult<Vue>();

            // An empty filter returns every cached view, so the window code is matched in the
            // searches below.
            var brVues = DataProviderVueUI.ChargerVuesUI(new FiltreVue());
            br.Merge(brVues);

            if (this.CheckBusinessResult(brVues))
            {
                VueUI vueModif = null;

                // Individual mode uses the EstDefaut flag; any other mode uses
                // EstDefautCollaboratif.
                if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel)
                {
                    vueModif = brVues.Value.Find(v => v.EstDefaut && string.Equals(v.CodeFenetre, ModuleMetier.CodeFenetre));
                }
                else
                {
                    vueModif = brVues.Value.Find(v => v.EstDefautCollaboratif && string.Equals(v.CodeFenetre, ModuleMetier.CodeFenetre));
                }

                // Without a flagged default, the window's view with the lowest Code wins; for
                // example, among codes "B" and "A" it is "A".
                if (vueModif == null && brVues.Value.HasElement())
                {
                    vueModif = brVues.Value.OrderBy(v => v.Code).ToList().Find(v => string.Equals(v.CodeFenetre, ModuleMetier.CodeFenetre));
                }

                if (vueModif != null)
                {
                    // The cache holds VueUI items, so the chosen id is passed to the service to
                    // obtain the Vue.
                    List<Guid> guids = new List<Guid>();
                    guids.Add(vueModif.Id);

                    var brVue = Lanlavik.ServiceModel.ServiceProviderHelper<IVueService>.Instance.ChargerVuesParId(guids);

                    br.Merge(brVue);

                    // If the service returns no element, br.Value stays null.
                    if (this.CheckBusinessResult(brVue) && brVue.Value.HasElement())
                    {
                        br.Value = brVue.Value[0];
                    }
                }
            }

            return br;
        }
        #endregion

        #region Events

        /// <summary>
        /// Evénement pour construire le format state grâce à la durée.
        /// </summary>
        public event EventHandler<ConstruireFormatStateAvantSauvegardeEventArgs> ConstruireFormatStateAvantSauvegarde;

        /// <summary>
        /// Evénement pour construire le format state grâce à la durée.
        /// </summary>
        /// <param name="e">ConstruireFormatStateAvantSauvegardeEventArgs</param>
        private void OnConstruireFormatStateAvantSauvegarde(ConstruireFormatStateAvantSauvegardeEventArgs e)
        {
            // With no subscriber the current format is saved as it is.
            if (ConstruireFormatStateAvantSauvegarde != null)
            {
                ConstruireFormatStateAvantSauvegarde(this, e);
            }
            else
            {
                e.FormatStateASauvegarder = e.MfCourant;
            }
        }

        /// <summary>
        /// Evénement pour construire le format state grâce à la durée.
        /// </summary>
        public event EventHandler<MainFormatStateApresChargementEventArgs> ConstruireMainFormatState;

        /// <summary>
        /// Evénement pour construire le format state grâce à la durée.
        /// </summary>
        /// <param name="e">MainFormatStateApresChargementEventArgs</param>
        private void OnConstruireMainFormatState(MainFormatStateApresChargementEventArgs e)
        {
            // With no subscriber the stored value is parsed directly by
            // VueHelper.ExtraireFormatState.
            if (ConstruireMainFormatState != null)
            {
                ConstruireMainFormatState(this, e);
            }
            else
            {
                MainFormatState mfState = VueHelper.ExtraireFormatState(e.ValeurSerialisee);
                e.FormatState = mfState;
            }
        }

        /// <summary>
        /// Evénement appelé pour déclencher une action après la réinitialisation des vues.
        /// </summary>
        public event EventHandler<EventArgs> FaireApresReinitialiserVue;

        /// <summary>
        /// Evénement appelé pour déclencher une action après la réinitialisation des vues.
        /// </summary>
        /// <param name="e">EventArgs</param>
        private void OnFaireApresReinitialiserVue(EventArgs e)
        {
            // Optional; with no subscriber nothing happens after a reset.
            if (FaireApresReinitialiserVue != null)
            {
                FaireApresReinitialiserVue(this, e);
            }
        }

        /// <summary>
        /// Evénement pour construire les données du filtre form.
        /// </summary>
        public event EventHandler<ConstruireDonneesFiltreEventArgs> ConstruireDonneesFiltre;

        /// <summary>
        /// Evénement pour construire les données du filtre form.
        /// </summary>
        /// <param name="e">ConstruireDonneesFiltreEventArgs</param>
        private void OnConstruireDonneesFiltre(ConstruireDonneesFiltreEventArgs e)
        {
            // With no subscriber the caller's dictionary is left as it was given.
            if (ConstruireDonneesFiltre != null)
            {
                ConstruireDonneesFiltre(this, e);
            }
        }

        /// <summary>
        /// Evénement pour charger les données du filtre dans les champs du filtre.
        /// </summary>
        public event EventHandler<ConstruireDonneesFiltreEventArgs> ChargerFiltreVue;

        /// <summary>
        /// Evénement pour charger les données du filtre dans les champs du filtre.
        /// </summary>
        /// <param name="e">ConstruireDonneesFiltreEventArgs</param>
        private void OnChargerFiltreVue(ConstruireDonneesFiltreEventArgs e)
        {
            // Only subscribers refill the filter fields; there is no fallback.
            if (ChargerFiltreVue != null)
            {
                ChargerFiltreVue(this, e);
            }
        }
        #endregion

        #region EnregistrerVue

        public ViewCommand EnregistrerVueCommand
        {
            get { return GetValue(EnregistrerVueCommandProperty); }
        }

        /// <summary>
        /// Opens the save dialog on the current view; on OK, the stored user default is dropped
        /// when the saved view is that default but is no longer marked default, and then the view
        /// is saved.
        /// </summary>
        private static void EnregistrerVueCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<VueModule> e)
        {
            VueUI vueModif;

            // Affichage du formulaire d'enregistrement
            DialogResult result = UIFormProxy<EnregistrerVueFormProxy>.Instance.OuvrirFenetreEnregistrement(e.EntityView.VueEnCours, e.EntityView.ModuleMetier.CodeFenetre, out vueModif);

            if (result == DialogResult.OK)
            {
                Wait.ShowWaitStatus();

                BusinessResult<Vue> brVueAEnlever;

                // The stored default is looked up for the current file, or for Guid.Empty when
                // there is none.
                if (e.EntityView.ContexteDossier.DossierCourant != null)
                {
                    brVueAEnlever = e.EntityView.DataProviderVueDefautUtilisateur.ChargerVueParDefaut(e.EntityView.ModuleMetier.CodeFenetre, UIContext.DefaultContext.UtilisateurId, e.EntityView.ContexteDossier.DossierCourant.Id);
                }
                else
                {
                    brVueAEnlever = e.EntityView.DataProviderVueDefautUtilisateur.ChargerVueParDefaut(e.EntityView.ModuleMetier.CodeFenetre, UIContext.DefaultContext.UtilisateurId, Guid.Empty);
                }
                // Example: the user's default is view V, the dialog returns V with EstDefaut
                // unchecked, so the user default is removed, the default flags are recomputed in
                // the cache and the cached default is cleared.
                if (brVueAEnlever.IsSuccess && brVueAEnlever.Value != null && brVueAEnlever.Value.Id.IsEqual(vueModif.Id) && !vueModif.EstDefaut)
                {
                    brVueAEnlever.Merge(ServiceProviderHelper<IVueService>.Instance.SupprimerVueDefautUtilisateur(UIContext.DefaultContext.UtilisateurId, e.EntityView.ModuleMetier.CodeFenetre));

                    brVueAEnlever.Merge(e.EntityView.DataProviderVueUI.ValoriserCaractereDefautVues(e.EntityView.ModuleMetier.CodeFenetre));

                    brVueAEnlever.Merge(e.EntityView.DataProviderVueDefautUtilisateur.ModifierVueDefautCache(e.EntityView.ModuleMetier.CodeFenetre, null, UIContext.DefaultContext.DossierId));
                }

                // The save runs after every OK, and errors from the default cleanup and from the
                // save are shown together in one check.
                brVueAEnlever.Merge(e.EntityView.Enregistrer(vueModif));

                e.EntityView.CheckBusinessResult(brVueAEnlever);
            }
        }

        /// <summary>
        /// Saves in three stages: the visual format, then the filter data, then the Vue record;
        /// each stage runs only if the earlier ones left br successful.
        /// </summary>
        public BusinessResult Enregistrer(VueUI vueASauvegarder)
        {
            var br = new BusinessResult();
            MainFormatState mainFormatStateASauvegarder = null;
            Dictionary<string, string> dictionnairesAcSauvegarder = null;

            if (EstAvecSvgVisuel)
            {
                var eventArgs = new ConstruireFormatStateAvantSauvegardeEventArgs();
                // A deep copy is handed to subscribers, so changing it does not alter the form's
                // live format state.
                eventArgs.MfCourant = Data.CloneableManager.DeepCopy<MainFormatState>(UIFormMetier.FormatStateManager.GetFormatState());
                eventArgs.Br = new BusinessResult();
                OnConstruireFormatStateAvantSauvegarde(eventArgs);

                br.Merge(eventArgs.Br);

                // If a subscriber leaves FormatStateASauvegarder null, the copied current format
                // is saved.
                if (eventArgs.FormatStateASauvegarder != null)
                {
                    mainFormatStateASauvegarder = eventArgs.FormatStateASauvegarder;
                }
                else
                {
                    mainFormatStateASauvegarder = eventArgs.MfCourant;
                }
            }
            if (br.IsSuccess && EstAvecSvgFiltre)
            {
                var eventArgs = new ConstruireDonneesFiltreEventArgs();
                // Subscribers fill this dictionary with the filter field values to persist.
                eventArgs.DictionnaireDonnees = new Dictionary<string, string>();
                OnConstruireDonneesFiltre(eventArgs);
                dictionnairesAcSauvegarder = eventArgs.DictionnaireDonnees;
                br.Merge(eventArgs.Br);
            }
            if (br.IsSuccess)
            {
                // Reading VueEnCours may reload the current view if it is missing or belongs to
                // another window.
                Vue vueModule = VueEnCours;
                bool estVueInchangee = false;
                // One serialized value combining the format state and the filter dictionary;
                // either part is null when its flag is off.
                var vueAEnregistrer = VueHelper.Fusionner(mainFormatStateASauvegarder, VueHelper.Serialiser(dictionnairesAcSauvegarder));

                // Si la vue possédée n'est pas une vue utilisateur, ni une vue modifiée
                // on doit en créer une nouvelle dans le SVG.
                if (!EstVueUtilisateur || EstVueModifiee(vueASauvegarder))
                {
                    vueModule.Id = vueASauvegarder.Id;


                    if (ContexteDossier.EstDossierEtalon)
                    {
                        vueModule.EstDefautEtalon = vueASauvegarder.EstDefaut;
                        vueModule.EstDefautEtalonCollaboratif = vueASauvegarder.EstDefautCollaboratif;
                        vueModule.DossierId = UIContext.DefaultContext.DossierId;
                        vueModule.CodeDossier = UIContext.DefaultContext.CodeDossier;
                        vueModule.LoginCreateur = null;

                        vueASauvegarder.DossierId = UIContext.DefaultContext.DossierId;
                        vueASauvegarder.CodeDossier = UIContext.DefaultContext.CodeDossier;
                        vueASauvegarder.LoginCreateur = null;

                    }
                    else
                    {
                        vueModule.EstDefautEtalon = false;
                        vueModule.EstDefautEtalonCollaboratif = false;
                        vueModule.LoginCreateur = UIContext.DefaultContext.CodeCollaborateur;
                        vueModule.DossierId = null;
                        vueASauvegarder.LoginCreateur = UIContext.DefaultContext.CodeCollaborateur;
                        vueASauvegarder.DossierId = null;
                        vueASauvegarder.CodeDossier = null;
                    }
                    vueModule.Libelle = vueASauvegarder.Libelle;
                    vueModule.EstCollaboratif = vueASauvegarder.EstCollaboratif;
                    vueModule.EstCommune = vueASauvegarder.EstCommune;
                    vueModule.Commentaire = vueASauvegarder.Commentaire;
                    vueModule.Code = vueASauvegarder.Code;
                }
                else
                {
                    // Si la vue utilisateur n'a subi aucune modification, il n'y a rien à enregistrer
                    estVueInchangee = string.Equals(vueAEnregistrer, VueEnCours.Valeur, StringComparison.CurrentCulture)
                        && VueEnCours.EstDefautEtalon == vueASauvegarder.EstDefaut
                        && VueEnCours.EstDefautEtalonCollaboratif == vueASauvegarder.EstDefautCollaboratif
                        && string.Equals(VueEnCours.Libelle, vueASauvegarder.Libelle)
                        && VueEnCours.EstCollaboratif == vueASauvegarder.EstCollaboratif
                        && VueEnCours.EstCommune == vueASauvegarder.EstCommune
                        && string.Equals(vueModule.Commentaire, vueASauvegarder.Commentaire);
                }

                if (!estVueInchangee)
                {
                    br.Merge(EnregistrerVueModule(vueModule, vueAEnregistrer, vueASauvegarder));
                }
            }

            return br;
        }
        #endregion

        #region Reinitialiser les vues

        public ViewCommand ReinitialiserCommand
        {
            get { return GetValue(ReinitialiserCommandProperty); }
        }

        /// <summary>
        /// Resets to the reference default for the current window and file once pending edits are
        /// settled; FaireApresReinitialiserVue is raised even if loading that default failed.
        /// </summary>
        private static void ReinitialiserCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<VueModule> e)
        {
            if (e.EntityView.CheckBusinessResult(e.EntityView.VerifierModuleSansModification()))
            {
                // Uses UIContext's DossierId, not ContexteDossier, as the file of the reference
                // default.
                var brVue = ServiceProviderHelper<IVueService>.Instance.ChargerVueDefautEtalon(e.EntityView.VueEnCours.CodeFenetre, UIContext.DefaultContext.DossierId);
                if (e.EntityView.CheckBusinessResult(brVue))
                {
                    e.EntityView.AfficherVueEnregistree(brVue.Value);
                }

                // Déclenche un évenement de reinitialisation des vues qui permet grâce aux vues chargées de réinitialiser les champs des filtres
                e.EntityView.OnFaireApresReinitialiserVue(new EventArgs());
            }
        }

        /// <summary>
        /// Se préocucpe de vérifier s'il y a des données mises à jour par l'utilisateur et
        /// valider avec lui s'il veut les conserver.
        /// </summary>
        /// <returns>Un business result traitant le fait que l'utilisateur accepte ou non les changements.</returns>
        private BusinessResult VerifierModuleSansModification()
        {
            // Returns an error only when the user keeps unsaved changes, by cancelling or when the
            // save fails; callers use that error to abort the action.
            BusinessResult br = new BusinessResult();

            // The dialog appears only when the owner is editing and has modifications.
            if (this.ModuleOwner.IsEditing && this.ModuleOwner.IsModifying)
            {
                MessageBoxResult result = DialogBox.ShowApplyUpdates();

                bool reussite = false;

                switch (result)
                {
                    case MessageBoxResult.Yes:
                        // Yes saves through the owner's manager, and pending updates are cleared
                        // only when the save succeeds.
                        if (ModuleOwner.Manager.SaveExecutedDefault(this))
                        {
                            reussite = true;
                            ModuleOwner.ClearUpdatesPending();
                        }
                        break;
                    case MessageBoxResult.No:
                        // No abandons the edit and its pending updates, which counts as success.
                        this.ModuleOwner.CancelEdit();
                        this.ModuleOwner.ClearUpdatesPending();
                        reussite = true;
                        break;
                    default:
                        reussite = false;
                        break;
                }

                if (!reussite)
                {
                    // The message is the resource key
                    // "ComptaGenerale.LibrairiesTechniques.VueModule.ReinitialisationEtModifEnCours"
                    // built by ObtenirRessource.
                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte, ObtenirRessource("ReinitialisationEtModifEnCours"));
                }
            }
            else if (this.ModuleOwner.IsEditing)
            {
                // An edit without modifications is cancelled silently.
                this.ModuleOwner.CancelEdit();
            }

            return br;
        }

        /// <summary>
        /// Affiche la vue enregistrée passée en paramètre et applique son format.
        /// </summary>
        /// <param name="vue">La vue à afficher.</param>
        private void AfficherVueEnregistree(Vue vue)
        {
            // Assigned even when null; the next read of VueEnCours then resolves the default view
            // again.
            _vueEnCours = vue;

            if (vue != null)
            {
                // Setting the ribbon id runs its Changing and Changed handlers before the Manager
                // is moved.
                IdVueLookupRuban = vue.Id;
                base.Manager.MoveCurrentTo(VueUITransformation.VueVersVueUI(_vueEnCours));
            }

            if (EstAvecSvgVisuel)
            {
                // A null result means the format builder reported errors; the form then falls back
                // to its default format.
                MainFormatState mf = DonnerVueParDefaut();

                if (mf == null)
                {
                    UIFormMetier.FormatStateManager.ApplyDefaultFormat();
                }
                else
                {
                    // Applies the view's format to the form and refreshes without reloading the
                    // format.
                    UIFormatStateManager.SetFormatStateContext(UIFormMetier, mf);
                    UIFormMetier.FormatStateManager.RefreshFormatState(FormatStateRefreshLevel.RefreshWithOutReLoadFormat);
                }
            }
        }

        #endregion

        #region Charger Vue

        public ViewCommand ChargerVueCommand
        {
            get { return GetValue(ChargerVueCommandProperty); }
        }

        /// <summary>
        /// The load dialog is shown first; pending edits are settled only after the user confirms a
        /// view, and then the chosen view is fetched by id and displayed.
        /// </summary>
        private static void ChargerVueCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<VueModule> e)
        {
            VueUI vue;

            // Affichage du formulaire de chargement
            DialogResult result = UIFormProxy<ChargerVueFormProxy>.Instance.OuvrirFenetreChargement(e.EntityView.VueEnCours, out vue);

            if (result == DialogResult.OK && e.EntityView.CheckBusinessResult(e.EntityView.VerifierModuleSansModification()))
            {
                var guids = new List<Guid>();
                guids.Add(vue.Id);

                var brVue = ServiceProviderHelper<IVueService>.Instance.ChargerVuesParId(guids);

                if (e.EntityView.CheckBusinessResult(brVue))
                {
                    e.EntityView.AfficherVueEnregistree(brVue.Value[0]);
                }
            }

        }

        #endregion

        #region Gerer Vues

        public ViewCommand GererVuesCommand
        {
            get { return GetValue(GererVuesCommandProperty); }
        }

        /// <summary>
        /// Opens the view administration dialog; its result is not used.
        /// </summary>
        private static void GererVuesCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<VueModule> e)
        {
            UIFormProxy<AdministrerVuesFormProxy>.Instance.ShowDialog(DialogHostButton.OK | DialogHostButton.Cancel);
        }
        #endregion

        #region Propriétés & méthodes non gérées par UIGen

        public ImageSource IconeBoutonVues
        {
            get { return GetValue(IconeBoutonVuesProperty); }
            set { SetValue(IconeBoutonVuesProperty, value); }
        }

        public ViewCommand CommandeBoutonVues
        {
            get { return GetValue(CommandeBoutonVuesProperty); }
            set { SetValue(CommandeBoutonVuesProperty, value); }
        }

        /// <summary>
        /// Obtient le Lookup du UIControlAction courant.
        /// </summary>
        /// <returns>le toolBarUIControlAction trouvé.</returns>
        private ToolBarUIControlAction ObtenirLookupToolBarUIControlAction()
        {
            // Walks the form's contextual tabs and groups looking for the group whose action id is
            // "COTBGGestionVue", and returns the first control of that group's child.
            ToolBarUIControlAction retour = null;

            if (UIFormMetier == null ||
                UIFormMetier.ContextualTabGroupSource == null ||
                UIFormMetier.ContextualTabGroupSource.Tabs == null)
            {
                return retour;
            }

            string toolBarActionId = "COTBGGestionVue";

            foreach (ToolBarTabAction tabAction in UIFormMetier.ContextualTabGroupSource.Tabs)
            {
                if (tabAction.Groups != null)
                    foreach (ToolBarGroupAction groupAction in tabAction.Groups)
                    {
                        if (groupAction.ToolBarActionId == toolBarActionId)
                        {
                            retour = (groupAction as ToolBarGroupActionSource).Child.Controls[0] as ToolBarUIControlAction;
                            break;
                        }
                    }
                // Stops scanning the tabs once a match has been found in an inner group.
                if (retour != null)
                {
                    break;
                }
            }

            return retour;
        }


        public string InfoBulleVueUtilisateur
        {
            get { return GetValue(InfoBulleVueUtilisateurProperty); }
            set { SetValue(InfoBulleVueUtilisateurProperty, value); }
        }

        public RightType GererRightType
        {
            get { return GetValue(GererRightTypeProperty); }
            set { SetValue(GererRightTypeProperty, value); }
        }

        public RightType EnregistrerRightType
        {
            get { return GetValue(EnregistrerRightTypeProperty); }
            set { SetValue(EnregistrerRightTypeProperty, value); }
        }

        /// <summary>
        /// Recomputed when EnregistrerRightType changes; reading it also sets CommandeBoutonVues
        /// and IconeBoutonVues, so the button's command, icon and label always switch together.
        /// </summary>
        [DependOn(nameof(EnregistrerRightType))]
        public string LibelleBoutonVues
        {
            get
            {
                // ReadOnly maps to the save button, and any other right maps to the load button.
                if (this.EnregistrerRightType == RightType.ReadOnly)
                {
                    this.CommandeBoutonVues = this.EnregistrerVueCommand;
                    this.IconeBoutonVues = Windows.Themes.ThemeHelper.FindResource("IconeEnregistrerVueCourante") as ImageSource;
                    return ApplicationResources.Instance.GetString("MenuRuban.VueEnregistrer");
                }
                else
                {
                    this.CommandeBoutonVues = this.ChargerVueCommand;
                    this.IconeBoutonVues = Windows.Themes.ThemeHelper.FindResource("IconeOuvrirVue") as ImageSource;
                    return ApplicationResources.Instance.GetString("MenuRuban.ChargerVue");
                }
            }
        }

        /// <summary>
        /// Donne le MainFormatState de a vue par défaut.
        /// </summary>
        /// <returns>MainFormatState de la vue par défaut.</returns>
        public MainFormatState DonnerVueParDefaut()
        {
            // The current view's stored value is handed to ConstruireMainFormatState, or parsed by
            // VueHelper when nobody subscribes; null is returned if the builder's result holds
            // errors.
            var eventApresChargement = new MainFormatStateApresChargementEventArgs();
            eventApresChargement.Br = new BusinessResult();
            eventApresChargement.ValeurSerialisee = VueEnCours.Valeur;
            eventApresChargement.EstReinitialisationEnCours = false;

            OnConstruireMainFormatState(eventApresChargement);

            if (this.CheckBusinessResult(eventApresChargement.Br))
            {
                return eventApresChargement.FormatState;
            }

            return null;
        }

        /// <summary>
        /// Indique si une vue a déjà été sauvegardée pour l'utilisateur dans le dossier courant.
        /// </summary>
        public bool EstVueUtilisateur
        {
            // False only for a saved view with no creator login that belongs to another file than
            // the current context; for example, a reference view of file X opened in file Y. A
            // blank view with no id counts as a user view.
            get
            {
                if (!VueEnCours.Id.IsNullOrEmpty()
                         && string.IsNullOrEmpty(VueEnCours.LoginCreateur)
                         && !UIContext.DefaultContext.DossierId.IsEqual(VueEnCours.DossierId))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Indique si la vue passée en paramètre a été modifiée.
        /// </summary>
        /// <param name="vueASauvegarder">La vue à test.</param>
        /// <returns>Indique si la vue a été modifiée ou non.</returns>
        private bool EstVueModifiee(VueUI vueASauvegarder)
        {
            // Any difference in id, code, label, comment, scope flags or default flags counts as
            // modified; the VueUI EstDefaut flags correspond to the Vue EstDefautEtalon flags.
            if (!VueEnCours.Id.IsEqual(vueASauvegarder.Id)
                     || !string.Equals(VueEnCours.Code, vueASauvegarder.Code)
                     || !string.Equals(VueEnCours.Libelle, vueASauvegarder.Libelle)
                     || !string.Equals(VueEnCours.Commentaire, vueASauvegarder.Commentaire)
                     || VueEnCours.EstCommune != vueASauvegarder.EstCommune
                     || VueEnCours.EstCollaboratif != vueASauvegarder.EstCollaboratif
                     || VueEnCours.EstDefautEtalon != vueASauvegarder.EstDefaut
                     || VueEnCours.EstDefautEtalonCollaboratif != vueASauvegarder.EstDefautCollaboratif)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// Permet de persister les préférences devant etre enregistrées pour le module en cours.
        /// </summary>
        /// <param name="vueSvg">Object vue à sauvegarder.</param>
        private BusinessResult EnregistrerVueModule(Vue vueSvg, string dictionnaireSerialiseASauvegarder, VueUI vueModifie)
        {
            // Window code and serialized value are written onto the record just before it is sent
            // to the service.
            vueSvg.CodeFenetre = this.ModuleMetier.CodeFenetre;
            vueSvg.Valeur = dictionnaireSerialiseASauvegarder;

            var brEnregistrerVue = ServiceProviderHelper<IVueService>.Instance.EnregistrerVue(vueSvg);

            // Enlever la vue stockée en défaut de l'utilisateur si on change son défaut.
            // Pour ensuite mettre le nouveau défaut Utilisateur.
            if (!ContexteDossier.EstDossierEtalon)
            {
                // In a normal file, a view marked default replaces the user's stored default:
                // delete, then register, then update the cache, each step only if the previous
                // ones succeeded.
                if (vueModifie.EstDefaut && brEnregistrerVue.IsSuccess)
                {
                    brEnregistrerVue.Merge(ServiceProviderHelper<IVueService>.Instance.SupprimerVueDefautUtilisateur(UIContext.DefaultContext.UtilisateurId, ModuleMetier.CodeFenetre));

                    if (brEnregistrerVue.IsSuccess)
                    {
                        brEnregistrerVue.Merge(ServiceProviderHelper<IVueService>.Instance.EnregistrerVueDefautUtilisateur(UIContext.DefaultContext.UtilisateurId, ModuleMetier.CodeFenetre, vueSvg));

                        if (brEnregistrerVue.IsSuccess)
                        {
                            brEnregistrerVue.Merge(DataProviderVueDefautUtilisateur.ModifierVueDefautCache(this.ModuleMetier.CodeFenetre, vueModifie.Id, UIContext.DefaultContext.DossierId));
                        }
                    }
                }
            }

            // Basculer la vue chargée à celle qui vient d'être enregistrée
            _vueEnCours = vueSvg;
            base.Manager.MoveCurrentTo(VueUITransformation.VueVersVueUI(_vueEnCours));

            // In the reference file the default flags of all cached views for the window are
            // cleared before the saved view is added back.
            if (ContexteDossier.EstDossierEtalon)
            {
                vueModifie.CodeDossier = ContexteDossier.DossierCourant.Code;
                // Dans le dossier étalon on valorise à false les valeurs par défaut pour toutes les vues.
                this.InstanceFor<VueUIDataProvider>(VueUIDataProvider.Description).ValoriserFalseCaractereDefautVues(vueSvg.CodeFenetre);
            }

            //Pour mettre à jour ces propriété dans VueUIDataProvider
            //On le passe révantivement pour tout les cas
            //Si Vue def (pas col) -> On le passe Vue def collab
            //Si pas vue def -> l'enregistrement n'a pas changé
            if (vueModifie.EstDefaut && ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Individuel)
            {
                vueModifie.EstDefautCollaboratif = true;
                vueModifie.EstDefaut = false;
            }

            // Puts the dialog's VueUI into the VueUI data provider under its id, so lists built
            // from the cache show the saved view.
            this.InstanceFor<VueUIDataProvider>(VueUIDataProvider.Description).AjouterVue(vueModifie, vueModifie.Id);

            // Points the ribbon lookup at the saved view, which runs the property's Changing and
            // Changed handlers.
            this.IdVueLookupRuban = vueModifie.Id;


            return brEnregistrerVue;
        }

        /// <summary>
        /// Récupérer les données utiles au filtre pas défaut des vues
        /// </summary>
        /// <returns>Les données du filtre</returns>
        public Dictionary<string, string> DonnerFiltreParDefaut()
        {
            // A view with no stored value yields an empty dictionary instead of being parsed.
            if (VueEnCours.Valeur == null)
            {
                return new Dictionary<string, string>();
            }

            return VueHelper.ExtraireDonnees(VueEnCours.Valeur);

        }

        /// <summary>
        /// Ajoute un message d'erreur dans le cas ou l'enregistrement de la vue ne c'pas bien passé.
        /// </summary>
        /// <param name="br">Le business pour ajouter les messages d'erreurs.</param>
        public static void AjouterBrEnregistrementNonEffectue(BusinessResult br)
        {
            // Adds the error under the Vue error kind "EnregistrementNonEffectue", with the
            // message key built by ObtenirRessource.
            br.AddError(BusinessErrorKindsCompta.Vue.EnregistrementNonEffectue, ObtenirRessource("EnregistrementNonEffectue"));
        }

        private static string ObtenirRessource(string idResource)
        {
            // Returns a key made of the fixed prefix and the id, for example
            // "ComptaGenerale.LibrairiesTechniques.VueModule.EnregistrementNonEffectue"; no text
            // is looked up here.
            return "ComptaGenerale.LibrairiesTechniques.VueModule." + idResource;
        }


        #endregion
    }
}
