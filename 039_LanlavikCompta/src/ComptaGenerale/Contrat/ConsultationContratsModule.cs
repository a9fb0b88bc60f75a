/*
 * Declares the contract consultation module: a UI module typed on RacineConsultationContratVisuel
 * that also implements IDisposable and INotificationModule. Static descriptors register the entity
 * lists, the filter reference, the view values and the commands. Each descriptor's string argument
 * names the property it identifies, and each command binds to handler methods passed by name.
 * Private instance fields hold per-module state: tab form states, tab operating modes, the
 * selected fiscal year, analytic preferences, the entity context and the notification manager.
 * Data providers are resolved on each access through InstanceFor, and resource text is looked up
 * by building a dotted key.
 */
using System;
using System.Data;
using System.Text;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using System.Runtime.Remoting;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Reporting;
using Lanlavik.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Module Contrats (consultation)
    /// </summary>
    public partial class ConsultationContratsModule
        : UICustomModule<RacineConsultationContratVisuel>, IDisposable, INotificationModule
    {
        #region Propriétés

        #region ViewInstanceProperty

        /// <summary>
        /// Identifies <see cref="RacineConsultationContratVisuelViewInstance" />.
        /// </summary>
        public static readonly EntityInstanceProperty<RacineConsultationContratVisuel, ConsultationContratsModule> RacineConsultationContratVisuelViewInstance = new EntityInstanceProperty<RacineConsultationContratVisuel, ConsultationContratsModule>();

        #endregion

        #region EntityPropertyDescription

        /// <summary>
        /// Identifies <see cref="Contrats" />.
        /// </summary>
        public static readonly EntityListProperty<RacineConsultationContratVisuel, ConsultationContratsModule, ContratConsultationContratVisuel, ContratConsultationContratVisuelView> ContratsProperty = new EntityListProperty<RacineConsultationContratVisuel, ConsultationContratsModule, ContratConsultationContratVisuel, ContratConsultationContratVisuelView>("Contrats");

        /// <summary>
        /// Identifies <see cref="SituationsCharges" />.
        /// </summary>
        public static readonly EntityListProperty<RacineConsultationContratVisuel, ConsultationContratsModule, SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView> SituationsChargesProperty = new EntityListProperty<RacineConsultationContratVisuel, ConsultationContratsModule, SituationChargesConsultationContratVisuel, SituationChargesConsultationContratVisuelView>("SituationsCharges");

        /// <summary>
        /// Identifies <see cref="Filtre" />.
        /// </summary>
        public static readonly EntityReferenceProperty<RacineConsultationContratVisuel, ConsultationContratsModule, FiltresConsultationContrat, FiltresConsultationContratView> FiltreProperty = new EntityReferenceProperty<RacineConsultationContratVisuel, ConsultationContratsModule, FiltresConsultationContrat, FiltresConsultationContratView>("Filtre");

        /// <summary>
        /// Identifies <see cref="LignesCloture" />.
        /// </summary>
        public static readonly EntityListProperty<RacineConsultationContratVisuel, ConsultationContratsModule, LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView> LignesClotureProperty = new EntityListProperty<RacineConsultationContratVisuel, ConsultationContratsModule, LigneClotureConsultationContratVisuel, LigneClotureConsultationContratVisuelView>("LignesCloture");

        /// <summary>
        /// Registers the "Radicaux" list, whose items are RadicalConsultationContratVisuel wrapped
        /// by RadicalConsultationContratVisuelView. It uses the same generic shape as the Contrats,
        /// SituationsCharges and LignesCloture lists.
        /// </summary>
        public static readonly EntityListProperty<RacineConsultationContratVisuel, ConsultationContratsModule, RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView> RadicauxProperty = new EntityListProperty<RacineConsultationContratVisuel, ConsultationContratsModule, RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView>("Radicaux");

        #endregion

        #region ViewCommandProperty

        /// <summary>
        /// Identifies <see cref="LancerContratAjoutSituationCommand" />.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationContratsModule> LancerContratAjoutSituationCommandProperty = new ViewCommandProperty<ConsultationContratsModule>("LancerContratAjoutSituationCommand", LancerContratAjoutSituationCommandProperty_Execute);

        /// <summary>
        /// Identifies <see cref="PassageEcrituresLoyersContratCommand" />.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationContratsModule> PassageEcrituresLoyersContratCommandProperty = new ViewCommandProperty<ConsultationContratsModule>("PassageEcrituresLoyersContratCommand", PassageEcrituresLoyersContratCommandProperty_Execute, PassageEcrituresLoyersContratCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
        /// <summary>
        /// Identifies <see cref="PassageEcrituresCompletContratCommand" />.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationContratsModule> PassageEcrituresCompletContratCommandProperty = new ViewCommandProperty<ConsultationContratsModule>("PassageEcrituresCompletContratCommand", PassageEcrituresCompletContratCommandProperty_Execute, PassageEcrituresCompletContratCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
        /// <summary>
        /// Identifies <see cref="SupprimerEcrituresLoyersContratCommand" />.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationContratsModule> SupprimerEcrituresLoyersContratCommandProperty = new ViewCommandProperty<ConsultationContratsModule>("SupprimerEcrituresLoyersContratCommand", SupprimerEcrituresLoyersContratCommandProperty_Execute, SupprimerEcrituresLoyersContratCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
        /// <summary>
        /// Identifies <see cref="SupprimerEcrituresOdClotureEtRetraitementContratCommand" />.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationContratsModule> SupprimerEcrituresOdClotureEtRetraitementContratCommandProperty = new ViewCommandProperty<ConsultationContratsModule>("SupprimerEcrituresOdClotureEtRetraitementContratCommand", SupprimerEcrituresOdClotureEtRetraitementContratCommandProperty_Execute, SupprimerEcrituresOdClotureEtRetraitementContratCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
        /// <summary>
        /// Like every command here that has a CanExecute handler, this one passes
        /// CanExecuteTrigger.Explicit. LancerContratAjoutSituationCommand and
        /// SaisieSituationCommand pass only an Execute handler.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationContratsModule> ControleDesEcartsCommandProperty = new ViewCommandProperty<ConsultationContratsModule>("ControleDesEcartsCommand", ControleDesEcartsCommandProperty_Execute, ControleDesEcartsCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

        /// <summary>
        /// Identifies <see cref="ViserDeviserModuleCommand" />.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationContratsModule> ViserDeviserModuleCommandProperty = new ViewCommandProperty<ConsultationContratsModule>("ViserDeviserModuleCommand", ViserDeviserModuleCommandProperty_Execute, ViserDeviserModuleCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

        /// <summary>
        /// Identifies <see cref="PreferencesContratCommand" />.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationContratsModule> PreferencesContratCommandProperty = new ViewCommandProperty<ConsultationContratsModule>("PreferencesContratCommand", PreferencesContratCommandProperty_Execute, PreferencesContratCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

        #region Saisie situation

        /// <summary>
        /// Identifies <see cref="SaisieSituationCommand" />.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationContratsModule> SaisieSituationCommandProperty = new ViewCommandProperty<ConsultationContratsModule>("SaisieSituationCommand", SaisieSituationCommandProperty_Execute);

        #endregion

        #endregion

        #region ViewValue
        /// <summary>
        /// Instance field of type MainFormatState, null until assigned; each module instance keeps
        /// its own.
        /// </summary>
        private MainFormatState _mainFormatState;

        /// <summary>
        /// Identifies <see cref="IsRechargerOngletSynthese" />.
        /// </summary>
        public static readonly ViewValueProperty<RacineConsultationContratVisuel, ConsultationContratsModule, bool> IsRechargerOngletSyntheseProperty = new ViewValueProperty<RacineConsultationContratVisuel, ConsultationContratsModule, Boolean>("IsRechargerOngletSynthese");

        /// <summary>
        /// Identifies <see cref="Commentaire" />.
        /// </summary>
        public static readonly EntityValueProperty<RacineConsultationContratVisuel, ConsultationContratsModule, string> CommentaireProperty = new EntityValueProperty<RacineConsultationContratVisuel, ConsultationContratsModule, String>("Commentaire");

        /// <summary>
        /// Identifies <see cref="IsRechargerOngletCloture" />.
        /// </summary>
        public static readonly ViewValueProperty<RacineConsultationContratVisuel, ConsultationContratsModule, bool> IsRechargerOngletClotureProperty = new ViewValueProperty<RacineConsultationContratVisuel, ConsultationContratsModule, Boolean>("IsRechargerOngletCloture");

        /// <summary>
        /// Each instance starts on EnumIndexCourant.EXECUTING, so a new module begins with that
        /// value as its current tab index until something changes it.
        /// </summary>
        private EnumIndexCourant _enumIndexOngletCourant = EnumIndexCourant.EXECUTING;
        /// <summary>
        /// Identifies <see cref="ExerciceId" />.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationContratsModule, System.Guid> ExerciceIdProperty = new ViewValueProperty<ConsultationContratsModule, System.Guid>("ExerciceId");

        /// <summary>
        /// Identifies <see cref="ExerciceAnalytiqueId" />.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationContratsModule, System.Guid> ExerciceAnalytiqueIdProperty = new ViewValueProperty<ConsultationContratsModule, System.Guid>("ExerciceAnalytiqueId");

        /// <summary>
        /// Identifies <see cref="AxeId" />.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationContratsModule, System.Guid> AxeIdProperty = new ViewValueProperty<ConsultationContratsModule, System.Guid>("AxeId");
        /// <summary>
        /// Analytic preferences of type CO_PrefAnalytique, held per instance and null until set.
        /// </summary>
        private CO_PrefAnalytique _prefsAnalytiques;

        /// <summary>
        /// Records which save action applies. Until assigned, it holds the default value of
        /// EnumActionSauvegarder, which is the member equal to zero.
        /// </summary>
        private EnumActionSauvegarder _actionSauvegarde;

        /// <summary>
        /// Selected fiscal year (Exercice), null until a selection is stored.
        /// </summary>
        private Exercice _exerciceSelection;
        #endregion

        #region Focus
        /// <summary>
        /// Form state for the summary tab. The list tab and the closing tab each have their own
        /// State field further down, so saving or restoring one tab's state leaves the others
        /// untouched.
        /// </summary>
        private State _stateFormStateGereOngletSynthese;

        #endregion

        #region Focus

        /// <summary>
        /// Expansion flag for the annex-services preferences section; it is false, collapsed, until
        /// set.
        /// </summary>
        private bool _isPreferencePrestationsAnnexesExpand;

        #endregion

        #region Focus
        /// <summary>
        /// Form state for the list tab, kept apart from the summary and closing tab states.
        /// </summary>
        private State _stateFormStateGereOngletListe;
        #endregion

        #region Zoom

        /// <summary>
        /// The list tab and the closing tab each keep their own operating mode, so one can leave
        /// consultation mode while the other stays in it.
        /// </summary>
        private EnumModeFonctionnementOnglet _modeFonctionnementOngletListe = EnumModeFonctionnementOnglet.ModeConsultation;
        /// <summary>
        /// Closing tab mode; like the list tab, it starts in
        /// EnumModeFonctionnementOnglet.ModeConsultation.
        /// </summary>
        private EnumModeFonctionnementOnglet _modeFonctionnementOngletCloture = EnumModeFonctionnementOnglet.ModeConsultation;

        #endregion

        #region Edition
        /// <summary>
        /// Identifies <see cref="NombreElementsSelectionnesOngletListe" />.
        /// </summary>
        public static readonly ViewValueProperty<RacineConsultationContratVisuel, ConsultationContratsModule, int> NombreElementsSelectionnesOngletListeProperty = new ViewValueProperty<RacineConsultationContratVisuel, ConsultationContratsModule, int>("NombreElementsSelectionnesOngletListe");

        /// <summary>
        /// Identifies <see cref="NombreElementsSelectionnesOngletCloture" />.
        /// </summary>
        public static readonly ViewValueProperty<RacineConsultationContratVisuel, ConsultationContratsModule, int> NombreElementsSelectionnesOngletClotureProperty = new ViewValueProperty<RacineConsultationContratVisuel, ConsultationContratsModule, int>("NombreElementsSelectionnesOngletCloture");

        /// <summary>
        /// Form state for the closing tab, the third of the three per-tab State fields.
        /// </summary>
        private State _stateFormStateGereOngletCloture;

        #endregion

        #region EntityContext

        /// <summary>
        /// Local UI entity context of type EntityLocalUIContext, null until assigned.
        /// </summary>
        private EntityLocalUIContext _entityContext;

        /// <summary>
        /// Flag for a refresh that follows an entry (saisie). It starts false, so nothing counts as
        /// a post-entry refresh until it is set.
        /// </summary>
        private bool _rafraichissementSuiteSaisie;

        #endregion

        /// <summary>
        /// Sender of type GedInteropServiceSender, held per instance and null until created.
        /// </summary>
        private GedInteropServiceSender _serviceGEDInteropVisu;

        /// <summary>
        /// Identifies <see cref="EtatVisaModule" />.
        /// </summary>
        public static readonly ViewValueProperty<RacineConsultationContratVisuel, ConsultationContratsModule, EnumTypeVisa> EtatVisaModuleProperty = new ViewValueProperty<RacineConsultationContratVisuel, ConsultationContratsModule, EnumTypeVisa>("EtatVisaModule");

        /// <summary>
        /// Disposal flag for this instance's IDisposable implementation. It starts false.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Notification manager for this instance, which implements INotificationModule; it is null
        /// until assigned.
        /// </summary>
        private NotificationManager _notificationManager;

        #endregion

        /// <summary>
        /// The static constructor runs once per type, before the first instance is created or any
        /// static member is used. Static field initializers run before its body, so
        /// SituationsChargesProperty is already constructed when the handler is attached.
        /// </summary>
        static ConsultationContratsModule()
        {
            // Subscribes the static handler to the shared descriptor's PreviewFilter event.
            // Because this runs once per type, there is one subscription for all module instances,
            // not one per instance.
            SituationsChargesProperty.PreviewFilter += SituationsChargesProperty_PreviewFilter;
        }

        #region Accesseurs

        #region DataProviders

        /// <summary>
        /// Gets the <see cref="ConsultationContratsModule.CompteContratDataProvider" /> data provider.
        /// </summary>
        public CompteContratDataProvider CompteContratDataProvider
        {
            // There is no backing field, so each read calls InstanceFor again rather than reusing
            // a cached reference.
            get
            {
                // The static Description of the provider type is the key passed to InstanceFor,
                // and the result is already typed by the generic argument. The other provider
                // accessors follow the same pattern.
                return InstanceFor<CompteContratDataProvider>(CompteContratDataProvider.Description);
            }
        }

        /// <summary>
        /// Gets the <see cref="ConsultationContratsModule.TVADataProvider" /> data provider.
        /// </summary>
        public TVADataProvider TVADataProvider
        {
            // Re-resolved on every read, in the same way as CompteContratDataProvider.
            get
            {
                // Looked up with TVADataProvider.Description as the key.
                return InstanceFor<TVADataProvider>(TVADataProvider.Description);
            }
        }

        /// <summary>
        /// Gets the <see cref="ConsultationContratsModule.RadicalContratProvider" /> data provider.
        /// </summary>
        public RadicalContratConsultationDataProvider RadicalContratProvider
        {
            // The property name RadicalContratProvider differs from its type,
            // RadicalContratConsultationDataProvider. The lookup uses the type's own Description.
            get
            {
                // Uses the consultation-specific provider's Description as the key.
                return InstanceFor<RadicalContratConsultationDataProvider>(RadicalContratConsultationDataProvider.Description);
            }
        }

        /// <summary>
        /// Gets the <see cref="ConsultationContratsModule.ExerciceProvider" /> data provider.
        /// </summary>
        public ExerciceDataProvider ExerciceProvider
        {
            // Fiscal-year provider, resolved on each access.
            get
            {
                // Looked up with ExerciceDataProvider.Description as the key.
                return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }

        /// <summary>
        /// Gets the <see cref="ConsultationContratsModule.PeriodeProvider" /> data provider.
        /// </summary>
        public PeriodeDataProvider PeriodeProvider
        {
            // Period provider, resolved on each access.
            get
            {
                // Looked up with PeriodeDataProvider.Description as the key.
                return InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description);
            }
        }

        ///<summary>
        /// Gets the <see cref="ConsultationContratsModule.DossierProvider" /> data provider.
        ///</summary>
        public ContextDossierCourant DossierProvider
        {
            // This accessor returns a ContextDossierCourant, not a type named as a data provider,
            // but it is resolved the same way.
            get
            {
                // Looked up with ContextDossierCourant.Description as the key.
                return InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            }
        }

        #endregion

        /// <summary>
        /// Shortcut for resources of the consultation form. It fixes the namespace part so callers
        /// pass only the short name.
        /// </summary>
        public static string GetResource(string nomRessourceCourt)
        {
            // Delegates to the two-argument overload. For example, GetResource("Titre") asks for
            // the key "ComptaGenerale.Contrat.ConsultationContratsForm.Titre".
            return ConsultationContratsModule.GetResource("ComptaGenerale.Contrat.ConsultationContratsForm", nomRessourceCourt);
        }
        /// <summary>
        /// Builds a full resource key from a namespace path and a short name. Both methods are
        /// static and need no module instance.
        /// </summary>
        public static string GetResource(string cheminNamespace, string nomRessourceCourt)
        {
            // Joins the two parts with a single dot and nothing else. A trailing dot in the path
            // therefore gives a double dot in the key. A null short name is concatenated as an
            // empty string, which leaves the key ending in a dot. The result comes from the shared
            // ApplicationResources.Instance.
            return ApplicationResources.Instance.GetString(cheminNamespace + "." + nomRessourceCourt);
        }

        #endregion
    }
}
