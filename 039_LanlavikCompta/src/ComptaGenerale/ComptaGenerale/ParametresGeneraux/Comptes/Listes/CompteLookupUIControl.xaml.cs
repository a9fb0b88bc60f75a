using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls;
using System.Windows.Input;
using Lanlavik.Data.Expressions;
using Lanlavik.Windows;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIControls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes
{
    /// <summary>
    /// Interaction logic for CompteLookupUIControl.xaml.
    /// </summary>
    public partial class CompteLookupUIControl : CompteLookupUIControlBase
    {
        #region Méthodes de class (API et Lib) ***************************

        public CompteLookupUIControl()
        {
            InitializeComponent();
            // BaseInitialize runs after InitializeComponent because the overridden properties
            // below return the x: named controls, which are null until the XAML is loaded.
            BaseInitialize();
        }

        #endregion

        #region Propriétés ******************************

        protected override ExtendedDataGrid DataGridListeEntite
        {
            get { return xGrilleListeComptes; }
        }

        protected override ExtendedDataGrid DataGridListeEntiteEtalon
        {
            get { return xGrilleListeComptesEtalon; }
        }

        protected override ExtendedTabControl TabControl
        {
            get { return xTabControl; }
        }

        protected override QueryControl SearchControlEntreprise
        {
            get { return xSearchControlEntreprise; }
        }

        protected override QueryControl SearchControlEtalon
        {
            get { return xSearchControlEtalon; }
        }

        #endregion

        #region Méthodes de class ******************************

        protected override QueryPlugin CreerSearchControlEntreprisePlugin()
        {
            FilterPlugin plugin = new FilterPlugin();
            plugin.AutoCompletion = false;
            plugin.WithErrorMessage = false;
            plugin.DefaultOperator = OperatorType.Contains;
            return plugin;
        }

        protected override void CablerSearchControlEntreprise()
        {
            // On calque les comportements des deux SearchControls
            base.CablerSearchControlEntreprise();

            // The reference-chart search is wired only when the module manages it, and OnClose
            // unhooks under the same test, so both checks must stay in step.
            if (Module.EstGestionEtalon)
            {
                SearchControlEtalon.QueryExecute += new EventHandler<QueryControlExecuteEventArgs>(SearchControlEtalon_QueryExecute);
            }
        }

        /// <summary>
        /// Lors dun close sur la fenetre, on decable tous les evenements pour liberer les objets.
        /// </summary>
        public override void OnClose()
        {
            // On décable les QueryExecute au cas où il y en aurait.
            base.OnClose();

            if (Module.EstGestionEtalon)
            {
                SearchControlEtalon.QueryExecute -= new EventHandler<QueryControlExecuteEventArgs>(SearchControlEtalon_QueryExecute);
                // Clearing the filter releases the predicate that points back at this control, so
                // the shared view stops holding it after close.
                Module.EtalonItems.Filter = null;
            }
        }

        #endregion Méthodes de class en lecture seule
        #region CompteLookupUIControlBase

        /// <summary>
        /// Initialise le critère de recherche précedemment saisie.
        /// </summary>
        /// <param name="critere">Le critère de recherche.</param>
        /// <returns>Le critere de recherche est-il conforme? la racine d'un compte « 74 » ou « 13$ »</returns>
        protected override string InitialiserCritereRecherche(string critere)
        {
            return CompteRules.ObtenirRacineCompte(critere);
        }

        /// <summary>
        /// Gestion de la selection changing.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        protected override void TabControl_SelectionChanging(object sender, Lanlavik.Windows.Controls.SelectionChangingEventArgs e)
        {
            // en chargement...
            Lanlavik.Wait.ShowWaitStatus();

            // Items[1] is taken to be the reference-chart tab; reordering the tabs in the XAML
            // would swap which box gives and which takes the text.
            if (e.TargetTabItem == TabControl.Items[1])
            {
                // On memorise le critere de recherche pour l'appliquer a l'etablissement etalon
                string criteria = SearchControlEntreprise.Criteria;
                // If the critere is empty than we will set it later from the filter method
                if (criteria != null)
                {
                    // The delay is set before the text is copied so the receiving box behaves like
                    // the other one once the user starts typing.
                    SearchControlEtalon.SearchDelay = 250;
                    // On attend le chargement complet pour positionner le critere de recherche
                    RoutedEventHandler handler = null;
                    // The handler removes itself after one run, so each tab switch carries the
                    // text over once and handlers never pile up across switches.
                    handler = (s, ev) =>
                        {
                            SearchControlEtalon.SetCriteriaWithoutTimer(criteria);
                            SearchControlEtalon.Loaded -= handler;
                        };
                    // The text is applied on Loaded because the target tab content is not loaded
                    // yet while the selection is still changing.
                    SearchControlEtalon.Loaded += handler;
                }
            }
            else
                if (e.CurrentTabItem == TabControl.Items[1])
                {
                    // On memorise le critere de recherche pour l'appliquer a l'etablissement etalon
                    string criteria = SearchControlEtalon.Criteria;
                    // If the critere is empty than we will set it later from the filter method
                    if (criteria != null)
                    {
                        SearchControlEntreprise.SearchDelay = 250;
                        // On attend le chargement complet pour positionner le critere de recherche
                        RoutedEventHandler handler = null;
                        handler = (s, ev) =>
                        {
                            SearchControlEntreprise.SetCriteriaWithoutTimer(criteria);
                            SearchControlEntreprise.Loaded -= handler;
                        };
                        SearchControlEntreprise.Loaded += handler;
                    }
                }
        }

        #endregion

        #region Gestion de l'établissement étalon

        private void xChkVoirTousLesComptesDossier_Click(object sender, RoutedEventArgs e)
        {
            // Positionnement
            if (DataGridListeEntite.SelectedItem != null)
            {
                DataGridListeEntite.ScrollIntoView(DataGridListeEntite.SelectedItem);
            }
        }

        private void xChkVoirTousLesComptesEtalon_Click(object sender, RoutedEventArgs e)
        {
            // Positionnement
            if (DataGridListeEntiteEtalon.SelectedItem != null)
            {
                DataGridListeEntiteEtalon.ScrollIntoView(DataGridListeEntiteEtalon.SelectedItem);
            }

            // Refresh re-runs FiltreVisuelEtalon on the reference items after the box is toggled.
            Module.EtalonItems.Refresh();
        }

        private void SearchControlEtalon_QueryExecute(object sender, QueryControlExecuteEventArgs e)
        {
            // The first query only attaches the predicate; setting Filter already refreshes the
            // view, so a separate Refresh is needed only on later queries.
            if (Module.EtalonItems.Filter == null)
            {
                // On applique le filtre visuel
                Module.EtalonItems.Filter += new Predicate<object>(FiltreVisuelEtalon);
            }
            else
            {
                // On memorise le compte courant pour le réafficher apres refreh
                object cptCourant = Module.EtalonItems.CurrentItem;

                // On applique le filtre sur les options de recherche
                Module.EtalonItems.Refresh();

                // si un comtpe était selectionné on le réaffiche
                if (cptCourant != null)
                {
                    // Refresh can move the current position, so the account selected before is
                    // selected again if it still passes the filter.
                    Module.EtalonItems.MoveCurrentTo(cptCourant);
                }

                // Si le compte courant n'était pas dans la liste on se repositionne sur le premier
                if (Module.EtalonItems.CurrentItem == null)
                    Module.EtalonItems.MoveCurrentToFirst();
            }
        }

        /// <summary>
        /// Filtre visuel maison pour la recherche du Fonctionne un peu comme la classe IP.FastViewSource
        /// </summary>
        /// <param name="obj">Le compte étalon</param>
        /// <returns>Vrai ou Faux</returns>
        bool FiltreVisuelEtalon(object obj)
        {
            // Items that are not CompteEtalon are always hidden.
            CompteEtalon cptEtalon = obj as CompteEtalon;

            if (cptEtalon != null)
            {
                // A cleared search box shows every account.
                if (SearchControlEtalon.Criteria == null)
                {
                    return true;
                }

                // The number must start with the text, but label and code may contain it anywhere,
                // case ignored; for "41", account 411000 matches, and so does a label holding
                // "41".
                if (cptEtalon.Compte.StartsWith(SearchControlEtalon.Criteria, StringComparison.OrdinalIgnoreCase)
                    || cptEtalon.Libelle.Contains(SearchControlEtalon.Criteria, StringComparison.OrdinalIgnoreCase)
                    || (cptEtalon.CodeAlpha.Contains(SearchControlEtalon.Criteria, StringComparison.OrdinalIgnoreCase)))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        
        protected override void EtalonLookupUIControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the company search box runs the query as if its action button had been
            // clicked, then base handling still runs for every key.
            if (e.Key == Key.Enter &&
                VisualHelper.EstEnfantDe(Keyboard.FocusedElement as DependencyObject, SearchControlEntreprise) &&
                QueryManager.ExecuteCommand.CanExecute(QueryTrigger.OnActionButtonClick, SearchControlEntreprise))
            {
                QueryManager.ExecuteCommand.Execute(QueryTrigger.OnActionButtonClick, SearchControlEntreprise);
            }

            base.EtalonLookupUIControl_PreviewKeyDown(sender, e);
        }
    }
}
