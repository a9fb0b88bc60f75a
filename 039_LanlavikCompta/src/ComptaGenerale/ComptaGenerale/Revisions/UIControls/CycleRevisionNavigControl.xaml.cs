using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Listes;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.UIControls;
using Lanlavik.Compta.Performances;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIControls
{
    /// <summary>
    /// Logique d'interaction pour CycleRevisionNavigControl.xaml
    /// </summary>
    public partial class CycleRevisionNavigControl : UIControl
    {
        #region Events

        /// <summary>
        /// Événement déclencher lorsque la sélection du cycle change.
        /// </summary>
        public event EventHandler<EventArgs> ChangementCycle;

        /// <summary>
        /// Événement utilisé pour injecter les paramètres de recherche
        /// </summary>
        public event EventHandler<InitialiserParamCycleEventArgs> InitialiserParams;

        /// <summary>
        /// Evénement appelé pour mesurer les performances du menu des cycles
        /// </summary>
        public event EventHandler<EchangerInformationMonitoringAzureEventArgs> InitialiserInfoMonitoringParams;

        /// <summary>
        ///     Evénement appelé pour vérifier la validité du résultat métier
        /// </summary>
        public event EventHandler<VerifierBusinessResultEventArgs> VerifierBusinessResult;

        /// <summary>
        ///     Evénement appelé lors de la navigation dans le contrôle. Notamment les suivant et précédent
        /// </summary>
        public event EventHandler<ExecutedEventArgs> PreviewNavigation;

        #endregion

        #region DependencyProperty

        /// <summary>
        /// Bound two-way by default, so the cycle chosen here flows back to the view's source
        /// without an explicit binding mode.
        /// </summary>
        public static readonly DependencyProperty SelectedKeyProperty =
            DependencyProperty.Register("SelectedKey", typeof(object), typeof(CycleRevisionNavigControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty InfoBullePremierProperty =
            DependencyProperty.Register("InfoBullePremier", typeof(string), typeof(CycleRevisionNavigControl),
                new PropertyMetadata(""));

        public static readonly DependencyProperty InfoBulleDernierProperty =
            DependencyProperty.Register("InfoBulleDernier", typeof(string), typeof(CycleRevisionNavigControl),
                new PropertyMetadata(""));

        public static readonly DependencyProperty InfoBulleSuivantProperty =
            DependencyProperty.Register("InfoBulleSuivant", typeof(string), typeof(CycleRevisionNavigControl),
                new PropertyMetadata(""));

        public static readonly DependencyProperty InfoBullePrecedentProperty =
            DependencyProperty.Register("InfoBullePrecedent", typeof(string), typeof(CycleRevisionNavigControl),
                new PropertyMetadata(""));

        #endregion

        /// <summary>
        ///     Liste des cycles affiché dans la navigation
        /// </summary>
        private List<ProgTrvPerioBranche> ListeCycle { get; set; }

        /// <summary>
        ///     cycle's id
        /// </summary>
        private Guid? _cyclePrecId;

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CycleRevisionNavigControl"/> class.
        /// Constructeur par défaut.
        /// </summary>
        public CycleRevisionNavigControl()
        {
            // The handlers below reach into xNavigationGenerique, which only exists once
            // InitializeComponent has run.
            this.InitializeComponent();

            // Initialisation du binding des combobox par rapport au UIPopupListEdit
            this.xNavigationGenerique.DataContext = this;

            // Each button handler first checks whether the move would change the cycle, then
            // moves, then raises ChangementCycle.
            this.xNavigationGenerique.Premier += xNavigationGenerique_Premier;
            this.xNavigationGenerique.Suivant += xNavigationGenerique_Suivant;
            this.xNavigationGenerique.Precedent += xNavigationGenerique_Precedent;
            this.xNavigationGenerique.Dernier += xNavigationGenerique_Dernier;
            this.xNavigationGenerique.Preview += xNavigationGenerique_Preview;
            // Pressing Return in the lookup raises ChangementCycle straight away, without the
            // idle-priority delay used on commit.
            this.xNavigationGenerique.xNavigationLookup.KeyDown += xNavigationLookup_KeyDown;
            this.xNavigationGenerique.Commited += xNavigationGenerique_Commited;

            // Starts empty rather than null; the list is loaded lazily the first time a navigation
            // needs it.
            ListeCycle = new List<ProgTrvPerioBranche>();

            // Hooks the lookup's own initialisation so the list can be reloaded each time the
            // lookup opens.
            CycleProgTravailLookupModule.LookupEvents[this.xNavigationGenerique.xNavigationLookup].Initialize
                += CycleRevisionNavigControl_Initialize;
        }

        #endregion

        /// <summary>
        /// Lors de l'initialisation du lookup, Si demandé, on recharge la liste des cycles (à chaque fois que le CycleProgTravailUILookup est affiché)
        /// </summary>
        /// <param name="sender">objet càller</param>
        /// <param name="e">Argument de la méthode</param>
        void CycleRevisionNavigControl_Initialize(object sender, InitializeLookupModuleEventArgs<CycleRevisionLookupParams> e)
        {
            if (InitialiserParams != null)
            {
                var eventArgs = new CycleRevisionLookupParams();

                InitialiserParams(this, new InitialiserParamCycleEventArgs(eventArgs));

                // The view is expected to supply ProgTrvPerio; DossierId and PeriodeId are read
                // from it, so a null ProgTrvPerio here throws.
                e.Params.ProgTrvPerio = eventArgs.ProgTrvPerio;
                e.Params.DossierId = eventArgs.ProgTrvPerio.DossierId;
                e.Params.PeriodeId = eventArgs.ProgTrvPerio.PeriodeId;
                e.Params.EstCycleARecharger = eventArgs.EstCycleARecharger;
            }

            // Reloads only when asked; otherwise the cached ListeCycle keeps serving first,
            // previous, next and last.
            if (e.Params.EstCycleARecharger)
            {
                ListeCycle = ObtenirListeCycles().ToList();
            }
        }
        #region Implementation of image et tooltip

        /// <summary>
        /// Gets or sets the selected key (cycle).
        /// </summary>
        /// <value>
        /// The selected key.
        /// </value>
        public object SelectedKey
        {
            get
            {
                return (object)GetValue(SelectedKeyProperty);
            }
            set
            {
                SetValue(SelectedKeyProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the tooltip of the first button.
        /// </summary>
        /// <value>
        /// The tooltip of the first button.
        /// </value>
        public string InfoBullePremier
        {
            get
            {
                return (string)GetValue(InfoBullePremierProperty);
            }

            set
            {
                SetValue(InfoBullePremierProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the tooltip of the last button.
        /// </summary>
        /// <value>
        /// The tooltip of the last button.
        /// </value>
        public string InfoBulleDernier
        {
            get
            {
                return (string)GetValue(InfoBulleDernierProperty);
            }

            set
            {
                SetValue(InfoBulleDernierProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the tooltip of the next button.
        /// </summary>
        /// <value>
        /// The tooltip of the next button.
        /// </value>
        public string InfoBulleSuivant
        {
            get
            {
                return (string)GetValue(InfoBulleSuivantProperty);
            }

            set
            {
                SetValue(InfoBulleSuivantProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the tooltip of the previous button.
        /// </summary>
        /// <value>
        /// The tooltip of the previous button.
        /// </value>
        public string InfoBullePrecedent
        {
            get
            {
                return (string)GetValue(InfoBullePrecedentProperty);
            }

            set
            {
                SetValue(InfoBullePrecedentProperty, value);
            }
        }
        #endregion

        #region Gestion des performances

        /// <summary>
        /// Survient après que l'utilisateur valide son choix sur le control de navigation
        /// </summary>
        private void xNavigationGenerique_Commited(object sender, EventArgs e)
        {
            // On initialise les paramètres de l'événement pour le monitoring
            InitialiserInfoMonitoringParams?.Invoke(this, new EchangerInformationMonitoringAzureEventArgs());

            // With timing on, the change runs at once and its duration is measured; the idle
            // callback then measures the total time until the dispatcher is idle.
            if (Performance.Default.Modules.MesurerRevision.Value)
            {
                var chronoTotal = new Stopwatch();
                var chronoTraitement = new Stopwatch();

                chronoTotal.Start();

                // Queued at ApplicationIdle, so this runs after ChangerCycle and any rendering it
                // causes. That lets chronoTotal cover the full visible update.
                Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                {
                    chronoTotal.Stop();

                    // Zero means no processing time was recorded, so no line is written.
                    if (chronoTraitement.ElapsedMilliseconds != 0)
                    {
                        System.IO.File.AppendAllText(
                            Performance.Default.Preference.FichierDestination,
                            Environment.NewLine
                            + DateTime.Now
                            + " - Navigation Cycle Sélection Lookup - "
                            + "Traitement : " + chronoTraitement.ElapsedMilliseconds + " ms. "
                            + "Total : " + chronoTotal.ElapsedMilliseconds + " ms.");
                    }
                }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);

                // Started after the idle callback is queued, so chronoTraitement times only
                // ChangerCycle.
                chronoTraitement.Start();

                ChangerCycle(this, e);

                chronoTraitement.Stop();
            }
            else
            {
                // Application de la navigation 
                Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                {
                    // Without timing, the change is deferred to idle so the lookup can finish
                    // committing its selection first.
                    ChangerCycle(this, e);
                }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
            }
        }
        #endregion

        #region Control événements

        /// <summary>
        /// Signale une modification dans la sélection du cycle.
        /// </summary>
        /// <param name="sender">L'objet caller</param>
        /// <param name="e">Arguments de l'événement de modification</param>
        private void xNavigationLookup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ChangerCycle(sender, e);
            }
        }

        /// <summary>
        /// Lancé lorsque le bouton premier est appuyé
        /// </summary>
        private void xNavigationGenerique_Premier(object sender, RoutedEventArgs e)
        {
            if (!VerifierNavigationEstRequise(NavigationCibles.Premier))
            {
                return;
            }

            // On initialise les paramètres de l'événement pour le monitoring
            InitialiserInfoMonitoringParams?.Invoke(this, new EchangerInformationMonitoringAzureEventArgs());

            // Unlike the other buttons, "first" is not wrapped in the performance helper.
            NaviguerSurPremierCycle();

            ChangerCycle(sender, e);
        }

        /// <summary>
        /// Lancé lorsque le bouton suivant est appuyé
        /// </summary>
        private void xNavigationGenerique_Suivant(object sender, RoutedEventArgs e)
        {
            if (!VerifierNavigationEstRequise(NavigationCibles.Suivant))
            {
                return;
            }

            // On initialise les paramètres de l'événement pour le monitoring
            InitialiserInfoMonitoringParams?.Invoke(this, new EchangerInformationMonitoringAzureEventArgs());

            // The move and the change event are measured together when MesurerRevision is on.
            Lanlavik.Compta.Performances.PerformanceHelper.LancerActionEtMesurerSiNecessaire(
                () =>
                {
                    NaviguerDansCycles(1);

                    ChangerCycle(sender, e);
                },
                "Navigation Cycle Click Suivant",
                Performance.Default.Modules.MesurerRevision.Value);

        }

        /// <summary>
        /// Lancé lorsque le bouton précedent est appuyé
        /// </summary>
        private void xNavigationGenerique_Precedent(object sender, RoutedEventArgs e)
        {
            if (!VerifierNavigationEstRequise(NavigationCibles.Precedent))
            {
                return;
            }

            // On initialise les paramètres de l'événement pour le monitoring
            if (InitialiserInfoMonitoringParams != null)
            {
                InitialiserInfoMonitoringParams(this, new EchangerInformationMonitoringAzureEventArgs());
            }

            NaviguerDansCycles(-1);

            ChangerCycle(sender, e);
        }

        /// <summary>
        /// Lancé lorsque le bouton Dernier est appuyé
        /// </summary>
        private void xNavigationGenerique_Dernier(object sender, RoutedEventArgs e)
        {
            if (!VerifierNavigationEstRequise(NavigationCibles.Dernier))
            {
                return;
            }

            // On initialise les paramètres de l'événement pour le monitoring
            if (InitialiserInfoMonitoringParams != null)
            {
                InitialiserInfoMonitoringParams(this, new EchangerInformationMonitoringAzureEventArgs());
            }

            // Loads the list only when it is missing or empty; otherwise the cached list is used.
            if (ListeCycle == null || !ListeCycle.HasElement())
            {
                ListeCycle = ObtenirListeCycles().ToList();
            }

            // If the list is still empty, nothing is selected and no change event is raised.
            if (ListeCycle != null && ListeCycle.HasElement())
            {
                AffecterValeursIntervDansVisuel(ListeCycle.Last());

                ChangerCycle(sender, e);
            }
        }

        /// <summary>
        /// Permet de transférer l'événement vers le <see cref="CycleRevisionUIView"/>.
        /// </summary>
        /// <param name="sender">L'objet caller</param>
        /// <param name="e">Arguments de l'événement de navigation</param>
        private void xNavigationGenerique_Preview(object sender, ExecutedEventArgs e)
        {
            if (this.PreviewNavigation != null)
            {
                this.PreviewNavigation(this, e);
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Retourne la liste des cycles en fonction des paramètres initialisés dans la vue.
        /// </summary>
        /// <returns>Liste des ProgTrvPerioBranche</returns>
        private IEnumerable<ProgTrvPerioBranche> ObtenirListeCycles()
        {
            var parametres = new CycleRevisionLookupParams();

            // Reset before the parameters are read, so the test below always sees an empty list
            // and an earlier cache is never reused.
            ListeCycle = new List<ProgTrvPerioBranche>();

            if (InitialiserParams != null)
            {
                InitialiserParams(this, new InitialiserParamCycleEventArgs(parametres));
            }

            // When the view already supplies the branches, they are sorted locally and no service
            // call is made.
            if (parametres.ProgTrvPerio != null
                && parametres.ProgTrvPerio.ListeBranche != null
                && parametres.ProgTrvPerio.ListeBranche.HasElement())
            {
                // Si la liste des branches du cycle en paramètre est renseignée, on essaie de les réutilisées
                if (ListeCycle == null || !ListeCycle.HasElement())
                {
                    ListeCycle = RevisionsRules.TrierListeCycleDepuisListeProgTrvPerioBranche(parametres.ProgTrvPerio.ListeBranche);
                }
            }
            else
            {
                // Si la liste n'est pas fournie en arguments, on la recharge depuis le service
                var tpAvecBrachesResult = ServiceProviderHelper<IRevisionService>.Instance
                    .ChargerProgTrvPerioCycle(parametres.DossierId, parametres.PeriodeId);

                // On vérifie le résultat métier
                if (VerifierBusinessResult != null)
                {
                    // Handlers may report errors from the result; the result is still tested just
                    // below.
                    VerifierBusinessResult(this, new VerifierBusinessResultEventArgs(tpAvecBrachesResult));
                }

                if (tpAvecBrachesResult != null && tpAvecBrachesResult.IsSuccess)
                {
                    // Sorts ListeCycle, which was just reset to empty, rather than anything read
                    // from tpAvecBrachesResult.
                    ListeCycle = RevisionsRules.TrierListeCycleDepuisListeProgTrvPerioBranche(ListeCycle);
                }
            }

            return ListeCycle;
        }

        /// <summary>
        /// Affecter la valeur du cycle dans les propriétés de la vue.
        /// Méthode utilisée pour la navigation entre les cycles
        /// </summary>
        /// <param name="cycle">Cycle en paramètre</param>
        private void AffecterValeursIntervDansVisuel(ProgTrvPerioBranche cycle)
        {
            // A null cycle means no target was found, and the current selection is left unchanged.
            if (cycle != null)
            {
                SelectedKey = cycle.Id;
            }
        }

        /// <summary>
        /// Naviguer dans la liste des cycles, sans critères de tri,
        /// récupérée à partir d'une lookup initiale
        /// </summary>
        /// <param name="positionRelative">position relative du cycle dans la liste par rapport au cycle courant</param>
        private void NaviguerDansCycles(int positionRelative)
        {
            // Si la valeur sélectionnée est null, on navigue simplement sur le premier cycle s'il en existe
            if (SelectedKey == null || GuidHelper.IsNullOrEmpty((Guid)SelectedKey))
            {
                NaviguerSurPremierCycle();
                return;
            }

            if (ListeCycle == null || !ListeCycle.HasElement())
            {
                ListeCycle = ObtenirListeCycles().ToList();
            }

            if (!ListeCycle.IsNullOrEmpty() && !GuidHelper.IsNullOrEmpty((Guid)SelectedKey))
            {
                var element = (Guid)SelectedKey;

                // Retourne le cycle sélectionné
                var cycle = ObtenirCycle(ListeCycle, element, positionRelative);

                // On affecte le cycle trouvé dans la vue
                AffecterValeursIntervDansVisuel(cycle);
            }
        }

        /// <summary>
        /// Va rechercher le cycle dans les cycles pour le positionner dans la liste.
        /// </summary>
        /// <param name="listeCycle">Liste des cycles</param>
        /// <param name="IdCycle">identifiant du cycle en cours</param>
        /// <param name="positionRelative">position relative à prendre en compte dans la liste</param>
        /// <returns>Retourne le cycle concerné par la navigation</returns>
        private static ProgTrvPerioBranche ObtenirCycle(IEnumerable<ProgTrvPerioBranche> listeCycle, Guid IdCycle, int positionRelative)
        {
            // Collects cycles up to the target. A forward move stops once position reaches the
            // offset. A backward move stops at the current cycle, and the target is then counted
            // back from the end.
            var listeNav = new List<ProgTrvPerioBranche>();
            var cycleTrouve = false;
            var position = 0;
            foreach (var cycle in listeCycle)
            {
                if (cycleTrouve)
                {
                    // Une fois le cycle courant trouvé, on compte les positions suivantes
                    position++;
                }
                listeNav.Add(cycle);
                if (cycleTrouve && position == positionRelative)
                {
                    break;
                }
                // The comparison is made only until the first match, so with duplicate ids the
                // first occurrence is treated as the current cycle.
                if (!cycleTrouve && GuidHelper.IsEqual(IdCycle, cycle.Id))
                {
                    // Le cycle courant n'est trouvé qu'une seule fois
                    cycleTrouve = true;
                    if (positionRelative <= 0)
                    {
                        break;
                    }
                }
            }

            if (cycleTrouve)
            {
                // Example, forward: list A,B,C, current B, offset +1. listeNav is A,B,C with
                // position 1, so C is returned. If the offset runs past the end, position stays
                // short and null is returned.
                if (positionRelative == 0 || position == positionRelative)
                {
                    // On retourne le dernier trouvé
                    return listeNav.Last();
                }

                // Si on a trouvé le cycle en cours dans la liste, on retourne le cycle précédent demandé
                if (positionRelative <= 0 && (listeNav.Count + positionRelative > 0))
                {
                    return listeNav[(listeNav.Count + positionRelative - 1)];
                }
            }

            return null;
        }

        /// <summary>
        ///     Vérifier si le cycle courant est identique à sa valeur attendue par rapport à la position
        /// </summary>
        /// <param name="nextPosition">position attendue après modification</param>
        private bool VerifierNavigationEstRequise(NavigationCibles nextPosition)
        {
            // Si le cycle en cours est null, on doit continuer le process, on sort de la méthode,
            if (!Guid.TryParse(SelectedKey?.ToString(), out var cycleId))
            {
                return true;
            }

            if (ListeCycle == null || !ListeCycle.HasElement())
            {
                ListeCycle = ObtenirListeCycles().ToList();
            }

            // Si On se positionne sur le premier alors que le cycle courant est le premier de la liste alors on arrete le processus
            if (nextPosition != NavigationCibles.Aucune)
            {
                // Returns false, so the navigation is skipped, when the current cycle is already
                // the requested bound. First and previous stop on the first cycle; next and last
                // stop on the last cycle.
                if (ListeCycle != null || ListeCycle.Count > 0)
                {
                    if (nextPosition == NavigationCibles.Premier &&
                        cycleId == ListeCycle.FirstOrDefault()?.Id)
                    {
                        return false;
                    }

                    if (nextPosition == NavigationCibles.Precedent &&
                        cycleId == ListeCycle.FirstOrDefault()?.Id)
                    {
                        return false;
                    }

                    if (nextPosition == NavigationCibles.Suivant &&
                        cycleId == ListeCycle.LastOrDefault()?.Id)
                    {
                        return false;
                    }

                    if (nextPosition == NavigationCibles.Dernier &&
                        cycleId == ListeCycle.LastOrDefault()?.Id)
                    {
                        return false;
                    }

                    // Dans tous les autres cas on tente la navigation
                    return true;
                }
            }

            // Reached only for Aucune, which therefore never navigates.
            return false;
        }

        /// <summary>
        ///     Naviguer sur le premier cycle de la liste
        /// </summary>
        private void NaviguerSurPremierCycle()
        {
            if (ListeCycle == null || !ListeCycle.HasElement())
            {
                ListeCycle = ObtenirListeCycles().ToList();
            }

            // Nothing is selected when no cycles can be loaded.
            if (ListeCycle.HasElement())
            {
                AffecterValeursIntervDansVisuel(ListeCycle.ElementAt(0));
            }
        }

        /// <summary>
        ///     Envoyer un événement caller si l'Id sélectionnée dans la lookup est différente du cycle précédent
        /// </summary>
        /// <param name="sender">l'object </param>
        /// <param name="e">les arg de l'événements</param>
        private void ChangerCycle(object sender, EventArgs e)
        {
            try
            {
                ChangementCycle?.Invoke(sender, e);
            }
            finally
            {
                // Recorded in finally so the last selected id is kept even when a ChangementCycle
                // handler throws. An id that is not a Guid is stored as null.
                _cyclePrecId = xNavigationGenerique.xNavigationLookup.SelectedKey as Guid?;
            }
        }

        #endregion

        private enum NavigationCibles
        {
            Aucune,
            Premier,
            Precedent,
            Suivant,
            Dernier
        }
    }
    /// <summary>
    /// Handlers fill the wrapped parameter object in place; the caller reads it back after raising
    /// the event.
    /// </summary>
    public class InitialiserParamCycleEventArgs : EventArgs
    {
        public InitialiserParamCycleEventArgs(CycleRevisionLookupParams param)
        {
            this.CycleRevisionLookupParams = param;
        }

        /// <summary>
        ///     Paramètre permettant d'alimenter le paramètre Lookup
        /// </summary>
        public CycleRevisionLookupParams CycleRevisionLookupParams { get; set; }
    }

    public class EchangerInformationMonitoringAzureEventArgs : EventArgs
    {
        /// <summary>
        /// Stopwatch de monitoring du changement de cycle
        /// </summary>
        public Stopwatch ChronoDureeChangementCycle { get; set; }

        public EchangerInformationMonitoringAzureEventArgs()
        {
            // Timing starts when the args are created, at the start of the navigation, so handlers
            // that keep the Stopwatch can measure the whole cycle change.
            ChronoDureeChangementCycle = new Stopwatch();
            ChronoDureeChangementCycle.Start();
        }
    }
}
