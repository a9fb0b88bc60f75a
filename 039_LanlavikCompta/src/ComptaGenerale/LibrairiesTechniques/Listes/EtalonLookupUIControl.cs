using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Microsoft.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes
{
    /// <summary>
    /// Lookup utilisé lorsqu'une liste étalon est possible : propose de rechercher dans la liste des entités de l'entreprise ou dans la liste étalon.
    /// </summary>
    public abstract class EtalonLookupUIControl<TEntity, TEntityView, TEtalonEntity> : UIFormLookupContainerBase where TEntity : class where TEntityView : EntityViewBase<TEntity> where TEtalonEntity : class
    {
        #region Champs, propriétés, événements

        /// <summary>
        /// Search delay, in milliseconds, applied when a criterion is set programmatically.
        /// </summary>
        internal const int SEARCHDELAY = 250;

        protected abstract ExtendedDataGrid DataGridListeEntite { get; }
        protected abstract ExtendedDataGrid DataGridListeEntiteEtalon { get; }
        protected abstract ExtendedTabControl TabControl { get; }
        protected abstract QueryControl SearchControlEntreprise { get; }
        protected abstract QueryControl SearchControlEtalon { get; }
        protected IEtalonLookupModule<TEntity, TEntityView, TEtalonEntity> Module => DataContext as IEtalonLookupModule<TEntity, TEntityView, TEtalonEntity>;

        #endregion

        #region Méthodes protégées

        protected virtual void CablerSearchControlEntreprise()
        {
            QueryPlugin plugin = CreerSearchControlEntreprisePlugin();
            SearchControlEntreprise.AttachPlugin(plugin);
            SearchControlEntreprise.AttachedDataGrid = DataGridListeEntite;
        }

        /// <summary>
        /// Permet de créer le plugin de la partie entreprise (permet de changer les valeurs par défaut)
        /// </summary>
        /// <returns>Le search plugin à utiliser</returns>
        protected virtual QueryPlugin CreerSearchControlEntreprisePlugin()
        {
            SearchPlugin search = new SearchPlugin
            {
                AutoCompletion = true,
                WithErrorMessage = false,
                DefaultOperator = Lanlavik.Data.Expressions.OperatorType.Like
            };

            return search;
        }

        #endregion

        #region Gère les événements

        protected void BaseInitialize()
        {
            Loaded += EtalonLookupUIControl_Loaded;
            Unloaded += EtalonLookupUIControl_Unloaded;

            TabControl.SelectionChanging += TabControl_SelectionChanging;
            TabControl.SelectionChanged += TabControl_SelectionChanged;

            DataGridListeEntite.MouseDoubleClick += DataGridListeEntite_MouseDoubleClick;
            DataGridListeEntiteEtalon.MouseDoubleClick += DataGridListeEntite_MouseDoubleClick;

            // correction solution : on affecte une couleur de fond des cellules non blanche pour les ressources et la couleur de la ligne est appliqué
            foreach (Microsoft.Windows.Controls.DataGridColumn colonne in DataGridListeEntite.Columns)
                colonne.SetValue(TextElement.BackgroundProperty, Brushes.White);

            // The white background is set on the reference grid columns too, so both grids render
            // row colors the same way.
            foreach (Microsoft.Windows.Controls.DataGridColumn colonne in DataGridListeEntiteEtalon.Columns)
                colonne.SetValue(TextElement.BackgroundProperty, Brushes.White);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The handler is attached to the whole window, so Return and Escape commit or cancel
            // the lookup wherever focus is in the window.
            Window.GetWindow(this).PreviewKeyDown += new KeyEventHandler(EtalonLookupUIControl_PreviewKeyDown);
        }

        private void EtalonLookupUIControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (Module != null)
            {
                // In multi-selection, the current row is not implicitly added to the selection.
                if (Module.IsMultiSelection)
                {
                    DataGridListeEntite.CurrentRowInSelection = false;
                    DataGridListeEntiteEtalon.CurrentRowInSelection = false;
                }

                CablerSearchControlEntreprise();

                // The company tab is always the starting point when the lookup opens.
                Module.EstListeEtalonSelectionne = false;

                // dans certain cas où on passe déjà des critères (ex. lors de la saisie d'un compte, on recherche sur le numéro de compte saisi)
                // fait une recherche directe avec ces critères
                if (!Module.IsMultiSelection && Lookup != null && !string.IsNullOrEmpty(Lookup.SelectedText))
                {
                    SearchControlEntreprise.SearchDelay = SEARCHDELAY;
                    // Sets the criterion at once, without the search timer.
                    SearchControlEntreprise.SetCriteriaWithoutTimer(InitialiserCritereRecherche(Lookup.SelectedText));
                }

                SearchControlEntreprise.Focus();

                // attacher la visibilité du message au DataGrid
                CablerNotificationChangementFiltre();
            }
        }

        protected virtual string InitialiserCritereRecherche(string critere)
        {
            return critere;
        }

        private void EtalonLookupUIControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Plugins are detached on unload. CablerSearchControlEntreprise attaches one again on
            // every Loaded.
            SearchControlEntreprise.DetachAllPlugins();
            SearchControlEtalon.DetachAllPlugins();
        }

        protected virtual void TabControl_SelectionChanging(object sender, Lanlavik.Windows.Controls.SelectionChangingEventArgs e)
        {
            Wait.ShowWaitStatus();

            // Tab index 1 is the reference list. Before it is shown, the reference row matching
            // the company selection is selected, and its label is used as the search criterion.
            if (e.TargetTabItem == TabControl.Items[1])
            {
                string search = Module.SelectionnerElementEtalon();
                if (search != null)
                {
                    SearchControlEtalon.SearchDelay = SEARCHDELAY;
                    SearchControlEtalon.SetCriteriaWithoutTimer(search);
                }
            }
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            QueryControl seachControl = SearchControlEntreprise;
            // Index 1 is the reference tab. Any other index focuses the company search.
            if (TabControl.SelectedIndex == 1)
                seachControl = SearchControlEtalon;

            // Focus is deferred to Loaded priority so it runs after the newly selected tab content
            // has been laid out. Focusing immediately could target a control not yet shown.
            Dispatcher.CurrentDispatcher.BeginInvoke((System.Action)(() =>
            {
                if (seachControl != null)
                    seachControl.Focus();
            }), DispatcherPriority.Loaded);
        }

        protected virtual void EtalonLookupUIControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                UICommands.Ok.Execute(null, this);
                // Marked handled so the key does not also reach the focused control, such as a
                // grid moving to the next row.
                e.Handled = true;
            }
            if (e.Key == Key.Escape)
            {

                UICommands.Cancel.Execute(null, this);
                e.Handled = true;
            }
        }

        private void DataGridListeEntite_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // permet de faire la sélection en cas de double clic sur le Datagrid
            // double clic géré ici (au lieu d'être géré dans le DataGridRow) car ce dernier est réutilisé
            UICommands.Ok.Execute(null, this);
            // Both grids share this handler, so a double click commits from either tab.
            e.Handled = true;
        }

        /// <summary>
        /// Attache la visibilité du message d'information notifiant le filtrage à l'état du filtre
        /// </summary>
        private void CablerNotificationChangementFiltre()
        {
            DataGridListeEntite.SetBinding(ExtendedDataGrid.InformationDisplayModeProperty, new Binding("Params.IsModifying")
            {
                Source = Module,
                Converter = new InformationDisplayModeIsModifyingToDisplayMode()
            });

            DataGridListeEntiteEtalon.SetBinding(ExtendedDataGrid.InformationDisplayModeProperty, new Binding("Params.IsModifying")
            {
                Source = Module,
                Converter = new InformationDisplayModeIsModifyingToDisplayMode()
            });
        }

        /// <summary>
        /// Converti l'état du filtre en mode d'affichage d'un DataInformationBlock
        /// </summary>
        private class InformationDisplayModeIsModifyingToDisplayMode : IValueConverter
        {
            /// <see cref="IValueConverter.Convert"/>
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // Expects a bool from Params.IsModifying. The information message shows while the
                // parameters are being modified.
                return (bool)value ? DataInformationBlockDisplayMode.Information : DataInformationBlockDisplayMode.None;
            }

            /// <see cref="IValueConverter.ConvertBack"/>
            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // One-way binding only.
                throw new NotSupportedException();
            }
        }
        #endregion

        /// <see cref="UILookupContainerBase.CloseAndCommitLookup"/>
        protected internal override bool CloseAndCommitLookup(bool canClose = true)
        {
            // The flag guards against re-entry: if the base commit triggers this override again,
            // for example through the Ok command, the inner call skips all the work and just
            // returns true.
            if (!_isDoingCloseAndCommit)
            {
                try
                {
                    _isDoingCloseAndCommit = true;
                    // Only when the reference tab is active and reference management is on is the
                    // reference row turned into a company row. That row is put into the company
                    // grid so the base commit picks it up as the selection.
                    if (Module.EstGestionEtalon && Module.EstListeEtalonSelectionne)
                    {
                        // on prend l'élément sélectionné dans la liste étalon
                        TEtalonEntity selected = DataGridListeEntiteEtalon.SelectedItem as TEtalonEntity;
                        if (selected != null)
                        {
                            // GererSelectionElementEtalon may return null (no match, creation
                            // failed or not allowed). The company grid selection is then cleared
                            // before the base commit.
                            DataGridListeEntite.SelectedItem = Module.GererSelectionElementEtalon(selected);
                        }
                    }

                    return base.CloseAndCommitLookup(canClose);
                }
                finally
                {
                    // Reset in finally so a throwing commit does not leave the guard set and block
                    // every later commit.
                    _isDoingCloseAndCommit = false;
                }
            }
            // Returns true even when the guard skipped the work, so a nested call never reports a
            // failure.
            return true;
        }

        private bool _isDoingCloseAndCommit;
    }
}
