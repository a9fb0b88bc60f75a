using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Immobilisation;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using System;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using System.Windows.Input;
using Lanlavik.Windows.Controls;
using System.Windows;
using System.Windows.Threading;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Common;
using System.Threading;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using DialogBox = Lanlavik.Windows.DialogBox;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Data.Internal;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.Common.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{


    /// <summary>
    /// Représente le module de saisie d'un contrat.
    /// </summary>
    public class SaisieContratModule : UIItemModule<ContratSaisieVisuel, ContratSaisieVisuelView>, IDisposable
    {
        #region "ROUTED_COMMMANDS"

        /// <summary>
        /// Commande associée au bouton Suivant.
        /// </summary>
        public static readonly RoutedCommand SuivantCommand = new RoutedCommand("SuivantCommand", typeof(Action));

        /// <summary>
        /// Commande associée au bouton Précédent.
        /// </summary>
        public static readonly RoutedCommand PrecedentCommand = new RoutedCommand("PrecedentCommand", typeof(Action));

        /// <summary>
        /// Commande associée au bouton Enregistrer.
        /// </summary>
        public static readonly RoutedCommand EnregistrerCommand = new RoutedCommand("EnregistrerCommand", typeof(Action));

        /// <summary>
        /// Commande associée au bouton Nouveau.
        /// </summary>
        public static readonly RoutedCommand NouveauCommand = new RoutedCommand("NouveauCommand", typeof(Action));

        /// <summary>
        /// Commande associée au bouton Rafraichir.
        /// </summary>
        public static readonly RoutedCommand RafraichirCommand = new RoutedCommand("RafraichirCommand", typeof(Action));

        /// <summary>
        /// Commande associée au bouton Viser / Déviser le contrat.
        /// </summary>
        public static readonly RoutedCommand ContratViserDeviserCommand = new RoutedCommand("ContratViserDeviserCommand", typeof(Action));

        /// <summary>
        /// Commande associée au bouton Recalculer l'échéancier.
        /// </summary>
        public static readonly RoutedCommand EcheancierRecalculerCommand = new RoutedCommand("EcheancierRecalculerCommand", typeof(Action));

        /// <summary>
        /// Commande associee au bouton "Marquer comptabilise"
        /// </summary>
        public static readonly RoutedCommand EcheancierMarquerComptabiliseCommand = new RoutedCommand("EcheancierMarquerComptabiliseCommand", typeof(Action));

        /// <summary>
        /// Commande associee au bouton "Marquer non comptabilise"
        /// </summary>
        public static readonly RoutedCommand EcheancierMarquerNonComptabiliseCommand = new RoutedCommand("EcheancierMarquerNonComptabiliseCommand", typeof(Action));

        /// <summary>
        /// Commande associée au bouton ClefGed Associé/Dissocié.
        /// </summary>
        public static readonly RoutedCommand AssocierDissocierDocumentCommand = new RoutedCommand("AssocierDissocierDocumentCommand", typeof(Windows.Input.Action));
        /// <summary>
        /// Commande associée au bouton Visualiser.
        /// </summary>
        public static readonly RoutedCommand VisualiserDocumentCommand = new RoutedCommand("VisualiserDocumentCommand", typeof(Windows.Input.Action));

        /// <summary>
        /// Définit l'identifiant de dossier.
        /// </summary>
        public static readonly ViewValueProperty<SaisieContratModule, Guid> DossierIdProperty = new ViewValueProperty<SaisieContratModule, Guid>("DossierId");

        /// <summary>
        /// Définit l'identifiant de l'exercice.
        /// </summary>
        public static readonly ViewValueProperty<SaisieContratModule, Guid> ExerciceIdProperty = new ViewValueProperty<SaisieContratModule, Guid>("ExerciceId");

        /// <summary>
        /// Définit l'identifiant de l'exercice analytique.
        /// </summary>
        public static readonly ViewValueProperty<SaisieContratModule, Guid> ExerciceAnalytiqueIdProperty = new ViewValueProperty<SaisieContratModule, Guid>("ExerciceAnalytiqueId");

        /// <summary>
        /// Définit l'identifiant de l'axe analytique.
        /// </summary>
        public static readonly ViewValueProperty<SaisieContratModule, Guid> AxeIdProperty = new ViewValueProperty<SaisieContratModule, Guid>("AxeId");

        /// <summary>
        /// Set only by AfficherModification; null in creation mode.
        /// </summary>
        private Exercice _exerciceConsultation;
        private DateTime _dateDebutConsultation;

        #endregion

        private CO_PrefAnalytique _prefsAnalytiques;

        #region Constructeur

        /// <summary>
        /// Abonne les gestionnaires de changement de la date de réalisation.
        /// </summary>
        static SaisieContratModule()
        {
            // Registered once for the whole type in the static constructor, not per instance. Both
            // handlers are static and reach the module through e.EntityView.Module.
            ContratSaisieVisuelView.DateRealisationProperty.Changing += DateRealisationProperty_Changing;
            ContratSaisieVisuelView.DateRealisationProperty.Changed += DateRealisationProperty_Changed;
        }

        /// <summary>
        /// Instancie une nouvelle instance de la classe <see cref="SaisieContratModule"/>.
        /// </summary>
        public SaisieContratModule()
        {
            InitialiserEvenementsManager();
        }

        #endregion

        #region "CHAMPS_PRIVES"

        private EnumSaisieContratModesSaisie _modeSaisie;
        private bool _isCancelCreation;
        private ContratSaisieVisuel _entityToShow;
        private EntityLocalUIContext _contexte;
        private Thread _threadCalculEcheancier;
        private Thread _threadCalculAmortissement;
        private object _lockCalculEcheancier = new object(); // pour le verrou de calcul / recalcul de l'échéancier
        private object _lockCalculAmortissement = new object(); // pour le verrou de calcul / recalcul du plan d'amortissement
        private bool _disposed = false;
        private VisaModule _dernierVisaModule;
        /// <summary>
        /// Null means not yet determined; see ExerciceMoulinetteClos.
        /// </summary>
        bool? _exerciceMoulinetteClos;
        /// <summary>
        /// Set when a change of realisation date has discarded the allocations; read and reset in
        /// Manager_SaveExecuted.
        /// </summary>
        bool _estAffectationsAnalytiquesEcrasees;
        private GedInteropServiceSender _serviceGEDInteropVisu = null;

        #endregion

        #region "EVENEMENTS"

        /// <summary>
        /// Evènement levé lorsque la saisie est annulée
        /// </summary>
        public event EventHandler OnCanceled;
        private void DoCanceled(object sender, System.EventArgs e)
        {
            if (OnCanceled != null)
            {
                OnCanceled(sender, e);
            }
        }

        #endregion

        #region "PROPRIETES_PUBLIQUES"

        /// <summary>
        /// Obtient ou définit l'identifiant de dossier.
        /// </summary>
        public Guid DossierId
        {
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit l'identifiant de l'exercice.
        /// </summary>
        public Guid ExerciceId
        {
            get { return GetValue(ExerciceIdProperty); }
            set { SetValue(ExerciceIdProperty, value); }
        }


        /// <summary>
        /// Définit l'identifiant de l'exercice analytique.
        /// </summary>
        public Guid ExerciceAnalytiqueId
        {
            get { return GetValue(ExerciceAnalytiqueIdProperty); }
            set { SetValue(ExerciceAnalytiqueIdProperty, value); }
        }

        /// <summary>
        /// Définit l'identifiant de l'axe.
        /// </summary>
        public Guid AxeId
        {
            get { return GetValue(AxeIdProperty); }
            set { SetValue(AxeIdProperty, value); }
        }

        /// <summary>
        /// Retourne les préférences du dossier en matière d'analytiques.
        /// </summary>
        private CO_PrefAnalytique PreferencesAnalytiques
        {
            get
            {
                if (_prefsAnalytiques == null)
                {
                    // Loaded lazily and kept. A failed load leaves the field null, so the next
                    // read asks the provider again.
                    var resultatPreferences = this.InstanceFor<AnalytiquePrefDataProvider>(AnalytiquePrefDataProvider.Description).ChargerSynthese(this.DossierId);
                    if (this.CheckBusinessResult(resultatPreferences))
                        _prefsAnalytiques = resultatPreferences.Value;
                }
                return _prefsAnalytiques;
            }
        }

        /// <summary>
        /// Indique si le dossier gère le découpage budgétaire.
        /// </summary>
        public bool GererDecoupe
        {
            get
            {
                if (this.PreferencesAnalytiques != null)
                {
                    if (this.PreferencesAnalytiques.GereDecoupe.HasValue)
                        return this.PreferencesAnalytiques.GereDecoupe.Value;
                }
                // No preferences, or no value for GereDecoupe, counts as no budget split.
                return false;
            }
        }

        /// <summary>
        /// Indique si la création de la saisie contrat a été abandonnée.
        /// </summary>
        public bool IsCancelCreation
        {
            get { return this._isCancelCreation; }
        }

        /// <summary>
        /// Obtient ou définit les paramètres de saisie.
        /// </summary>
        public ParametresSaisieContrat Parametres { get; set; }

        /// <summary>
        /// Obtient ou définit le mode de saisie de l'écran.
        /// </summary>
        public EnumSaisieContratModesSaisie ModeSaisie
        {
            get { return this._modeSaisie; }
            set
            {
                if (this._modeSaisie != value)
                {
                    this._modeSaisie = value;
                    RaisePropertyChanged("ModeSaisie");
                }
            }
        }

        #region "Alias ModeSaisie"

        /// <summary>
        /// Indique si le mode de saisie est un mode "créations multiples".
        /// </summary>
        [DependOn("ModeSaisie")]
        public bool EstModeSaisieGroupee
        {
            get { return this.ModeSaisie == EnumSaisieContratModesSaisie.CreationMulti; }
        }

        /// <summary>
        /// Indique le mode de création est en mode création (mono ou multiple).
        /// </summary>
        [DependOn("ModeSaisie")]
        public bool EstCreation
        {
            get { return this.ModeSaisie == EnumSaisieContratModesSaisie.CreationMulti || this.ModeSaisie == EnumSaisieContratModesSaisie.CreationMono; }
        }

        /// <summary>
        /// Indique que le mode de saisie est en mode "Modification".
        /// </summary>
        [DependOn("ModeSaisie")]
        public bool EstModification
        {
            get { return this.ModeSaisie == EnumSaisieContratModesSaisie.Modification; }
        }

        #endregion



        /// <summary>
        /// Obtient l'entité à afficher.
        /// </summary>
        protected ContratSaisieVisuel EntityToShow
        {
            get { return this._entityToShow; }
            set { this._entityToShow = value; }
        }

        /// <summary>
        /// Obtient l'adaptateur des contrat.
        /// </summary>
        public SaisieContratAdaptateur Adaptateur
        {
            get
            {
                return this.InstanceFor<SaisieContratAdaptateur>(Compta.ComptaGenerale.Contrat.Adaptateurs.SaisieContratAdaptateur.DefaultDescription);
            }
        }

        /// <summary>
        /// Obtient le 'DataProvider' des comptes contrats.
        /// </summary>
        public CompteContratDataProvider CompteContratDataProvider
        {
            get { return this.InstanceFor<CompteContratDataProvider>(CompteContratDataProvider.Description); }
        }

        /// <summary>
        /// Obtient le 'DataProvider' des comptes.
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider CompteDataProvider
        {
            get { return this.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider.Description); }
        }

        /// <summary>
        /// Obtient le 'DataProvider' des TVA.
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVADataProvider TVADataProvider
        {
            get { return this.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVADataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVADataProvider.Description); }
        }

        /// <summary>
        /// Obtient le 'DataProvider' des exercices.
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider ExerciceDataProvider
        {
            get { return this.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description); }
        }

        /// <summary>
        /// Obtient le 'DataProvider' des radicaux.
        /// </summary>
        public RadicalContratDataProvider RadicalContratDataProvider
        {
            get { return this.InstanceFor<RadicalContratDataProvider>(RadicalContratDataProvider.DefaultDescription); }
        }

        /// <summary>
        /// Obtient le titre de l'écran
        /// </summary>
        public string Titre
        {
            get
            {                
                string formatTitre = ApplicationResources.Instance.GetString("Common.Forms.TitreFenetreAvecCodeExercice");
                string titre = string.Empty;
                if (this.ModeSaisie == EnumSaisieContratModesSaisie.Modification)
                {
                    titre = ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.ModificationContratForm.FormTitle");
                }
                else
                {
                    titre = ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.SaisieContratForm.FormTitle");
                }
                // The format receives the title of the mode and the code of the default exercise,
                // in that order.
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, formatTitre, titre, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).CodeAlphaExerciceParDefaut);                                
            }
        }

        /// <summary>
        /// Objet de synchronisation de contexte
        /// </summary>
        public EntityLocalUIContext EntityContext
        {
            get { return this._contexte; }
        }

        /// <summary>
        /// Détermine si la gestion des visas des contrats est possible pour le module courant.
        /// </summary>
        public bool GererVisas
        {
            get
            {
                // There is no consultation exercise in creation mode, so visas are never handled
                // there. Closed or archived exercises are excluded too.
                if (this.ExerciceConsultation != null && !Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceRules.EstExerciceClosOuArchive(this.ExerciceConsultation))
                {
                    if (this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateSituation != null)
                    {
                        // Visas may be handled only when the situation date, compared by day,
                        // equals the end of the consultation exercise. A situation date one day
                        // before the end disables them.
                        return DateHelper.IsEqualTo(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateSituation.Value, this.ExerciceConsultation.DtFin, DateComparisonType.DateOnly);
                    }

                    // With no situation date, an open consultation exercise is enough.
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Retourne l'exercice en consultation dans le module courant.
        /// </summary>
        public Exercice ExerciceConsultation
        {
            get { return this._exerciceConsultation; }
        }

        /// <summary>
        /// Retourne l'ID de l'exercice en consultation dans le module courant pour les contrats.
        /// </summary>
        public Guid? ExerciceConsultationContrat { get; set; }

        /// <summary>
        /// Indique si intégration des amortissements ou non est possible pour le module courant.
        /// </summary>
        public bool GestionImmo
        {
            get
            {
                return this.CurrentItem != null && this.CurrentItem.GestionImmo;
            }

            set
            {
                if (this.CurrentItem != null)
                {
                    this.CurrentItem.GestionImmo = value;
                }
            }
        }

        #endregion

        #region "METHODES_PUBLIQUES"

        /// <summary>
        /// Méthode appelée quand le contexte est créée.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // Resets the screen to the undefined mode with no parameters, then takes the dossier
            // and the default exercise from the current dossier context.
            this.ModeSaisie = EnumSaisieContratModesSaisie.NonDefini;
            this.Parametres = null;
            this.DossierId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            this.ExerciceId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
        }


        /// <summary>
        /// Permet d'initialiser le contexte du module.
        /// </summary>
        /// <param name="exerciceConsultation"></param>
        /// <param name="modification">Indique si le module de saisie est en mode modification</param>
        public void InitialiserModule(Guid exerciceConsultation, bool modification)
        {
            // An empty id falls back to the default exercise of the dossier. This must run before
            // ChargerExoIdAnalytique, which reads it.
            this.ExerciceConsultationContrat = (GuidHelper.IsNullOrEmpty(exerciceConsultation)) ? this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut : exerciceConsultation;

            // Je réinitialse l'exercice analytique à chaque affichage du module pour tenir compte des changements de date 
            this.ChargerExoIdAnalytique(!modification);

            // Je réinitialise l'axe analytique à chaque affichage du module.
            this.ChargerAxeIdAnalytique();
        }

        /// <summary>
        /// Evenement levé avant le changement de la date de réalisation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void DateRealisationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> e)
        {
            var affectations = e.EntityView.Affectations;

          
            // The user is asked only when three things hold: a previous date existed, allocations
            // would be lost, and the day actually changes. A change of time of day alone never
            // prompts.
            if (e.CurrentValue.HasValue
                        && !Lanlavik.Data.EnumerableHelper.IsNullOrEmpty(affectations)
                        && !Lanlavik.DateHelper.IsEqualTo(e.CurrentValue, e.ProposedValue, DateComparisonType.DateOnly))
            {                
                if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntControl.ChangementDateRealisation")) == MessageBoxResult.Cancel)
                {
                    // Cancelling keeps the previous date, and Changed is not expected to follow,
                    // so the allocations stay.
                    e.CancelValue = true;
                }
            }
        }

        private static void DateRealisationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> e)
        {
            // The handler is static and registered once for the type, so it finds its module
            // through the view that raised it.
            var module = e.EntityView.Module as SaisieContratModule;

            // The allocations belong to the old date, so they are dropped in memory here.
            // _estAffectationsAnalytiquesEcrasees then makes Manager_SaveExecuted delete the
            // stored ones too.
            e.EntityView.Affectations.Clear();
            module._estAffectationsAnalytiquesEcrasees = true;

            // On recalcule l'exercice analytique
            module.ChargerExoIdAnalytique(module.ModeSaisie != EnumSaisieContratModesSaisie.Modification);

            // Je réinitialise l'axe analytique à chaque affichage du module.
            module.ChargerAxeIdAnalytique();
        }

        /// <summary>
        /// Met à jour l'exercice analytique en fonction de la date du contrat.
        /// </summary>
        private void ChargerExoIdAnalytique(bool modeCreation)
        {
            var resultatExercices = this.InstanceFor<Periodes.Exercices.ExerciceDataProvider>(Periodes.Exercices.ExerciceDataProvider.Description).ChargerListeExercice(EntreeComptaUIContext.DefaultContext.DossierId);
            if (this.CheckBusinessResult(resultatExercices) && resultatExercices.Value != null)
            {
                // ExerciceConsultationContrat must be set first, which is why InitialiserModule
                // assigns it before calling this. First throws if no exercise of the dossier has
                // that id.
                var dateFinExerciceConsultation = resultatExercices.Value.First(ex => object.Equals(ex.Id, this.ExerciceConsultationContrat.Value)).DtFin;
                // With no current item the date is null, and DeterminerExerciceIdEmpruntsContrats
                // then decides from the consultation end date alone.
                var dateVisa = this.CurrentItem == null ? null : this.CurrentItem.DateRealisation;
                this.ExerciceAnalytiqueId = CalculAnalytiqueRules.DeterminerExerciceIdEmpruntsContrats(resultatExercices.Value, dateVisa, dateFinExerciceConsultation, modeCreation: modeCreation);
            }
        }

        /// <summary>
        /// Met à jour l'axe analytique en fonction de la date de l'exercice.
        /// </summary>
        private void ChargerAxeIdAnalytique()
        {
            // The axis list is filtered by ExerciceAnalytiqueId, so this must run after
            // ChargerExoIdAnalytique.
            var resultatAxe = this.InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerListeAxe(null, this.DossierId, this.ExerciceAnalytiqueId);
            if (this.CheckBusinessResult(resultatAxe) && !EnumerableHelper.IsNullOrEmpty(resultatAxe.Value))
                this.AxeId = resultatAxe.Value.First().Id;
        }

        /// <summary>
        /// Initialise les évènements du 'Manager'.
        /// </summary>
        private void InitialiserEvenementsManager()
        {
            this.Manager.FirstExecuted += new EventHandler<ExecutedEventArgs>(Manager_FirstExecuted);
            this.Manager.PreviewCommandCanExecute += new EventHandler<PreviewCommandEventArgs>(Manager_PreviewCommandCanExecute);
            this.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
            this.Manager.DeleteCurrentItem += new EventHandler<ExecutedEventArgs>(Manager_DeleteCurrentItem);
            this.Manager.NeedCommandBindings += new EventHandler<GetCommandBindingsEventArgs>(Manager_NeedCommandBindings);
            this.Manager.RefreshExecuted += new EventHandler<ExecutedEventArgs>(Manager_RefreshExecuted);
        }

        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            // The Refresh button of the manager goes through the module's own RafraichirCommand.
            // With a null target, WPF routes it from the element that has keyboard focus.
            SaisieContratModule.RafraichirCommand.Execute(null, null);
        }

        /// <summary>
        /// Evenement 'PreviewCommandCanExecute' du 'Manager'.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UIModuleManager.PostCommand))
            {
                e.CanExecute = this.EnregistrerEstPossible();
            }
            else if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                // A delete whose parameter is the Echeances collection itself removes one schedule
                // row, not the contract. The comparison is by reference.
                if (e.Parameter == this.CurrentItem.Echeances)
                    e.CanExecute = this.CurrentItem.EstPossibleEcheancierSupprimerEcheanceCourante;
                else
                {
                    BusinessResult br = null;
                    // These arguments must match those in Manager_DeleteCurrentItem, so the button
                    // state and the actual delete agree. The fourth argument is true when the
                    // creation exercise is not open.
                    e.CanExecute = ContratRules.VerifierContratSupprimable(this.EstCreation, this.CurrentItem.Simulation, this.CurrentItem.Provenance.Value, !this.CurrentItem.ExerciceCreationOuvert, this.ExerciceMoulinetteClos, this.CurrentItem.VisaPose, this.VisaModuleContratExiste, ref br);
                }
            }
        }

        /// <summary>
        /// Evenement 'NeedCommandBindings' du 'Manager'.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void Manager_NeedCommandBindings(object sender, GetCommandBindingsEventArgs e)
        {
            e.CommandBindings.Add(new CommandBinding(SaisieContratModule.PrecedentCommand, PrecedentCommandExecuted, PrecedentCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(SaisieContratModule.SuivantCommand, SuivantCommandExecuted, SuivantCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(SaisieContratModule.EnregistrerCommand, EnregistrerCommandExecuted, EnregistrerCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(SaisieContratModule.NouveauCommand, NouveauCommandExecuted, NouveauCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(SaisieContratModule.RafraichirCommand, RafraichirCommandExecuted, RafraichirCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(SaisieContratModule.ContratViserDeviserCommand, ContratViserDeviserCommandExecuted, ContratViserDeviserCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(SaisieContratModule.EcheancierRecalculerCommand, EcheancierRecalculerCommandExecuted, EcheancierRecalculerCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(SaisieContratModule.EcheancierMarquerComptabiliseCommand, EcheancierMarquerComptabiliseCommandExecuted, EcheancierMarquerComptabiliseCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(SaisieContratModule.EcheancierMarquerNonComptabiliseCommand, EcheancierMarquerNonComptabiliseCommandExecuted, EcheancierMarquerNonComptabiliseCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(SaisieContratModule.AssocierDissocierDocumentCommand, AssocierDissocierDocumentCommandExecuted, (sender1, e1) =>
            {
                // Attaching documents needs a realisation date, the same condition under which GED
                // data is loaded.
                e1.CanExecute = CurrentItem != null && CurrentItem.DateRealisation != null;
            }));
            e.CommandBindings.Add(new CommandBinding(SaisieContratModule.VisualiserDocumentCommand, (sender1, e1) =>
            {
                GEDHelper.Visualiser<ContratSaisieVisuel, ContratSaisieVisuelView>(this.CurrentItem, ServiceGEDInteropVisu);
            }, (sender1, e1) =>
            {
                // Documents can be viewed only for a contract that has been saved and has a
                // realisation date.
                e1.CanExecute = (this.CurrentItem != null && this.CurrentItem.DateRealisation != null) ? (this.ModeSaisie == EnumSaisieContratModesSaisie.Modification) : false;
            }));
        }

        /// <summary>
        /// Methode appelée lorsque l'utilisateur veut associé ou dissocier le contrat de ses documents dans la lib. GED
        /// </summary>
        private void AssocierDissocierDocumentCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The item is put into edit first, so the association is saved with the contract.
            this.CurrentItem.BeginEdit();
            GEDHelper.AssocierPourSaisie<ContratSaisieVisuel, ContratSaisieVisuelView>(this.CurrentItem);
        }

        /// <summary>
        /// Méthode appelée lorsque la vue déclare l'appel à AfterClose.
        /// </summary>
        public void AfterClose()
        {
            this.LibererSynchroContexte();
        }

        /// <summary>
        /// Implémente la libération des ressources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Implémente la libération des ressources.
        /// </summary>
        /// <param name="disposing"><c>true</c> si on est en train de disposer les ressources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Idempotent. The GED viewer is released only on an explicit Dispose, never from a
            // finalizer.
            if (!this._disposed)
            {
                if (disposing)
                {
                    GEDHelper.LibererVisualiseurGED(this._serviceGEDInteropVisu);
                    this._serviceGEDInteropVisu = null;                    
                }

                this._disposed = true;
            }
        }

        #endregion

        #region "METHODES_PRIVEES"

        #region "Commandes PrecedentCommand, SuivantCommand"

        /// <summary>
        /// Evenement 'CanExecute' de la commande 'Suivant'
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void SuivantCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.CurrentItem != null)
            {
                // Amortissements is the last step, so Suivant is disabled there.
                e.CanExecute = this.CurrentItem.SelectedTab != EnumSaisieContratSelectedTab.Amortissements;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Evenement 'Executed' de la commande 'Suivant'
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void SuivantCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.CurrentItem.SelectedTab == EnumSaisieContratSelectedTab.Identification)
            {
                // Moving forward passes automatique: true; moving backward passes false.
                this.CurrentItem.ChangerOnglet(EnumSaisieContratSelectedTab.Financements, validerOngletCourant: true);
            }
            else if (this.CurrentItem.SelectedTab == EnumSaisieContratSelectedTab.Financements)
            {
                this.CurrentItem.ChangerOnglet(EnumSaisieContratSelectedTab.Amortissements, validerOngletCourant: true);
            }
        }

        /// <summary>
        /// Evenement 'CanExecute' de la commande 'Précedent'
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void PrecedentCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.CurrentItem != null)
            {
                e.CanExecute = this.CurrentItem.SelectedTab != EnumSaisieContratSelectedTab.Identification;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Evenement 'Executed' de la commande 'Précedent'
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void PrecedentCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.CurrentItem.SelectedTab != EnumSaisieContratSelectedTab.Identification)
            {
                if (this.CurrentItem.SelectedTab == EnumSaisieContratSelectedTab.Financements)
                {
                    this.CurrentItem.ChangerOnglet(EnumSaisieContratSelectedTab.Identification, validerOngletCourant: false);
                }
                else if (this.CurrentItem.SelectedTab == EnumSaisieContratSelectedTab.Amortissements)
                {
                    this.CurrentItem.ChangerOnglet(EnumSaisieContratSelectedTab.Financements, validerOngletCourant: false);
                }
            }
        }

        #endregion

        #region "Commande EnregistrerCommand"

        /// <summary>
        /// Evenement 'CanExecute'  de la commande 'Enregistrer'
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void EnregistrerCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.EnregistrerEstPossible();
        }

        private bool EnregistrerEstPossible()
        {
            // Saving needs either a valid identification step with a goods type other than Aucun,
            // or a valid financing step. NouveauCommandCanExecute repeats this rule and must stay
            // in step with it.
            return this.CurrentItem != null
                && ((this.CurrentItem.EstEtapeIdentificationValide && this.CurrentItem.TypeBien != EnumTypeBienContrat.Aucun) || this.CurrentItem.EstEtapeFinancementsValide);
        }

        /// <summary>
        /// Evenement 'Executed'  de la commande 'Enregistrer'
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void EnregistrerCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Empty modalities and instalments are removed before saving so they are not written.
            this.CurrentItem.NettoyerModalites();
            this.CurrentItem.NettoyerEcheances();
            // The form closes with Ok only when the save succeeded.
            if (this.Manager.SaveExecutedDefault(this))
                this.RaiseClose(DialogResult.OK);
        }

        #endregion

        #region "Commande NouveauCommmand"

        /// <summary>
        /// Evenement 'CanExecute'  de la commande Nouveau'.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void NouveauCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.CurrentItem != null)
            {
                // Same rule as EnregistrerEstPossible, and additionally only in multi-creation
                // mode.
                e.CanExecute = ((this.CurrentItem.EstEtapeIdentificationValide && this.CurrentItem.TypeBien != EnumTypeBienContrat.Aucun)
                    || (this.CurrentItem.EstEtapeFinancementsValide))
                    && ((this.ModeSaisie == EnumSaisieContratModesSaisie.CreationMulti));
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Evenement 'Executed'  de la commande Nouveau'.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void NouveauCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.Manager.SaveExecutedDefault(this))
            {
                // The next contract is built without the ParametresSaisieContrat given at opening,
                // because the parameterless overload is used.
                this.AfficherNouveauContrat();
            }
        }

        #endregion

        #region "Commande RafraichirCommand"

        /// <summary>
        /// Evenement 'CanExecute'  de la commande 'Rafraîchir'.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void RafraichirCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.CurrentItem != null)
            {
                e.CanExecute = this.ModeSaisie == EnumSaisieContratModesSaisie.Modification;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Evenement 'Executed'  de la commande 'Rafraîchir'.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void RafraichirCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Only a contract that has already been saved can be reloaded.
            if (this.CurrentItem != null && this.CurrentItem.Id.HasValue)
            {
                var buttonResult = MessageBoxResult.OK;
                // Confirmation is asked only when the item has pending or committed changes that
                // the reload would discard.
                if (this.CurrentItem.IsModified || this.CurrentItem.IsModifying)
                {
                    buttonResult = DialogBox.Confirm("ComptaGenerale.Contrat.SaisieContratControl.ConfirmationMiseAJour", MessageBoxButton.OKCancel);
                }
                if (buttonResult == MessageBoxResult.OK)
                {
                    // Pending edits are cancelled before reloading, so the reloaded data does not
                    // merge with them.
                    if (this.IsModifying) this.CancelEdit();
                    this.AfficherContrat(this.CurrentItem.Id.Value);
                }
            }
        }

        #endregion

        #region Commande ContratViserDeviserCommand

        /// <summary>
        /// Evenement CanExecute de la commande ContratViserDeviserCommand.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void ContratViserDeviserCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;

            if (this.CurrentItem != null && this.ModeSaisie == EnumSaisieContratModesSaisie.Modification
                && this.GererVisas)
            {
                // Only in modification mode with GererVisas; the button is enabled when either
                // setting or removing is possible.
                e.CanExecute = this.CurrentItem.EstPossiblePoserVisaEntite || this.CurrentItem.EstPossibleDeposerVisaEntite;
            }
        }

        /// <summary>
        /// Evenement Executed de la commande ContratViserDeviserCommand.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void ContratViserDeviserCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.CurrentItem != null && this.ModeSaisie == EnumSaisieContratModesSaisie.Modification
                && this.GererVisas)
            {
                // Pending changes are saved first. No visa is set or removed when that save fails.
                if (this.Manager.SaveExecutedDefault(this))
                {
                    // When both actions are possible, setting the visa takes precedence.
                    if (this.CurrentItem.EstPossiblePoserVisaEntite)
                    {
                        BusinessResult br = null;
                        var visa = SaisieContratAdaptateur.PoserVisa(this.CurrentEntity, this.ExerciceConsultation, out br);
                        if (!BusinessResultHelperCompta.IsSuccess(br))
                        {
                            this.ThrowBusinessResult(br);
                            return;
                        }

                        // Rafraichisement de l'IHM
                        this.CurrentItem.DernierVisaEntite = visa;
                    }
                    else if (this.CurrentItem.EstPossibleDeposerVisaEntite)
                    {
                        BusinessResult br = null;
                        SaisieContratAdaptateur.DeposerVisa(this.CurrentEntity, this.ExerciceConsultation, out br);
                        if (!BusinessResultHelperCompta.IsSuccess(br))
                        {
                            this.ThrowBusinessResult(br);
                            return;
                        }

                        if (this.CurrentItem.Id.HasValue)
                        {
                            // Rafraichisement de l'IHM
                            this.CurrentItem.DernierVisaEntite = SaisieContratAdaptateur.ChargerDernierVisa(this.CurrentItem.Id.Value, out br);
                            if (br != null && !br.IsSuccess)
                            {
                                this.ThrowBusinessResult(br);
                                return;
                            }
                        }
                        else
                        {
                            this.CurrentItem.DernierVisaEntite = null;
                        }
                    }



                    if (this.EntityContext != null)
                    {
                        // Listeners are notified before the refresh so other screens show the new
                        // visa state.
                        this.EntityContext.NotifyEntityAction(EnumEntityAction.Saved);
                    }

                    this.CurrentItem.Refresh();
                }
            }
        }

        #endregion

        #region "Commande EcheancierRecalculerCommand"

        /// <summary>
        /// Evenement 'CanExecute'  de la commande 'Echéancier Recalculer'
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void EcheancierRecalculerCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.CurrentItem != null && this.ModeSaisie == EnumSaisieContratModesSaisie.Modification)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Evenement 'Executed'  de la commande 'Echéancier Recalculer'
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void EcheancierRecalculerCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.CurrentItem != null)
            {
                BusinessResult br = null;

                bool shouldRecalcEcheancier = true;
                // A row still being edited is validated and committed first. An invalid row
                // cancels the whole command, so the recalculation never runs on half-entered
                // values.
                if (this.CurrentItem.Echeances != null && this.CurrentItem.Echeances.CurrentItem != null)
                {
                    if (this.CurrentItem.Echeances.CurrentItem.Validate(System.Globalization.CultureInfo.CurrentCulture))
                    {
                        this.CurrentItem.Echeances.CurrentItem.EndEdit();
                    }
                    else
                    {
                        shouldRecalcEcheancier = false; ;
                    }
                }
                if (!shouldRecalcEcheancier)
                {
                    return;
                }

                this.RecalculerEcheancierSuivantEcheanceCourante();
                if (br != null)
                {
                    br.EntitiesRef.Clear();
                    this.ThrowBusinessResult(br);
                }

            }
        }

        #endregion

        #region "Commande EcheancierMarquerComptabiliseCommand"

        /// <summary>
        /// Evenement 'CanExecute'  de la commande 'Echéancier Marquer comptabilisé'
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void EcheancierMarquerComptabiliseCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.CurrentItem != null)
            {
                e.CanExecute = this.CurrentItem.EstPossibleEcheancierMarquerComptabilise;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Evenement 'Executed'  de la commande 'Echéancier Marquer comptabilisé'
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void EcheancierMarquerComptabiliseCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.CurrentItem != null)
            {
                BusinessResult br = null;

                bool shouldMarquerComptabilisee = true;
                // Same commit rule as for the recalculation: an invalid row being edited blocks
                // the marking.
                if (this.CurrentItem.Echeances != null && this.CurrentItem.Echeances.CurrentItem != null)
                {
                    if (this.CurrentItem.Echeances.CurrentItem.Validate(System.Globalization.CultureInfo.CurrentCulture))
                    {
                        this.CurrentItem.Echeances.CurrentItem.EndEdit();
                    }
                    else
                    {
                        shouldMarquerComptabilisee = false; ;
                    }
                }
                if (!shouldMarquerComptabilisee)
                {
                    return;
                }

                this.CurrentItem.EcheancierMarquerComptabilise(ref br);
                if (br != null)
                {
                    // The related entity references are cleared from the result before it is
                    // shown.
                    br.EntitiesRef.Clear();
                    this.ThrowBusinessResult(br);
                }

            }
        }

        #endregion

        #region "Commande EcheancierMarquerNonComptabiliseCommand"

        /// <summary>
        /// Evenement 'CanExecute'  de la commande 'Echéancier Marquer non comptabilisé'
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void EcheancierMarquerNonComptabiliseCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.CurrentItem != null)
            {
                e.CanExecute = this.CurrentItem.EstPossibleEcheancierMarquerNonComptabilise;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Evenement 'Executed'  de la commande 'Echéancier Marquer non comptabilisé'
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void EcheancierMarquerNonComptabiliseCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.CurrentItem != null)
            {
                BusinessResult br = null;

                bool shouldMarquerNonComptabilisee = true;
                // Same commit rule: an invalid row being edited blocks the unmarking.
                if (this.CurrentItem.Echeances != null && this.CurrentItem.Echeances.CurrentItem != null)
                {
                    if (this.CurrentItem.Echeances.CurrentItem.Validate(System.Globalization.CultureInfo.CurrentCulture))
                    {
                        this.CurrentItem.Echeances.CurrentItem.EndEdit();
                    }
                    else
                    {
                        shouldMarquerNonComptabilisee = false; ;
                    }
                }
                if (!shouldMarquerNonComptabilisee)
                {
                    return;
                }

                this.CurrentItem.EcheancierMarquerNonComptabilise(ref br);
                if (br != null)
                {
                    br.EntitiesRef.Clear();
                    this.ThrowBusinessResult(br);
                }

            }
        }

        #endregion

        /// <summary>
        /// Gets l'état des boutons du manager.
        /// </summary>
        [DependOn("ModeSaisie")]
        public NavigatorButtons NavigatorButtons
        {
            get
            {
                switch (this.ModeSaisie)
                {
                    case EnumSaisieContratModesSaisie.CreationMono:
                        // Precedent is always present; Rafraichir only in modification mode, and
                        // Nouveau never.
                        return NavigatorButtons.Previous | NavigatorButtons.Post;
                    case EnumSaisieContratModesSaisie.CreationMulti:
                        return NavigatorButtons.Previous | NavigatorButtons.Post;
                    case EnumSaisieContratModesSaisie.Modification:
                        return NavigatorButtons.Previous | NavigatorButtons.Post | NavigatorButtons.Refresh;
                    // NonDefini, the value set by OnInitialized, offers only Precedent.
                    case EnumSaisieContratModesSaisie.NonDefini:
                    default:
                        return NavigatorButtons.Previous;
                }
            }
        }

        /// <summary>
        /// Retourne la visibilité du bouton 'Suivant' en fonction du mode de saisie
        /// </summary>
        [DependOn("ModeSaisie")]
        public Visibility VisibiliteBoutonSuivant
        {
            get
            {
                var bRes = false;

                switch (this.ModeSaisie)
                {
                    case EnumSaisieContratModesSaisie.CreationMono:
                        bRes = true;
                        break;
                    case EnumSaisieContratModesSaisie.CreationMulti:
                        bRes = true;
                        break;
                    // NonDefini matches no case here, so the button gets the visibility for false,
                    // just like in modification mode.
                    case EnumSaisieContratModesSaisie.Modification:
                        bRes = false;
                        break;
                }

                return this.BoolToVisibility(bRes);
            }
        }

        /// <summary>
        /// Retourne la visibilité du bouton 'Précedent' en fonction du mode de saisie
        /// </summary>
        [DependOn("ModeSaisie")]
        public Visibility VisibiliteBoutonPrecedent
        {
            get
            {
                var bRes = false;

                switch (this.ModeSaisie)
                {                    
                    case EnumSaisieContratModesSaisie.CreationMono:
                        bRes = true;
                        break;
                    case EnumSaisieContratModesSaisie.CreationMulti:
                        bRes = true;
                        break;
                    case EnumSaisieContratModesSaisie.Modification:
                        bRes = false;
                        break;
                }

                return this.BoolToVisibility(bRes);
            }
        }

        /// <summary>
        /// Retourne la visibilité du bouton 'Nouveau' en fonction du mode de saisie
        /// </summary>
        [DependOn("ModeSaisie")]
        public Visibility VisibiliteBoutonNouveau
        {
            get
            {
                var bRes = false;

                switch (this.ModeSaisie)
                {
                    case EnumSaisieContratModesSaisie.CreationMono:
                        bRes = false;
                        break;
                    case EnumSaisieContratModesSaisie.CreationMulti:
                        bRes = true;
                        break;
                    case EnumSaisieContratModesSaisie.Modification:
                        bRes = false;
                        break;
                }

                return this.BoolToVisibility(bRes);
            }
        }

        /// <summary>
        /// Retourne la visibilité du bouton 'Enregistrer' en fonction du mode de saisie
        /// </summary>
        [DependOn("ModeSaisie")]
        public Visibility VisibiliteBoutonEnregistrer
        {
            get
            {
                var bRes = false;

                switch (this.ModeSaisie)
                {
                    case EnumSaisieContratModesSaisie.CreationMono:
                        bRes = true;
                        break;
                    case EnumSaisieContratModesSaisie.CreationMulti:
                        bRes = true;
                        break;
                    case EnumSaisieContratModesSaisie.Modification:
                        bRes = false;
                        break;
                }

                return this.BoolToVisibility(bRes);
            }
        }

        /// <summary>
        /// Retourne la visibilité des boutons de navigation en fonction du mode de saisie
        /// </summary>
        [DependOn("ModeSaisie")]
        public Visibility VisibiliteBoutonsNavigation
        {
            get
            {
                var bRes = false;

                switch (this.ModeSaisie)
                {
                    case EnumSaisieContratModesSaisie.CreationMono:
                    case EnumSaisieContratModesSaisie.CreationMulti:
                        bRes = true;
                        break;
                    case EnumSaisieContratModesSaisie.Modification:
                    default:
                        bRes = false;
                        break;
                }

                return this.BoolToVisibility(bRes);
            }
        }

        /// <summary>
        /// Affiche un nouveau contrat en mode "création mono-contrat".
        /// </summary>
        public void AfficherCreationMono()
        {
            this.ModeSaisie = EnumSaisieContratModesSaisie.CreationMono;
            this.AfficherNouveauContrat();
        }

        /// <summary>
        /// Affiche un nouveau contrat en mode "création mono-contrat" avec les paramètres passés.
        /// </summary>
        /// <param name="parametres">Les paramètres passés pour la saisie</param>
        public void AfficherCreationMono(ParametresSaisieContrat parametres)
        {
            if (parametres == null)
                throw new ArgumentNullException("parametres");

            // The parameters and the mode are set before display because the display and the
            // commands read them.
            this.Parametres = parametres;
            this.ModeSaisie = EnumSaisieContratModesSaisie.CreationMono;
            this.AfficherNouveauContrat(parametres);
        }


        /// <summary>
        /// Affiche un nouveau contrat en mode "création multi-contrats".
        /// </summary>
        public void AfficherCreationMulti()
        {
            this.ModeSaisie = EnumSaisieContratModesSaisie.CreationMulti;
            this.AfficherNouveauContrat();
        }

        /// <summary>
        /// Affiche un nouveau contrat en mode "création multi-contrats" avec les paramètres passés.
        /// </summary>
        /// <param name="parametres">Les paramètres passés pour la saisie</param>
        public void AfficherCreationMulti(ParametresSaisieContrat parametres)
        {
            if (parametres == null)
                throw new ArgumentNullException("parametres");

            this.Parametres = parametres;
            this.ModeSaisie = EnumSaisieContratModesSaisie.CreationMulti;
            this.AfficherNouveauContrat(parametres);
        }

        /// <summary>
        /// Affiche un contrat pour modification.
        /// </summary>
        /// <param name="contratId">L'ID du contrat à afficher.</param>
        public void AfficherModification(Guid contratId, DateTime dateDebutConsultation, Guid exerciceConsultation)
        {
            // The mode is set first because the title, the buttons and RafraichirEcheancier all
            // branch on it.
            this.ModeSaisie = EnumSaisieContratModesSaisie.Modification;
            // récup de l'exercice associé à l'ID
            var resultat = ExerciceDataProvider.ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, exerciceConsultation);
            if (this.CheckBusinessResult(resultat))
            {
                // The consultation exercise is set only here. It stays null in creation, which
                // keeps GererVisas false.
                _exerciceConsultation = resultat.Value;
                _dateDebutConsultation = dateDebutConsultation;
                this.AfficherContrat(contratId);
            }
        }

        /// <summary>
        /// Affiche un contrat pour modification avec un context d'identifiant.
        /// </summary>
        /// <param name="contexte">Le context lié au contrat.</param>
        /// <param name="exerciceConsultation">exercice de consultation</param>
        public void AfficherModification(EntityLocalUIContext contexte, Guid exerciceConsultation)
        {
            if (contexte == null)
                throw new ArgumentNullException("contexte");

            this.ModeSaisie = EnumSaisieContratModesSaisie.Modification;
            // The context is attached before loading so changes raised during the load are already
            // seen. When the exercise fails to load, the context stays attached but nothing is
            // shown.
            this._contexte = contexte;
            this.InitialiserSynchroContexte();
            // récup de l'exercice associé à l'ID
            var resultat = ExerciceDataProvider.ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, exerciceConsultation);
            if (this.CheckBusinessResult(resultat))
            {
                _exerciceConsultation = resultat.Value;
                // With a context, the instalment selected on display is the one at the start of
                // the consultation exercise.
                _dateDebutConsultation = resultat.Value.DtDeb;
                this.AfficherContrat(contexte.EntityId);
            }
        }


        /// <summary>
        /// Affiche un nouveau contrat pour saisie.
        /// </summary>
        protected void AfficherNouveauContrat()
        {
            var contrat = ContratSaisieVisuelView.ObtenirContratParDefaut(
                this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).GereTVA);
            // ObtenirContratParDefaut must return a contract; a null here is treated as a
            // programming error, not a user error.
            if (contrat == null)
                throw new InvalidOperationException("contrat = null");

            this.AfficherContrat(contrat, null);
        }

        /// <summary>
        /// Rafraichit le contrat suivant le context
        /// </summary>
        protected void RafraichirContratSuivantContexte()
        {
            this.AfficherContrat(this.EntityContext.EntityId);
        }

        /// <summary>
        /// Affiche un nouveau contrat pour saisie avec les paramètres.
        /// </summary>
        /// <param name="parametres">Les paramètres passés pour la saisie</param>
        protected void AfficherNouveauContrat(ParametresSaisieContrat parametres)
        {
            var contrat = ContratSaisieVisuelView.ObtenirContratParDefaut(
                this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).GereTVA, parametres);
            if (contrat == null)
                throw new InvalidOperationException("contrat = null");

            this.AfficherContrat(contrat, null);

            if (contrat.CompteContratId.HasValue && this.CurrentItem != null)
            {
                // When the parameters preset a contract account, the item is put into edit and the
                // account-dependent data is filled in straight away.
                this.CurrentItem.BeginEdit();
                this.CurrentItem.RafraichirDonneesDependantesCompteContrat();
            }
        }

        /// <summary>
        /// Affiche un contrat dans la fenêtre.
        /// <param name="contrat">Le contrat à afficher.</param>
        /// </summary>
        protected void AfficherContrat(ContratSaisieVisuel contrat, VisaEntite visa)
        {
            if (contrat == null)
                throw new ArgumentNullException("contrat");

            // Manager_FirstExecuted reads EntityToShow and then clears it, so it must be set
            // before the manager moves to the first item.
            this.EntityToShow = contrat;
            this.Manager.MoveCurrentToFirst();

            if (contrat != null)
            {
                BusinessResult brVisa;
                // Both the loaded and the new contracts get the module visa, which feeds
                // VisaModuleContratExiste, the recalculation floors and the delete rules.
                this.DernierVisaModule = SaisieContratAdaptateur.ChargerDernierVisaModule(out brVisa);

                //Perte du retour en cas d'appel à cette méthode pour rafraichissement
                if (brVisa != null && !brVisa.IsSuccess)
                {
                    // On failure the method stops before DernierVisaEntite is assigned.
                    this.ThrowBusinessResult(brVisa);
                    return;
                }

                brVisa = null;
                // Assigned after the move to the first item, because CurrentItem is only bound
                // once FirstExecuted has run.
                this.CurrentItem.DernierVisaEntite = visa;

                this.RaiseTVAChanged();
            }
        }

        /// <summary>
        /// Affiche un contrat à l'utilisateur.
        /// </summary>
        /// <param name="contratId">L'ID du contrat à afficher.</param>
        protected void AfficherContrat(Guid contratId)
        {
            if (contratId.Equals(Guid.Empty))
                throw new ArgumentNullException("contratId");

            BusinessResult br = null;
            ContratSaisieVisuel contrat;
            VisaEntite visa;
            // The load depends on ExerciceAnalytiqueId, so InitialiserModule must have run for the
            // current exercise.
            this.Adaptateur.Charger(contratId, this.ExerciceAnalytiqueId, out contrat, out visa, out br);

            if (BusinessResultHelperCompta.HasViolations(br))
            {
                this.ThrowBusinessResult(br);
                return;
            }

            if (contrat == null)
            {
                // A successful load that finds no contract is reported as a missing contract
                // instead of showing an empty form.
                BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ContratInexistant, BusinessViolationLevel.Error, ContratsErrorsCodes.ContratInexistantRafraichir);
                this.ThrowBusinessResult(br);
                return;
            }

            this.AfficherContrat(contrat, visa);
            this.RaiseTVAChanged();
            // DateDebutConsultation est la date de l'échéance à afficher en mode modification
            // on sélectionne l'échéance dans l'échéancier en fonction de la date de début de consultation
            this.CurrentItem.SelectionEcheancePourDate(_dateDebutConsultation);
            // J'indique que les étapes de contrat déjà saisis sont valides.
            this.CurrentItem.EstEtapeIdentificationValide = true;
            this.CurrentItem.EstEtapeFinancementsValide = true;
            this.CurrentItem.EstEtapeAmortissementsValide = true;
        }

        #region "Gestion du Event 'CancelForm'"

        /// <summary>
        /// Implémente l'annulation de la saisie.
        /// </summary>
        /// <remarks>Cette méthode n'appelle pas la méthode CancelEdit avant</remarks>
        protected override void CancelEditInternal()
        {
            // Read before the base call, in case the base changes the mode or the item. OnCanceled
            // is raised after the cancel is complete.
            this._isCancelCreation = this.EstCreation;
            base.CancelEditInternal();
            DoCanceled(this, new System.EventArgs());
        }

        #endregion

        /// <summary>
        /// Evenement 'OnFirstExecuted' du 'Manager'.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
        {
            try
            {
                // Cleared first so that assigning EntityToShow counts as a change even when it is
                // the same instance as before.
                this.CurrentEntity = null;
                this.CurrentEntity = this.EntityToShow;
                CurrentItemProperty.RaiseProperty(this);

                // GED data is loaded only once a realisation date exists; the GED commands are
                // disabled without one.
                if (this.CurrentItem.DateRealisation != null)
                {
                    GEDHelper.ChargerGEDPourSaisie<ContratSaisieVisuel, ContratSaisieVisuelView>(this.CurrentItem);
                }

            }
            catch (Exception ex)
            {
                // A failed display leaves no half-bound entity behind.
                this.CurrentEntity = null;
                throw ex;
            }
            finally
            {
                // EntityToShow is consumed only once; it is cleared whether the display succeeded
                // or not.
                this.EntityToShow = null;
            }
        }

        /// <summary>
        /// Evenement 'OnSaveExecuted' du 'Manager'.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            Lanlavik.Data.BusinessResult br = null;

            // This step must stay first: any pending edits in the modalities grid are pushed into
            // the schedule before anything is written, so the saved schedule matches what the user
            // sees.
            this.CurrentItem.MettreAJourEcheancierSuiteSortieGrilleModalites(false);
            // When the realisation date changed, the stored analytic allocations of this contract
            // are deleted before Adaptateur.Enregistrer writes the new ones. A contract with no id
            // has no stored allocations, so the flag is simply cleared. The flag is cleared only
            // when the deletion succeeds, so a failed save tries the deletion again on the next save.
            if (_estAffectationsAnalytiquesEcrasees && !this.CurrentEntity.Id.HasValue)
                _estAffectationsAnalytiquesEcrasees = false;
            if (_estAffectationsAnalytiquesEcrasees)
            {
                List<Guid> listContrat = new List<Guid>();
                listContrat.Add(this.CurrentEntity.Id.Value);
                var resultatSuppression = Lanlavik.ServiceModel.ServiceProviderHelper<IRepartitionAnalytiqueService>.Instance.SupprimerRepartitionsAnalytiques(this.DossierId, null, listContrat, ProvenanceRepartitionAnalytique.ContratImmob);
                if (resultatSuppression != null && !resultatSuppression.IsSuccess)
                {
                    e.Success = false;
                    this.ThrowBusinessResult(resultatSuppression);
                    return;
                }
                else
                {
                    _estAffectationsAnalytiquesEcrasees = false;
                }
            }

            // Runs only after the old allocations are gone; reversing the order could delete
            // allocations that have just been written.
            Adaptateur.Enregistrer(this.CurrentEntity, this.ExerciceAnalytiqueId, out br);
            if (br != null && !br.IsSuccess)
            {
                e.Success = false;
                this.ThrowBusinessResult(br);
                return;
            }


            // The GED documents are saved only after the contract itself succeeded; the early
            // returns above skip this step.
            GEDHelper.EnregistrerPourSaisie<ContratSaisieVisuel, ContratSaisieVisuelView>(this.CurrentItem);

            // Raised so views bound to Affectations re-read the list after the save.
            ContratSaisieVisuelView.AffectationsProperty.RaiseProperty(this.CurrentItem);

            // Listeners on the context are told of the update only when nothing above set
            // e.Success to false.
            if (this.EntityContext != null && e.Success)
            {
                this.EntityContext.NotifyEntityAction(EnumEntityAction.Saved);
            }
            InvaliderCaches();
        }

        /// <summary>
        /// Evenement 'OnDeleteCurrentItem' du 'Manager'.
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void Manager_DeleteCurrentItem(object sender, ExecutedEventArgs e)
        {
            BusinessResult br = null;
            // Same arguments as in Manager_PreviewCommandCanExecute; the rule is checked again
            // here because the delete can be reached after the button state was computed.
            ContratRules.VerifierContratSupprimable(
                    this.EstCreation,
                    this.CurrentItem.Simulation,
                    this.CurrentItem.Provenance.Value,
                    !this.CurrentItem.ExerciceCreationOuvert,
                    this.ExerciceMoulinetteClos,
                    this.CurrentItem.VisaPose,
                    this.VisaModuleContratExiste,
                    ref br);
            if (br != null && !br.IsSuccess)
            {
                e.Success = false;
                this.ThrowBusinessResult(br);
                return;
            }

            // Confirmation sur la suppression de ligne d'échéancier avec écritures
            if (this.Adaptateur.VerifierPresenceEcheancesAvecEcrituresNonSupprimables(this.CurrentEntity, this.CurrentEntity.Echeances))
            {
                if (DialogBox.Warning("ComptaGenerale.Contrat.SaisieContratControl.ConfirmationSuppressionEcheancesAvecEcritures", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                {
                    e.Success = false;
                    return;
                }
            }

            if (ContratRules.VerifierContratLieParVehiculeAutreContrat(this.CurrentEntity.VehiculeRemplaceId, this.CurrentEntity.VehiculeRemplacementId))
            {
                // Confirmation sur la suppression du contrat lié avec un autre contrat par rapport au REP.
                if (DialogBox.Warning("ComptaGenerale.Contrat.SaisieContratControl.ConfirmationSuppressionContratAvecLienVéhicule", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                {
                    e.Success = false;
                    return;
                }
            }

            // Static call: the contract is deleted first. GED documents, context listeners and
            // caches follow only when it succeeds.
            Compta.ComptaGenerale.Contrat.Adaptateurs.SaisieContratAdaptateur.Supprimer(this.CurrentEntity, out br);
            if (br != null && !br.IsSuccess)
            {
                e.Success = false;
                this.ThrowBusinessResult(br);
                return;
            }


            GEDHelper.Supprimer<ContratSaisieVisuel, ContratSaisieVisuelView>(this.CurrentItem);

            if (this.EntityContext != null)
            {
                this.EntityContext.NotifyEntityAction(EnumEntityAction.Deleted);
            }

            InvaliderCaches();

            // A deleted contract cannot stay on screen, so the form closes with Ok.
            RaiseClose(Windows.DialogResult.OK);
        }

        /// <summary>
        /// Méthode effectuant les invalidations de 
        /// cache avant de faire un enregistrement.
        /// </summary>
        private static void InvaliderCaches()
        {
            // The lender, establishment and group lists are cached, so they are cleared after
            // every save or delete to show the entries just created or removed.
            CacheHelper.ClearAllCache(OrganismePreteurDataProviderCommon<OrganismePreteurContratDataProvider>.OrganismePreteurPourListeCacheDescription);
            CacheHelper.ClearAllCache(EtablissementContratDataProvider.EtablissementContratCacheDescription);
            CacheHelper.ClearAllCache(GroupeDataProviderCommon<GroupeContratDataProvider>.GroupePourListeCacheDescription);
        }

        /// <summary>
        /// Méthode retournant un compte contrat.
        /// </summary>
        /// <param name="compteContratId">L'identifiant du comptre contrat à charger.</param>
        /// <returns>Un <see cref="CompteContrat"/> ou <value>null</value> si l'ID est 'null'.</returns> 
        public CompteContrat ObtenirCompteContrat(Guid? compteContratId)
        {
            if (compteContratId != null)
            {
                BusinessResult br = null;
                // A null id returns null without calling the provider. Violations are shown and
                // also return null.
                var compteContrat = CompteContratDataProvider.GetCompteContrat(compteContratId, out br);

                if (BusinessResultHelperCompta.HasViolations(br))
                {
                    this.ThrowBusinessResult(br);
                    return null;
                }
                else
                {
                    return compteContrat;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets ou sets le dernier visa module.
        /// </summary>
        public VisaModule DernierVisaModule
        {
            get { return this._dernierVisaModule; }
            set
            {
                if (this._dernierVisaModule != value)
                {
                    this._dernierVisaModule = value;
                    this.RaisePropertyChanged("DernierVisaModule");
                }
            }
        }

        /// <summary>
        /// Gets la date de fin de l'exercice lié au dernier visa module chargé.
        /// </summary>
        public DateTime? DateFinExerciceVisaModule
        {
            get
            {
                if (this.DernierVisaModule != null)
                    return this.DernierVisaModule.DateReference;
                else
                    return null;
            }
        }

        /// <summary>
        /// Gets une valeur booléenne représentant l'existance d'un visa module pour le contrat.
        /// </summary>
        public bool VisaModuleContratExiste
        {
            get
            {
                var visaModule = this.DernierVisaModule;
                // True when the module visa reference date is on or after the realisation day. A
                // reference on the same day as the realisation already counts.
                if (visaModule != null && this.CurrentItem != null && this.CurrentItem.DateRealisation != null)
                    if (DateHelper.IsGreaterThanOrEqualTo(visaModule.DateReference, this.CurrentItem.DateRealisation.Value, DateComparisonType.DateOnly))
                        return true;

                return false;
            }
        }

        /// <summary>
        /// Gets la date de fin du dernier exercice clos du dossier.
        /// </summary>
        public DateTime? DateFinDernierExerciceClos
        {
            get
            {
                var resultatExercice = this.ExerciceDataProvider.ChargerDernierExerciceClosOuArchive(EntreeComptaUIContext.DefaultContext.DossierId);
                if (this.CheckBusinessResult(resultatExercice) && resultatExercice.Value != null)
                    return resultatExercice.Value.DtFin;
                else
                    return null;
            }
        }

        /// <summary>
        /// Gets la date de fin du dernier exercice ouvert du dossier.
        /// </summary>
        public DateTime? DateFinDernierExerciceOuvert
        {
            get
            {
                var resultatExercice = this.ExerciceDataProvider.ChargerDernierExerciceOuvert(EntreeComptaUIContext.DefaultContext.DossierId);
                if (this.CheckBusinessResult(resultatExercice))
                    return resultatExercice.Value.DtFin;
                else
                    return null;
            }
        }

        /// <summary>
        /// Gets la date de fin du dernier exercice du dossier.
        /// </summary>
        public DateTime DateFinDernierExerciceDossier
        {
            get
            {
                var resultatExercice = this.ExerciceDataProvider.ChargerDernierExercice(EntreeComptaUIContext.DefaultContext.DossierId);
                if (this.CheckBusinessResult(resultatExercice) && resultatExercice.Value != null)
                    return resultatExercice.Value.DtFin;
                // DateTime.MinValue stands for a dossier with no exercise, since the type cannot
                // be null.
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Gets la date de début du dernier exercice ouvert du dossier.
        /// </summary>
        public DateTime? DateDebutDernierExerciceOuvert
        {
            get
            {
                var resultatExercice = this.ExerciceDataProvider.ChargerDernierExerciceOuvert(EntreeComptaUIContext.DefaultContext.DossierId);
                if (this.CheckBusinessResult(resultatExercice) && resultatExercice.Value != null)
                    return resultatExercice.Value.DtDeb;
                else
                    return null;
            }
        }

        /// <summary>
        /// Gets la date de début du premier exercice ouvert du dossier.
        /// </summary>
        public DateTime? DateDebutPremierExerciceOuvert
        {
            get
            {
                var resultatExercice = this.ExerciceDataProvider.ChargerPremierExerciceOuvert(EntreeComptaUIContext.DefaultContext.DossierId);
                if (this.CheckBusinessResult(resultatExercice) && resultatExercice.Value != null)
                    return resultatExercice.Value.DtDeb;
                else
                    return null;
            }
        }

        /// <summary>
        /// Gets la date de fin de l'exercice en consultation.
        /// </summary>
        public DateTime? DateFinExerciceConsultation
        {
            get
            {
                if (this.ExerciceConsultation != null)
                    return this.ExerciceConsultation.DtFin;
                else
                    return null;
            }
        }

        /// <summary>
        /// Gets une valeur booléenne indiquant si l'exercice de moulinEtt associé aux contrats est clos ou non.
        /// </summary>
        public bool ExerciceMoulinetteClos
        {
            get
            {
                // The result is cached once known. A dossier without the exercise id caches false.
                if (!this._exerciceMoulinetteClos.HasValue)
                {
                    //On vérifie la préférence gestion avancée des contrats est positionnée pour le dossier.
                    if (this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceMoulinetteEmpruntContrat != null)
                    {
                        //On récupére l'exercice de moulinEtt associée aux contrats.
                        var resultatExercice = this.ExerciceDataProvider.ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceMoulinetteEmpruntContrat.Value);
                        if (this.CheckBusinessResult(resultatExercice) && resultatExercice.Value != null)
                            //On regarde si l'exercice moulinette est clôturé ou non.
                            this._exerciceMoulinetteClos = Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceRules.EstExerciceClosOuArchive(resultatExercice.Value);
                        else
                        {
                            // When the exercise cannot be loaded, the contract is treated as
                            // closed for this call only; nothing is cached, so the next read tries
                            // the load again.
                            this._exerciceMoulinetteClos = null;
                            return true;
                        }
                    }
                    else
                    {
                        this._exerciceMoulinetteClos = false;
                    }
                }

                return this._exerciceMoulinetteClos.Value;
            }
        }

        #region Echéancier

        /// <summary>
        /// Rafraichit l'échéancier du contrat en fonction des paramètres du contrat Exercice ?, Périodicité ? et Montant ? 
        /// </summary>
        internal void RafraichirEcheancier()
        {
            this.RafraichirEcheancier(true, null);
        }

        /// <summary>
        /// Rafraichit l'échéancier du contrat en fonction des paramètres du contrat Exercice ?, Périodicité ? et Montant ? 
        /// </summary>
        /// <param name="confirmerDateRecalcul">Indique si il faut afficher la fenêtre de confirmation de date de re-calcul.</param>
        /// <param name="dateRecalcul">Date de recalcul.</param>
        internal void RafraichirEcheancier(bool confirmerDateRecalcul, DateTime? dateRecalcul)
        {
            // This is evaluated before NettoyerEcheances, on the values the user is editing,
            // because the schedule needs a periodicity, a number of periods, the invoice and rent
            // start dates, and the payment modalities.
            var possibleDeCalculer = EcheancierMoteurComptableContratRules.EstPossibleCalculerEcheancier(
                this.CurrentItem.Periodicite,
                this.CurrentItem.NombrePeriodes,
                this.CurrentItem.DatePremiereFacture,
                this.CurrentItem.DateDebutPremierePeriodeLoyer,
                this.CurrentItem.UpdatingEntity.ModalitesPaiementLoyers);

            // Réinitialisation de l'échéancier.
            this.CurrentItem.NettoyerEcheances();

            switch (this.ModeSaisie)
            {
                case EnumSaisieContratModesSaisie.CreationMulti:
                case EnumSaisieContratModesSaisie.CreationMono:

                    // In creation mode the schedule is rebuilt from scratch, or emptied when the
                    // inputs are incomplete.
                    if (possibleDeCalculer)
                        this.CalculerEcheancier();
                    else
                        this.CurrentItem.PurgerEcheancier();

                    break;
                case EnumSaisieContratModesSaisie.Modification:

                    // In modification mode an incomplete input changes nothing beyond the cleaning
                    // above; an existing schedule is never purged here.
                    if (possibleDeCalculer)
                    {
                        if (dateRecalcul != null)
                            this.RecalculerEcheancier(dateRecalcul, confirmerDateRecalcul);
                        else
                            this.RecalculerEcheancier(confirmerDateRecalcul);
                    }
                    break;
            }
        }

        /// <summary>
        /// Permet de calculer les échéances de contrat.
        /// </summary>
        protected void CalculerEcheancier()
        {
            // Only one schedule calculation may run. The lock guards _threadCalculEcheancier; when
            // a thread is present it is aborted and the calculation is retried outside the lock.
            var shouldRecursion = false;
            lock (this._lockCalculEcheancier)
            {
                if (this._threadCalculEcheancier == null)
                {
                    this.InternalCalculerEcheancier();
                }
                else
                {
                    // On tente d'arrêter le thread.
                    this._threadCalculEcheancier.Abort();
                    this._threadCalculEcheancier = null;

                    shouldRecursion = true;
                }
            }

            // Avec un 'Thread.Abort', on ne peut faire un nouvel appel récursif à l'
            // intérieur du 'lock' ⇒ Sinon, deadlock !
            if (shouldRecursion)
            {
                // At most one extra call: the branch above already set _threadCalculEcheancier to
                // null, so this call goes straight to InternalCalculerEcheancier.
                this.CalculerEcheancier();
            }
        }

        /// <summary>
        /// Recalcul l'échéancier du contrat depuis l'échéance courante.
        /// </summary>
        protected void RecalculerEcheancierSuivantEcheanceCourante()
        {
            if (this.CurrentItem.Echeances != null && this.CurrentItem.Echeances.CurrentItem != null)
            {
                if (this.CurrentItem.Echeances.CurrentItem.DateFacture.HasValue)
                {
                    // The starting point is the invoice date of the selected row, but never
                    // earlier than the default recalculation date. Example: a selected row
                    // invoiced on day 15 and a last posted instalment on day 30 of the same month
                    // give day 30. When the default is null, GetValueOrDefault yields
                    // DateTime.MinValue and the invoice date is kept.
                    var dateRecalcul = this.CurrentItem.Echeances.CurrentItem.DateFacture.Value;

                    var dateCalcul = this.Adaptateur.DeterminerDateRecalculEcheancierParDefaut(
                        this.CurrentItem.UpdatingEntity,
                        this.CurrentItem.UpdatingEntity.Echeances).GetValueOrDefault();
                    // La date de recalcul ne doit jamais être inférieur à la date de dernière échéance comptabilisée
                    dateRecalcul = DateTimeHelper.MaximumDate(dateRecalcul, dateCalcul).GetValueOrDefault();

                    // On demande au client si on re-calcule l'échéancier.
                    this.RecalculerEcheancier(dateRecalcul, true);
                    return;
                }
            }

            // With no selected row, or a selected row without an invoice date, the default date
            // from the adaptateur is used.
            this.RecalculerEcheancier(true);
        }

        /// <summary>
        /// Calcul l'échéancier du contrat.
        /// </summary>
        /// <param name="confirmerDateRecalcul">Indique si il faut afficher la fenêtre de confirmation de date de re-calcul.</param>
        public void RecalculerEcheancier(bool confirmerDateRecalcul)
        {
            // déterminer la date de recalcul
            var dateRecalcul = this.Adaptateur.DeterminerDateRecalculEcheancierParDefaut(
                this.CurrentItem.UpdatingEntity,
                this.CurrentItem.UpdatingEntity.Echeances) ;
            this.RecalculerEcheancier(dateRecalcul, confirmerDateRecalcul);
        }

        /// <summary>
        /// Recalcul l'échéancier du contrat depuis une date.
        /// </summary>
        /// <param name="dateRecalcul">Date de recalcul.</param>
        /// <param name="confirmerDateRecalcul">Indique si il faut afficher la fenêtre de confirmation de date de re-calcul.</param>
        protected void RecalculerEcheancier(DateTime? dateRecalcul, bool confirmerDateRecalcul)
        {
            // The whole recalculation, including the date dialog, runs under
            // _lockCalculEcheancier, so a second request waits until the user has answered.
            lock (this._lockCalculEcheancier)
            {
                if (this._threadCalculEcheancier != null)
                {
                    // On tente de stopper le thread.
                    this._threadCalculEcheancier.Abort();
                    this._threadCalculEcheancier = null;
                }

                var dateDerniereEcheanceComptabilisee = this.Adaptateur.DeterminerDateDerniereEcheanceComptabilisee(this.CurrentItem.UpdatingEntity, this.CurrentItem.UpdatingEntity.Echeances);
                // The requested date is raised to the latest applicable floor. The floors are the
                // first invoice date, the last posted instalment, the module visa, the contract
                // visa and the last closed exercise, so already posted or visaed periods are never
                // rebuilt.
                dateRecalcul = EcheancierMoteurComptableContratRules.ObtenirDateRecalculMinimum(
                    dateRecalcul,
                    this.CurrentItem.ExerciceCreationOuvert,
                    this.CurrentItem.DatePremiereFacture,
                    dateDerniereEcheanceComptabilisee,
                    this.DateFinExerciceVisaModule,
                    this.CurrentItem.DateFinExerciceVisa,
                    this.DateFinDernierExerciceClos);

                // A null date means no usable date could be derived from the contract; the method
                // stops here instead of recalculating from an arbitrary date.
                if (dateRecalcul == null)
                    throw new InvalidOperationException("Impossible de déterminer la date de recalcul");

                if (confirmerDateRecalcul == true)
                {
                    // Affiche la fenêtre de choix de la nouvelle date.
                    DialogResult dialogResult;
                    // The dialog is given the same floors, so the user can only choose among dates
                    // the rules allow. Its chosen date replaces dateRecalcul.
                    var dateRecalculSelectionnee = new RecalculEcheancierContratParams
                    {
                        DateCalcul = dateRecalcul.Value,
                        ExerciceCreationOuvert = this.CurrentItem.ExerciceCreationOuvert,
                        DateFinDernierExerciceClot = this.DateFinDernierExerciceClos,
                        DateFinExerciceVisaModule = this.DateFinExerciceVisaModule,
                        DateFinExerciceVisaContrat = this.CurrentItem.DateFinExerciceVisa,
                        DateDerniereEcheanceComptabilisee = dateDerniereEcheanceComptabilisee
                    };
                    InterviewverVisuelContrat.LancerRecalculEcheancier(dateRecalculSelectionnee, out dialogResult);
                    // Closing the dialog without Ok leaves the schedule untouched. The caller
                    // RafraichirEcheancier has already run NettoyerEcheances.
                    if (dialogResult != DialogResult.OK)
                        return;
                    dateRecalcul = dateRecalculSelectionnee.DateCalcul;
                }

                this.InternalRecalculerEcheancier(dateRecalcul.Value);
            }
        }

        /// <summary>
        /// Calcul l'échéancier du contrat.
        /// </summary>
        protected void InternalCalculerEcheancier()
        {
            BusinessResult br = null;

            // The VAT entity and the creation exercise of the item are passed along with the
            // contract being edited.
            var liste = this.Adaptateur.CalculerEcheancier(this.CurrentItem.UpdatingEntity, this.CurrentItem.EntiteTVA, this.CurrentItem.ExerciceCreation, ref br);

            // On violations the schedule is emptied before the error is shown, so no partial
            // schedule remains.
            if (Lanlavik.Data.BusinessResultHelperCompta.HasViolations(br))
            {
                this.CurrentItem.PurgerEcheancier();
                this.ThrowBusinessResult(br);
                return;
            }

            // An empty or null result still purges, so the screen never shows instalments from an
            // earlier calculation.
            if (liste != null && liste.Count > 0)
            {
                this.CurrentItem.PurgerEcheancier();
                this.CurrentItem.AfficherEcheances(liste);
            }
            else
            {
                this.CurrentItem.PurgerEcheancier();
            }
        }

        /// <summary>
        /// Recalcul l'échéancier depuis une date de recalcul.
        /// </summary>
        /// <param name="dateRecalcul">Date de recalcul.</param>
        protected void InternalRecalculerEcheancier(DateTime dateRecalcul)
        {
            BusinessResult br = null;

            var contrat = this.CurrentItem.UpdatingEntity;
            var echeancesRecalculees = this.Adaptateur.RecalculerEcheancier(contrat, dateRecalcul, this.CurrentItem.EntiteTVA, contrat.Echeances, ref br);
            // Unlike the first calculation, a violation here leaves the current schedule in place.
            if (Lanlavik.Data.BusinessResultHelperCompta.HasViolations(br))
            {
                this.ThrowBusinessResult(br);
                return;
            }


            this.CurrentItem.PurgerEcheancier();
            if (echeancesRecalculees != null)
            {
                this.CurrentItem.AfficherEcheances(echeancesRecalculees);
            }

            // On replace à 'true' le flag 'EcheancierMisAJour'
            // Permet de renseigner la ListView des modalités si :
            // 1) calcul écheancier simulation -> Le flag est à 'true' par défaut
            // 2) On modifie une modalité -> Le flag est mis à 'false'
            // 3) Recalcul de l'écheancier -> On passe ici !
            foreach (var modalite in this.CurrentItem.ModalitesPaiementLoyers)
            {
                modalite.EcheancierMisAJour = true;
            }
        }

        /// <summary>
        /// Permet de recalculer les TVA dans l'Echeancier
        /// </summary>
        public void RafraichirTVAEcheancier()
        {
            // Only when rows exist: the rows are updated with the rate first, then their display
            // is refreshed.
            if (this.CurrentItem != null
                && this.CurrentItem.Echeances != null
                && this.CurrentItem.Echeances.Count > 0)
            {
                EcheanceContratVisuelView.RafraichirTVAEcheancier(this.CurrentItem.TauxTVA, this.CurrentItem.Echeances);
                this.CurrentItem.RafraichirAffichageTVAEcheances();
            }
        }

        #endregion

        #region Amortissements

        /// <summary>
        /// Rafraichit le plan d'amortissement du contrat en fonction des paramètres du contrat.
        /// </summary>
        internal void MettreAJourPlanAmortissement()
        {
            // A plan needs an amount, a start date, a duration in years and months, a rate and a
            // fixed-asset account. Without them the plan is purged rather than left stale.
            var possibleDeCalculer = PlanAmortRules.EstPossibleCalculerPlanAmortissementContrat(
                this.CurrentItem.MontantAmortissement,
                this.CurrentItem.DateDebutAmortissement,
                this.CurrentItem.NombreAnneeAmortissement,
                this.CurrentItem.NombreMoisAmortissement,
                this.CurrentItem.TauxAmortissement)
                && !string.IsNullOrEmpty(this.CurrentItem.CompteImmobilisation);
            if (possibleDeCalculer)
            {
                this.RecalculerPlanAmortissement();
            }
            else
            {
                this.CurrentItem.PurgerPlanAmortissement();
            }
        }

        /// <summary>
        /// Permet de recalculer le plan d'amortissement.
        /// </summary>
        private void RecalculerPlanAmortissement()
        {
            // Same single-calculation rule as CalculerEcheancier, using _lockCalculAmortissement
            // and _threadCalculAmortissement.
            var shouldRecursion = false;
            lock (this._lockCalculAmortissement)
            {
                if (this._threadCalculAmortissement == null)
                {
                    this.InternalRecalculerPlanAmortissement();
                }
                else
                {
                    // On tente de stopper le thread.
                    this._threadCalculAmortissement.Abort();
                    this._threadCalculAmortissement = null;

                    shouldRecursion = true;
                }
            }

            // Avec un 'Thread.Abort', on ne peut faire un nouvel appel récursif à l'
            // intérieur du 'lock' ⇒ Sinon, deadlock !
            if (shouldRecursion)
            {
                // At most one extra call: _threadCalculAmortissement was set to null under the
                // lock, so this call takes the direct branch.
                this.RecalculerPlanAmortissement();
            }
        }

        /// <summary>
        /// Recalcul le plan d'amortissement du contrat.
        /// </summary>
        protected void InternalRecalculerPlanAmortissement()
        {
            BusinessResult br;
            List<LigneAmortissementContratVisuel> lignes;

            try
            {
                br = null;
                // The calculation runs on the calling thread. Only the display of its result is
                // posted to the UI dispatcher at Background priority; br and lignes are captured
                // by the lambda.
                lignes = this.Adaptateur.CalculerAmortissements(this.CurrentItem.UpdatingEntity, ref br);

                ApplicationBase.Current.Dispatcher.BeginInvoke(
                    new Action(() =>
                    {
                        if (Lanlavik.Data.BusinessResultHelperCompta.HasViolations(br))
                        {
                            // A violation empties the plan before it is reported, just as a
                            // successful result replaces the plan rather than appending to it.
                            this.CurrentItem.PurgerPlanAmortissement();
                            this.ThrowBusinessResult(br);
                            return;
                        }

                        if (lignes != null && lignes.Count > 0)
                        {
                            this.CurrentItem.PurgerPlanAmortissement();
                            this.CurrentItem.AfficherPlanAmortissement(lignes);
                        }
                        else
                        {
                            this.CurrentItem.PurgerPlanAmortissement();
                        }
                    })
                    , DispatcherPriority.Background);
            }
            catch (ThreadAbortException) { }
        }

        #endregion

        #region "Contexte Contrat"

        /// <summary>
        /// Initialise la synchro du contexte contrat
        /// </summary>
        private void InitialiserSynchroContexte()
        {
            if (this.EntityContext != null)
            {
                this.EntityContext.Changing += this.EntityContext_Changing;
                this.EntityContext.Changed += this.EntityContext_Changed;
                this.EntityContext.Detaching += this.EntityContext_Detaching;
            }
        }

        /// <summary>
        /// Evenement levé par le contexte pour se détacher de celui ci
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void EntityContext_Detaching(object sender, LocalUIContextDetachingEventArgs e)
        {
            if (this.EntityContext != null)
            {
                // The handlers are removed before the context is dropped, so the context no longer
                // calls into this module.
                this.EntityContext.Changing -= this.EntityContext_Changing;
                this.EntityContext.Changed -= this.EntityContext_Changed;
                this.EntityContext.Detaching -= this.EntityContext_Detaching;

                this._contexte = null;
            }
        }

        /// <summary>
        /// Libere le contexte avec la synchro
        /// </summary>
        public void LibererSynchroContexte()
        {
            if (this.EntityContext != null)
            {
                // The module asks the context to detach it; EntityContext_Detaching then clears
                // the subscriptions.
                this.EntityContext.Detach(this);
            }
        }

        /// <summary>
        /// Evenement levé par le contexte contrat
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void EntityContext_Changed(object sender, EventArgs e)
        {
            // A context change reloads the screen only when no edit is in progress.
            if (!this.IsModifying)
            {
                this.RafraichirContratSuivantContexte();
            }
        }

        /// <summary>
        /// Evenement levé par le contexte avant un changement de contrat
        /// </summary>
        /// <param name="sender">L'objet émetteur de l'évènement.</param>
        /// <param name="e">Des données complémentaires.</param>
        private void EntityContext_Changing(object sender, LocalUIContextChangingEventArgs e)
        {
            // Switching to another contract is refused while anything on this screen is pending,
            // being edited or newly added, so unsaved input is never replaced.
            e.Cancel = this.IsModifying || this.IsEditing || this.IsModified || this.IsAdded || this.IsAdding;
        }

        #endregion

        #endregion

        #region "PROPRIETES_PRIVEES"

        /// <summary>
        /// Cette propriété récupére une instance de <see cref="GedInteropServiceSender"/>
        /// </summary>
        public GedInteropServiceSender ServiceGEDInteropVisu
        {
            get
            {
                // Created on first use and kept until Dispose releases it.
                if (this._serviceGEDInteropVisu == null)
                    this._serviceGEDInteropVisu = new GedInteropServiceSender();
                return _serviceGEDInteropVisu;
            }
        }
        #endregion

        #region Closing


        internal event EventHandler<SaisieContratModuleCloseEventArgs> Close;
        private void RaiseClose(DialogResult dialogResult)
        {
            // Without subscribers nothing happens.
            if (Close != null)
            {
                var args = new SaisieContratModuleCloseEventArgs(dialogResult);
                Close(this, args);
            }
        }

        #endregion

        #region "Event TVA Changed"
        internal event EventHandler<EventArgs> TVAChanged;
        internal void RaiseTVAChanged()
        {
            if (TVAChanged != null)
            {
                var args = new System.EventArgs();
                TVAChanged(this, args);
            }
        }
        #endregion
    }
}
