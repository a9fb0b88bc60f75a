using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Diagnostics.Tracing;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Rights;
using System.Diagnostics;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public partial class ConsultationDossierControleModule : CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView>,
                                                     IPerioBrancheManager<DossierControleBrancheUI>,
                                                     FiltresEvoluesCompta.IFournisseurUtilisateur,
                                                     IInfoBrancheConsultation,
                                                     Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.IFournisseurCommentairesCompteUI,
                                                     Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.INotificationModule,
                                                     Lanlavik.Compta.Common.Contextes.IContexteInitialiseur<ContexteInformationRevision>,
                                                     Lanlavik.Compta.ComptaGenerale.Transverses.Vues.IVueModule
    {
        #region Constantes

        private const string CONSULTATION_DC_RESX = "ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm";

        #region Enum textes choix Zone SVG

        /// <summary>
        /// ZONE SVG : Tous les cycles.
        /// </summary>
        private const string ZoneSvgTousCycles = "01TOUSCYCLES";

        /// <summary>
        /// ZONE SVG : Contrôles sans anomalie sur ... lorsqu'on coche "Tous les cycles" (non renseigné si on n'a pas coché "Tous les cycles").
        /// </summary>
        private const string ZoneSvgCtrlCoheSsAno = "02CTRLCOHESSANO";

        /// <summary>
        /// ZONE SVG : Etat.
        /// </summary>
        private const string ZoneSvgEtat = "03ETAT";

        /// <summary>
        /// ZONE SVG : Replier à l'ouverture.
        /// </summary>
        private const string ZoneSvgReplierOuv = "10REPLIEROUV";

        /// <summary>
        /// ZONE SVG : Suspens non résolus courants.
        /// </summary>
        private const string ZoneSvgSuspensNonResolus = "11SUSPENSNR";

        /// <summary>
        /// ZONE SVG : Suspens non résolus du client.
        /// </summary>
        private const string ZoneSvgSuspensNonResolusClient = "12SUSPENSNRC";

        /// <summary>
        /// ZONE SVG : Suspens non résolus du supérieur.
        /// </summary>
        private const string ZoneSvgSuspensNonResolusSuperviseur = "13SUSPENSNRS";

        /// <summary>
        /// ZONE SVG : Suspens non résolus à revoir.
        /// </summary>
        private const string ZoneSvgSuspensNonResolusARevoir = "14SUSPENSNRAR";

        /// <summary>
        /// ZONE SVG : Suspens résolus.
        /// </summary>
        private const string ZoneSvgSuspensResolus = "15SUSPENSR";

        /// <summary>
        /// ZONE SVG : Tous les suspens.
        /// </summary>
        private const string ZoneSvgSuspensTous = "16SUSPENSTOUS";

        /// <summary>
        /// ZONE SVG : Directives importantes.
        /// </summary>
        private const string ZoneSvgImportants = "17IMPORTANTS";

        /// <summary>
        /// ZONE SVG : Notes de synthèse.
        /// </summary>
        private const string ZoneSvgNoteSynthese = "18NOTESYNTHESE";

        /// <summary>
        /// ZONE SVG : Travaux reportables.
        /// </summary>
        private const string ZoneSvgReportables = "19REPORTABLES";

        /// <summary>
        /// ZONE SVG : Exclusions dans les DA.
        /// </summary>
        private const string ZoneSvgExcluDA = "20EXCLUDA";

        /// <summary>
        /// ZONE SVG : SSNQu entre la rev réelle et la cou
        /// </summary>
        private const string ZoneSvgNonQualifies = "21NONQUALIFIES";

        #endregion Enum textes choix Zone SVG

        /// <summary>
        /// Nom pour le format du state du DataGrid dossier de contrôle
        /// </summary>
        private const string NomFormatStateDossierControle = "xDataGridDossierControle";

        /// <summary>
        /// Nom pour le format du state du DataGrid des commentaires
        /// </summary>
        private const string NomFormatStateCommentaire = "xCommentaireRevisionControl";

        #endregion Constantes

        #region Champs

        /// <summary>
        /// Informations sur la période traitée
        /// </summary>
        private ProgTrvPerioConsultation ProgTrvPerioCourant;

        /// <summary>
        /// Informations sur la période traitée
        /// </summary>
        private ProgTrvPerio ProgTrvPerioLookupCourant;

        private TraceEventParameters _paramTracageChangementCycle;

        private Stopwatch _chronoDureeChangementCycle;

        #endregion Champs

        #region Propriétés
        private Lanlavik.Windows.Controls.ExtendedDataGrid _dataGridDossierControle;
        public Windows.Controls.ExtendedDataGrid DataGridDossierControle {
            get { return _dataGridDossierControle; }
            set { _dataGridDossierControle = value; }
        }
        private UIForm _uIFormMetier;

        #endregion Propriétés

        #region Attributs

        private NotificationManager _notificationManager;

        private bool estPeriodeModifiee;

        private FournFiltreEvolueCptaManager _fournFiltreEvolueCptaManager;
        private FournisseurValDicoManager _fournisseurValDicoManager;
        private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FournisseurDictionnaireManager _fournisseurDictionnaireManager;

        /// <summary>
        /// Action to run once a save has finished: 0 none, 1 update the checklist, 2 full refresh.
        /// Held in _actionAfterSaveExecuted.
        /// </summary>
        private const int _actionAfterSaveExecuted_Aucune = 0;

        private const int _actionAfterSaveExecuted_Actualiser = 1;

        private const int _actionAfterSaveExecuted_Refresh = 2;

        private int _actionAfterSaveExecuted;

        /// <summary>
        /// Per branch, keyed by its identifier, whether the targeted account is marked as checked.
        /// </summary>
        private Dictionary<Guid, bool> _dicoProgTrvPerioBrancheIntervCptIdVise;

        private bool _estEnvoiMessageBalanceRevisionActive = true;

        /// <summary>
        /// State used to skip the automatic visa update while it is set.
        /// </summary>
        private Lanlavik.State Etat_IgnorerActualiserVisaAuto = new Lanlavik.State("IGNORER_ISAAUTO");
        #endregion Attributs

        #region Constructeur

        public ConsultationDossierControleModule()
            : base(new UIModuleOption[] { UIListModuleOptions.ItemSaveMode }) {
            InitialiserModule();
        }

        #endregion Constructeur

        #region méthodes utilitaires

        /// <summary>
        /// Wires every manager, list and filter event the screen depends on. It runs once from the
        /// constructor, so each handler is attached a single time per instance.
        /// </summary>
        private void InitialiserModule() {
            #region Evènements du manager

            Manager.LoadExecuted += this.Manager_LoadExecuted;
            #endregion Evènements du manager

            #region Evènement du ListOfEntities

            CurrentItemsProperty.PreviewFilter += this.CurrentItemsProperty_PreviewFilter;
            #endregion Evènement du ListOfEntities


            #region évènements des filtres

            // Both Changing and Changed are watched on several criteria: Changing lets the module
            // react before the value is committed, Changed after.
            CriteresDossierControleView.TousCyclesProperty.Changed += this.TousCyclesProperty_Changed;
            CriteresDossierControleView.TousCyclesProperty.Changing += this.TousCyclesProperty_Changing;
            CriteresDossierControleView.ReplierOuvertureProperty.Changed += this.ReplierOuvertureProperty_Changed;
            CriteresDossierControleView.ControlesSansAnomalieProperty.Changed += this.ControlesSansAnomalieProperty_Changed;
            CriteresDossierControleView.EtatBrancheVisaProperty.Changed += this.EtatBrancheVisaProperty_Changed;
            // Tous les critères sont gérés regroupés via l'évènement associé à la collection
            CriteresDossierControleView.CriteresCommentaireProperty.ItemsChanged += this.CriteresCommentaireProperty_ItemsChanged;

            CriteresDossierControleView.PeriodeIdProperty.Changed += this.PeriodeIdProperty_Changed;

            // Changing the current cycle is intercepted before it happens.
            CycleCourantIdProperty.Changing += this.CycleCourantIdProperty_Changing;

            CriteresDossierControleView.EtatBrancheVisaProperty.Changing += this.EtatBrancheVisaProperty_Changing;
            CriteresDossierControleView.CriteresCommentaireProperty.ItemsChanging += this.CriteresCommentaireProperty_ItemsChanging;
            #endregion

            #region Détails notification
            DossierControleBrancheUIView.IdFonctionnelProperty.Changed += this.IdFonctionnelProperty_Changed;
            CriteresDossierControleView.PeriodeIdProperty.Changing += this.PeriodeIdProperty_Changing;
            // Pour récupérer toutes les modifications d'un commentaire
            ProgTrvPerioBrancheCommentaireView.CommentaireProperty.Changed += this.CommentaireProperty_Changed;

            // This subscription is on the NotificationManager type rather than an instance, so
            // messages received by any screen are offered to this handler.
            NotificationManager.OnDemandeTraiterMessagesRecusEvent += this.NotificationManager_OnDemandeTraiterMessagesRecusEvent;
            #endregion Détails notification

            #region Evènement du ListOfEntities

            CurrentItemsProperty.CurrentItemChange += this.CurrentItemsProperty_CurrentItemChange;
            #endregion Evènement du ListOfEntities

            // The fold-on-opening flag starts cleared; it is only set once a view's filter has
            // been loaded.
            _estReplierAOuvertureChanged = false;
            // The last applied filter is kept so it can be reapplied when the screen reopens.
            EstGestionDernierFiltreApplique = true;

            // Applying a filter needs only consultation rights, so read-only users can still
            // filter the checklist.
            DroitAppliquerFiltre = RightType.ReadOnly;

            // On surcharge le comportement de la lookup période pour avoir le filtre avec la date de travail plutôt que la date du jour 
            PeriodeLookupModule.LookupEvents[CriteresDossierControleView.PeriodeIdProperty].Initialize += this.ConsultationDossierControleModule_Initialize;

            ((Lanlavik.Windows.Data.UIModuleManager)Manager).SaveExecuted += this.Manager_SaveExecuted;
            ((Lanlavik.Windows.Data.UIModuleManager)Manager).AfterSaveExecuted += this.Manager_AfterSaveExecuted;
            ((Lanlavik.Windows.Data.UIModuleManager)Manager).RefreshExecuted += this.Manager_RefreshExecuted;
            // Validation is hooked on the shared view instance, so it runs for every branch row
            // edited through that view.
            DossierControleBrancheUIView.DossierControleBrancheUIViewInstance.Validating += this.DossierControleBrancheUIViewInstance_Validating;

            // Rows are always presented by display order, ascending, whatever order the data is
            // loaded in.
            CurrentItems.SortDescriptions.Add(new SortDescription(DossierControleBrancheUIView.OrdreAffichageProperty.Name, ListSortDirection.Ascending));
        }

        /// <summary>
        /// After a manager refresh the checklist is rebuilt with both flags set.
        /// </summary>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e) {
            this.ActualiserDossierControle(true, true);
        }

        #region Implementation methodes interfaces

        /// <summary>
        /// Extra setup runs only after the base initialisation is complete.
        /// </summary>
        public override void OnInitialized() {
            base.OnInitialized();
            // récupérer la valeur uniquement en mode interne, sinon on n'a pas de collaborateur pour itinéraire BELLATRO Révisé Plus
            if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Compta.Common.Enumerations.ModeFonctionnementApplication.Interne) {
                // The collaborator level is read only in internal mode, because in other modes
                // there is no collaborator to read it from; it stays at its default otherwise.
                this.niveauIsareviseUtil = this.ObtenirNiveauCollaborateur();
            }

            // Evènements de l'UINotifier MajClasseurFeuilTrvDossier
            // On abonne l'évènement ici, car la notification peut être lancée dans d'autres modules que ConsultationDossierControleModule
            InstanceFor(MajClasseurFeuilTrvDossierNotifier.Description).Notified += this.ConsultationDossierControleModule_Notified;
        }

        #endregion

        /// <summary>
        /// Branche les différents composants de la vue
        /// </summary>
        /// <param name="uiFormMetier">Form métier qui contient les contrôles à lier au module</param>
        public void BrancherVueModule(UIForm uiFormMetier) {
            // The form is attached before the view events are hooked, so handlers that read the
            // filter find controls in place.
            VueModule.ActualiserUIFormMetier(uiFormMetier);
            VueModule.ConstruireDonneesFiltre += this.VueModule_ConstruireDonneesFiltre;
            VueModule.FaireApresReinitialiserVue += this.VueModule_FaireApresReinitialiserVue;
            VueModule.ChargerFiltreVue += VueModule_ChargerFiltreVue;
        }

        private void VueModule_ChargerFiltreVue(object sender, ConstruireDonneesFiltreEventArgs e) {
            this.ChargerFiltresAvecVue();
        }

        private void VueModule_FaireApresReinitialiserVue(object sender, EventArgs e) {
            this.ChargerFiltresAvecVue();
        }

        private void ChargerFiltresAvecVue() {
            // A view being loaded or reset can arrive while the filter panel is mid-edit; pending
            // edits are cancelled first so they are not merged into the criteria restored from the
            // view.
            if (this.Filtres.IsEditing) {
                this.Filtres.CancelEdit();
            }
            this.ReinitialiserFiltre();
            this.AppliquerFiltre();
            // Set after the filter is applied so the "fold on opening" choice from the view is
            // taken into account on the next load, even though the checkbox itself may not have
            // changed.
            this._estReplierAOuvertureChanged = true;
        }

        private void VueModule_ConstruireDonneesFiltre(object sender, ConstruireDonneesFiltreEventArgs e) {
            // Nothing is written to the view dictionary unless the whole filter validates; a
            // partial set of zones is never saved. On failure the business result tells the view
            // module the save did not happen.
            if (this.Filtres.Validate(System.Globalization.CultureInfo.CurrentUICulture)) {
                // Each zone key is written once per call with Dictionary.Add, so a duplicate key
                // would throw; the keys below must stay distinct. Their numeric prefixes keep the
                // stored zones in a fixed order.
                e.DictionnaireDonnees.Add(ZoneSvgTousCycles, VueHelper.Serialiser(this.Filtres.TousCycles));
                e.DictionnaireDonnees.Add(ZoneSvgCtrlCoheSsAno, VueHelper.Serialiser(this.Filtres.ControlesSansAnomalie));
                // The visa state is stored as its numeric value rather than its name, so
                // renumbering that enumeration would change what older saved views restore.
                e.DictionnaireDonnees.Add(ZoneSvgEtat, VueHelper.Serialiser(this.Filtres.EtatBrancheVisa.GetNumericValue()));
                e.DictionnaireDonnees.Add(ZoneSvgReplierOuv, VueHelper.Serialiser(this.Filtres.ReplierOuverture));
                // Each comment criterion is stored as its own true or false zone based on
                // membership in the criteria collection, so an unchecked criterion is saved
                // explicitly as false rather than left out.
                e.DictionnaireDonnees.Add(ZoneSvgSuspensNonResolus, VueHelper.Serialiser(this.Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolus)));
                e.DictionnaireDonnees.Add(ZoneSvgSuspensNonResolusClient, VueHelper.Serialiser(this.Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolusClient)));
                e.DictionnaireDonnees.Add(ZoneSvgSuspensNonResolusSuperviseur, VueHelper.Serialiser(this.Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolusSuperviseur)));
                e.DictionnaireDonnees.Add(ZoneSvgSuspensNonResolusARevoir, VueHelper.Serialiser(this.Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolusARevoir)));
                e.DictionnaireDonnees.Add(ZoneSvgSuspensResolus, VueHelper.Serialiser(this.Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensResolus)));
                e.DictionnaireDonnees.Add(ZoneSvgSuspensTous, VueHelper.Serialiser(this.Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensTous)));
                e.DictionnaireDonnees.Add(ZoneSvgImportants, VueHelper.Serialiser(this.Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.Importants)));
                e.DictionnaireDonnees.Add(ZoneSvgNoteSynthese, VueHelper.Serialiser(this.Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.NoteSynthese)));
                e.DictionnaireDonnees.Add(ZoneSvgReportables, VueHelper.Serialiser(this.Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.Reportables)));
                e.DictionnaireDonnees.Add(ZoneSvgExcluDA, VueHelper.Serialiser(this.Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.ExcluDA)));
                e.DictionnaireDonnees.Add(ZoneSvgNonQualifies, VueHelper.Serialiser(this.Filtres.CriteresCommentaire.Contains(CriteresCommentaireRevision.NonQualifies)));
            } else {
                // A new result object is created here because the event arguments arrive without
                // one on this path.
                e.Br = new BusinessResult();
                VueModule.AjouterBrEnregistrementNonEffectue(e.Br);
            }
        }
        #endregion

        #region données de progression

        /// <summary>
        /// Indique si le contexte n'est pas disponible (a aller cherche en DAL)
        /// </summary>
        private bool contexteGetViewFromEntityKeyPasDispo;

        #endregion données de progression

        bool _estActualisationEnCours;

        bool estModifFiltreAuthorise = true;

        /// <summary>
        /// Tracks whether the filter changed during loading and how many loads ran; the counter is
        /// a short.
        /// </summary>
        private bool estModifFiltreAuLoadExecuted;
        private short compteLoadExecuted;

        private bool casSuppressionIgnorerCtrlCommentaireValidateView;

        /// <summary>
        /// chemin dossier revision dans GED
        /// </summary>
        private Lanlavik.Compta.ComptaGenerale.Common.GED.InfosEmplacementDocumentsGed _cheminGedRevision;

        /// <summary>
        /// Indique si une branche visible est impactée par une autre brnche invisible (si elle ne le fut pas, on NE doit PAS actualiser la consultation)
        /// </summary>
        private bool _estBrancheInvisibleImpactee;

        /// <summary>
        /// Holds the period branch context used when reading branches for the current period.
        /// </summary>
        private ContextePerioBrancheManager _contextePerioBrancheManager;
        #region Contexte

        private Dictionary<Guid, ProgTrvBranche> _parametrageBranche;
        /// <summary>
        /// true signifie que le parametreage complet n'est pas disponible
        /// </summary>
        private bool parametrageIncoherent;
        /// <summary>
        /// Indique s'il y a des rejets autres que BlocageMessage dans le traitement du calcul de dico
        /// </summary>
        private bool _possedeRejetCalculDico;
        #endregion Contexte

        /// <summary>
        /// CFGIP
        /// Indique si le loader du dossier a été exécuté, et s'il l'a été avec succès
        /// </summary>
        private bool _dossierCFGIPInitialise = false;

        /// <summary>
        /// CFGIP
        /// Dossier en cours
        /// </summary>
        private Dossier _dossierCFGIP;
    }
}
