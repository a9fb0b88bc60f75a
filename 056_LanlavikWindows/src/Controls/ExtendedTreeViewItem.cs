using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Élément d'une ExtendedTreeView : il connaît son arbre et son élément parent, garde l'état
    /// déplié de son nœud dans l'arbre (utile quand l'arbre est virtualisé et recycle ses éléments),
    /// et sait déplier ou replier sa branche, ou charger ses sous-éléments à la demande.
    /// </summary>
    public class ExtendedTreeViewItem : TreeViewItem, IItemContainerSubItemsLoadable
    {
        #region Dependency properties

        /// <summary>
        /// Identifie la propriété IsReadOnly.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(ExtendedTreeViewItem), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Identifie la propriété HasChild : le nœud a des sous-éléments, même s'ils ne sont pas encore chargés.
        /// </summary>
        public static readonly DependencyProperty HasChildProperty =
            DependencyProperty.Register("HasChild", typeof(bool), typeof(ExtendedTreeViewItem), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Identifie la propriété LoadOnVisible : les liaisons de l'élément ne se chargent qu'une fois visible.
        /// </summary>
        public static readonly DependencyProperty LoadOnVisibleProperty =
            FrameworkElementBindingBehavior.LoadOnVisibleProperty.AddOwner(typeof(ExtendedTreeViewItem));

        /// <summary>
        /// Identifie la propriété Function (fonction de droits de l'élément).
        /// </summary>
        public static readonly DependencyProperty FunctionProperty =
            FunctionManager.FunctionProperty.AddOwner(typeof(ExtendedTreeViewItem));

        /// <summary>
        /// Identifie la propriété OverrideRightType (droit imposé à l'élément).
        /// </summary>
        public static readonly DependencyProperty OverrideRightTypeProperty =
            FunctionManager.OverrideRightTypeProperty.AddOwner(typeof(ExtendedTreeViewItem));

        #endregion

        private int _stateSavingSuspended;

        static ExtendedTreeViewItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ExtendedTreeViewItem), new FrameworkPropertyMetadata(typeof(ExtendedTreeViewItem)));
            IsExpandedProperty.OverrideMetadata(typeof(ExtendedTreeViewItem), new FrameworkPropertyMetadata(false, null, CoerceIsExpanded));
        }

        #region Properties

        /// <summary>
        /// Obtient ou définit si l'élément est en lecture seule.
        /// </summary>
        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si le nœud a des sous-éléments.
        /// </summary>
        public bool HasChild
        {
            get { return (bool)GetValue(HasChildProperty); }
            set { SetValue(HasChildProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit l'arbre qui porte l'élément.
        /// </summary>
        public ExtendedTreeView ParentTreeView { get; set; }

        /// <summary>
        /// Obtient ou définit l'élément parent (null pour un nœud racine).
        /// </summary>
        public ExtendedTreeViewItem ParentTreeViewItem { get; set; }

        #endregion

        #region Containers

        /// <summary>
        /// Crée l'élément d'un sous-nœud, rattaché au même arbre et à cet élément.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ExtendedTreeViewItem { ParentTreeView = ParentTreeView, ParentTreeViewItem = this };
        }

        /// <summary>
        /// Un élément ExtendedTreeViewItem est son propre conteneur ; il est alors rattaché à cet élément.
        /// </summary>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            var treeViewItem = item as ExtendedTreeViewItem;
            if (treeViewItem == null)
                return false;

            treeViewItem.ParentTreeView = ParentTreeView;
            treeViewItem.ParentTreeViewItem = this;
            return true;
        }

        /// <summary>
        /// Prépare le conteneur d'un sous-nœud.
        /// </summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);

            var treeViewItem = element as ExtendedTreeViewItem;
            if (treeViewItem != null)
            {
                treeViewItem.PrepareContainerForItemOverride(item);
            }
        }

        /// <summary>
        /// Prépare l'élément pour le nœud qu'il affiche : il reprend l'état déplié que l'arbre garde pour ce nœud.
        /// </summary>
        /// <param name="item">Le nœud affiché.</param>
        internal void PrepareContainerForItemOverride(object item)
        {
            if (ParentTreeView == null)
                return;

            bool isExpanded = ParentTreeView.IsItemExpanded(this);
            if (isExpanded == IsExpanded)
                return;

            // Pendant qu'une recherche de l'arbre ouvre un chemin, le nœud s'ouvre après elle.
            if (ParentTreeView.CanSubItemOpenItselfSyncronously())
            {
                SetIsExpandedWithoutSaving(isExpanded);
            }
            else
            {
                Dispatcher.BeginInvoke(new Action(() => SetIsExpandedWithoutSaving(isExpanded)), DispatcherPriority.Background);
            }
        }

        #endregion

        #region Expand / collapse

        private static object CoerceIsExpanded(DependencyObject d, object baseValue)
        {
            var item = (ExtendedTreeViewItem)d;
            bool proposed = (bool)baseValue;
            if (item.ParentTreeView != null && item.IsExpanded != proposed && item._stateSavingSuspended == 0)
            {
                // L'arbre peut refuser le changement (événement IsExpandedChanging).
                var args = new PropertyChangingEventArgs { Source = item.DataContext, ProposedValue = proposed };
                item.ParentTreeView.RaiseIsExpandedChanging(args);
                if (args.Cancel)
                {
                    return item.IsExpanded;
                }
            }
            return baseValue;
        }

        /// <summary>
        /// L'état déplié choisi par l'utilisateur est gardé par l'arbre.
        /// </summary>
        protected override void OnExpanded(RoutedEventArgs e)
        {
            base.OnExpanded(e);
            SaveExpandedState();
        }

        /// <summary>
        /// L'état replié choisi par l'utilisateur est gardé par l'arbre.
        /// </summary>
        protected override void OnCollapsed(RoutedEventArgs e)
        {
            base.OnCollapsed(e);
            SaveExpandedState();
        }

        private void SaveExpandedState()
        {
            if (_stateSavingSuspended == 0 && ParentTreeView != null && DataContext != null)
            {
                ParentTreeView.RegisterItemExpandedState(DataContext, IsExpanded);
            }
        }

        private void SetIsExpandedWithoutSaving(bool isExpanded)
        {
            _stateSavingSuspended++;
            try
            {
                IsExpanded = isExpanded;
            }
            finally
            {
                _stateSavingSuspended--;
            }
        }

        /// <summary>
        /// Déplie le nœud et toute sa branche.
        /// </summary>
        public void ExpandItem()
        {
            IsExpanded = true;
            ForEachSubItem(item => item.ExpandItem());
        }

        /// <summary>
        /// Replie le nœud et les sous-nœuds affichés.
        /// </summary>
        public void CollapseItem()
        {
            ForEachSubItem(item => item.CollapseItem());
            IsExpanded = false;
        }

        /// <summary>
        /// Déplie le nœud et ses sous-nœuds affichés, sans garder d'état propre à chacun : l'arbre
        /// virtualisé applique son action de masse aux éléments créés ensuite.
        /// </summary>
        public void ExpandVirtualizedItem()
        {
            SetIsExpandedWithoutSaving(true);
            ForEachRealizedSubItem(item => item.ExpandVirtualizedItem());
        }

        /// <summary>
        /// Replie le nœud et ses sous-nœuds affichés, sans garder d'état propre à chacun.
        /// </summary>
        public void CollapseVirtualizedItem()
        {
            ForEachRealizedSubItem(item => item.CollapseVirtualizedItem());
            SetIsExpandedWithoutSaving(false);
        }

        /// <summary>
        /// Déplie le nœud et ses sous-nœuds affichés, en gardant l'état de chacun dans l'arbre.
        /// </summary>
        public void ExpandVirtualizedItemWithSaving()
        {
            IsExpanded = true;
            ForEachRealizedSubItem(item => item.ExpandVirtualizedItemWithSaving());
        }

        /// <summary>
        /// Replie le nœud et ses sous-nœuds affichés, en gardant l'état de chacun dans l'arbre.
        /// </summary>
        public void CollapseVirtualizedItemWithSaving()
        {
            ForEachRealizedSubItem(item => item.CollapseVirtualizedItemWithSaving());
            IsExpanded = false;
        }

        private void ForEachRealizedSubItem(Action<ExtendedTreeViewItem> action)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                var subItem = ItemContainerGenerator.ContainerFromIndex(i) as ExtendedTreeViewItem;
                if (subItem != null)
                {
                    action(subItem);
                }
            }
        }

        /// <summary>
        /// Applique l'action aux sous-nœuds, dès que leurs éléments sont créés.
        /// </summary>
        private void ForEachSubItem(Action<ExtendedTreeViewItem> action)
        {
            if (ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
            {
                ForEachRealizedSubItem(action);
                return;
            }

            EventHandler handler = null;
            handler = (sender, e) =>
            {
                if (ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                {
                    ItemContainerGenerator.StatusChanged -= handler;
                    ForEachRealizedSubItem(action);
                }
            };
            ItemContainerGenerator.StatusChanged += handler;
        }

        #endregion

        #region Sub items loading

        /// <summary>
        /// Crée les éléments des sous-nœuds. Affichés (isDisplay vrai), le nœud reste déplié ; sinon il
        /// reprend son état après le chargement.
        /// </summary>
        /// <param name="isDisplay">true pour déplier le nœud.</param>
        public void LoadSubItems(bool? isDisplay)
        {
            if (IsExpanded)
            {
                UpdateLayout();
                return;
            }

            if (isDisplay == true)
            {
                IsExpanded = true;
                UpdateLayout();
                return;
            }

            SetIsExpandedWithoutSaving(true);
            UpdateLayout();
            SetIsExpandedWithoutSaving(false);
        }

        /// <summary>
        /// Charge les sous-nœuds après les opérations en cours de l'interface.
        /// </summary>
        /// <param name="expand">true pour déplier le nœud.</param>
        public void AsyncLoadSubItems(bool expand)
        {
            Dispatcher.BeginInvoke(new Action(() => LoadSubItems(expand)), DispatcherPriority.Background);
        }

        #endregion
    }
}
