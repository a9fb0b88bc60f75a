/*
 * Presents a list of actions as a tree, narrows it by search text, and runs a leaf action when it
 * is clicked. The static constructor installs a default template built in code: a TreeView named
 * PART_MainContainer bound to the control's own Items, showing each action's Header and its
 * sub-actions. Changing SearchText replaces the Items filter with a recursive header match, or
 * removes the filter when the text is empty. OnApplyTemplate hooks a mouse-up handler on that
 * tree, which finds the clicked TreeViewItem and executes its action.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Liste d'actions (menu principal, actions d'un schéma) présentée en arborescence
    /// (PART_MainContainer) ; le texte de recherche ne garde que les actions dont l'en-tête, ou celui
    /// d'une sous-action, le contient ; un clic sur une action sans sous-action l'exécute.
    /// </summary>
    public class ActionControl : ItemsControl
    {
        #region Dependency properties

        /// <summary>
        /// Identifie la propriété <see cref="SearchText"/>.
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty =
            DependencyProperty.Register("SearchText", typeof(string), typeof(ActionControl), new FrameworkPropertyMetadata(string.Empty, OnSearchTextChanged));

        /// <summary>
        /// Identifie la propriété <see cref="Mode"/>.
        /// </summary>
        public static readonly DependencyProperty ModeProperty =
            DependencyProperty.Register("Mode", typeof(ActionControlMode), typeof(ActionControl), new FrameworkPropertyMetadata(ActionControlMode.TreeView));

        #endregion

        static ActionControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ActionControl), new FrameworkPropertyMetadata(typeof(ActionControl)));
            // Supplying the template as the property's default lets the control render without any
            // theme style; a template set by a style takes precedence over it.
            TemplateProperty.OverrideMetadata(typeof(ActionControl), new FrameworkPropertyMetadata(CreateDefaultTemplate()));
        }

        #region Properties

        /// <summary>
        /// Texte cherché dans les en-têtes des actions ; vide, toutes les actions sont présentées.
        /// </summary>
        public string SearchText
        {
            get { return (string)GetValue(SearchTextProperty); }
            set { SetValue(SearchTextProperty, value); }
        }

        /// <summary>
        /// Présentation des actions.
        /// </summary>
        public ActionControlMode Mode
        {
            get { return (ActionControlMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        #endregion

        #region Methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            TreeView treeView = GetTemplateChild("PART_MainContainer") as TreeView;
            if (treeView != null)
            {
                // Passing true also delivers mouse-up events that elements inside the tree have
                // already marked handled, so clicks on items still reach the handler.
                treeView.AddHandler(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventHandler(MainContainer_MouseLeftButtonUp), true);
            }
        }

        private static void OnSearchTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ActionControl control = (ActionControl)d;
            string searchText = e.NewValue as string;
            if (string.IsNullOrEmpty(searchText))
            {
                // A null filter shows every item again.
                control.Items.Filter = null;
            }
            else
            {
                // The lambda captures this call's text, and assigning a new filter makes the view
                // re-evaluate. Only top-level items are filtered; a kept action still shows all of
                // its sub-actions.
                control.Items.Filter = item => Matches(item as MenuActionBase, searchText);
            }
        }

        /// <summary>
        /// Vrai si l'en-tête de l'action, ou celui d'une de ses sous-actions, contient le texte.
        /// </summary>
        private static bool Matches(MenuActionBase action, string searchText)
        {
            // Items that are not MenuActionBase are hidden while a search is active.
            if (action == null)
            {
                return false;
            }
            string header = Convert.ToString(action.Header, CultureInfo.CurrentCulture);
            // The match is a culture-aware, case-insensitive substring test: header "Open file"
            // with search "FILE" gives index 5, so the action is kept.
            if (header != null && CultureInfo.CurrentCulture.CompareInfo.IndexOf(header, searchText, CompareOptions.IgnoreCase) >= 0)
            {
                return true;
            }
            // The recursion keeps an action when a sub-action at any depth matches.
            foreach (MenuActionBase child in action.Items)
            {
                if (Matches(child, searchText))
                {
                    return true;
                }
            }
            return false;
        }

        private void MainContainer_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject current = e.OriginalSource as DependencyObject;
            // The click source is usually an inner visual such as a text block, so the loop climbs
            // parents until it reaches the enclosing TreeViewItem. It ends at null when the click
            // was outside any item.
            while (current != null && !(current is TreeViewItem))
            {
                current = System.Windows.Media.VisualTreeHelper.GetParent(current);
            }
            TreeViewItem item = current as TreeViewItem;
            MenuActionBase action = item != null ? item.DataContext as MenuActionBase : null;
            // Actions with sub-actions are skipped, so clicking a parent only selects or expands
            // it.
            if (action != null && !action.HasItems && action.CanExecute(action.CommandParameter))
            {
                action.Execute(action.CommandParameter);
                // Marking the event handled stops further handlers along the route from reacting
                // to the same click.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Modèle par défaut : une arborescence des actions et de leurs sous-actions, par en-tête.
        /// </summary>
        private static ControlTemplate CreateDefaultTemplate()
        {
            FrameworkElementFactory treeView = new FrameworkElementFactory(typeof(TreeView), "PART_MainContainer");
            // Binding to the templated parent's Items, rather than copying them, makes the tree
            // show the filtered view that OnSearchTextChanged sets.
            treeView.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("Items") { RelativeSource = RelativeSource.TemplatedParent });

            FrameworkElementFactory header = new FrameworkElementFactory(typeof(ContentPresenter));
            header.SetBinding(ContentPresenter.ContentProperty, new Binding("Header"));
            // Binding ItemsSource to each action's Items applies the same template at every level
            // of the tree.
            HierarchicalDataTemplate itemTemplate = new HierarchicalDataTemplate
            {
                ItemsSource = new Binding("Items"),
                VisualTree = header
            };
            treeView.SetValue(ItemsControl.ItemTemplateProperty, itemTemplate);

            return new ControlTemplate(typeof(ActionControl)) { VisualTree = treeView };
        }

        #endregion
    }
}
