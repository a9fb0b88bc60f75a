#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Data;
using System.Collections;
using System.Reflection;
using System.Windows.Media;
using Lanlavik.Windows.Controls.Internal;
using System.Collections.ObjectModel;
using Lanlavik.Windows.Data.Internal;
using System.Collections.Specialized;
using Lanlavik.Data;
using System.Windows.Threading;
using Lanlavik.Data.Internal;
using Lanlavik.Windows.Media;
using Lanlavik.Reflection;
using System.Windows.Input;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Exceptions;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Action = System.Action;

#endregion

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Représente un TreeView amélioré.
    /// </summary>
    [TemplatePart(Name = "PART_TreeViewScrollViewer", Type = typeof(ScrollViewer))]
    public class ExtendedTreeView : TreeView
    {
        /// <summary>
        /// Initialize une nouvelle instance de ExtendedTreeView.
        /// </summary>
        public ExtendedTreeView()
            : base()
        {
            this.Descriptors = new ObservableCollection<ExtendedTreeViewDescriptor>();
            this.Descriptors.CollectionChanged += new NotifyCollectionChangedEventHandler(Descriptors_CollectionChanged);

            VirtualizingStackPanel.AddCleanUpVirtualizedItemHandler(this, CleanUpVirtualizedItemEventHandler);

            PreviewKeyDown += new KeyEventHandler(ExtendedTreeView_PreviewKeyDown);
        }

        /// <summary>
        /// Lorsque une touche haut ou bas est appuyée, on change la sélection, actuellement ceci provoquerait une exception.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExtendedTreeView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            ExtendedTreeView treeView = sender as ExtendedTreeView;
            // Custom arrow navigation is only needed with a virtualizing panel, where the built-in
            // TreeView navigation can meet containers that do not exist yet.
            if ((e.Key == Key.Down || e.Key == Key.Up) && treeView._isVirtualized)
            {
                if (treeView._isVirtualized)
                {
                    ScrollViewer sv = treeView.InternalScrollViewer;
                    // Without a visible vertical scrollbar every container is realized, so the
                    // built-in navigation runs and only the cancellable changing event is raised.
                    if (sv != null && sv.ComputedVerticalScrollBarVisibility == Visibility.Visible)
                    {
                        // Finding the current container may expand collapsed containers and
                        // realize items on the way (see GetTreeViewItem).
                        ExtendedTreeViewItem selectedTVI = this.GetTreeViewItem(this, this.SelectedItem);

                        if (selectedTVI != null)
                            this.SelectNextItem(e, selectedTVI);
                    }
                    else
                        this.RaiseSelectedItemChanging(e);
                }
                else
                    this.RaiseSelectedItemChanging(e);
            }
        }

        /// <summary>
        /// Permet de signaler le changement de l'élément sélectionné (cancellation ou non).
        /// </summary>
        /// <param name="e">Paramètres de l'événement original.</param>
        private void RaiseSelectedItemChanging(KeyEventArgs e)
        {
            // The event is marked handled, which stops the built-in move, when a
            // SelectedItemChanging handler cancels; the new value passed is the DataContext of the
            // element that had focus.
            if (e.OriginalSource is FrameworkElement)
                e.Handled = !OnSelectedItemChanging(((FrameworkElement)e.OriginalSource).DataContext);
        }

        /// <summary>
        /// Permet de chercher et de sélectionner le prochain élément dans l'arbre en utilisant les touches directionnelles.
        /// </summary>
        /// <param name="e">Paramètres de l'événement.</param>
        /// <param name="item">Item du treeView sélectionné.</param>
        private void SelectNextItem(KeyEventArgs e, ExtendedTreeViewItem item)
        {
            // Handled is reset first so that, if the chosen algorithm throws before it finishes,
            // the key still goes to the built-in navigation.
            e.Handled = false;
            if (e.Key == Key.Down)
                SelectNextDownItem(e, item);
            if (e.Key == Key.Up)
                SelectNextUpItem(e, item);
        }

        /// <summary>
        /// Permet de chercher et de sélectionner le prochain élément dans l'arbre en utilisant la touche vers le bas.
        /// Ceci est le gros algorithme.
        /// </summary>
        /// <param name="e">Paramètres de l'événement.</param>
        /// <param name="item">Item du treeView sélectionné.</param>
        private void SelectNextDownItem(KeyEventArgs e, ExtendedTreeViewItem item)
        {
            // The owner is the parent item for nested nodes and the tree for root nodes; the
            // position is looked up by data item, so duplicate data items resolve to the first
            // occurrence.
            ItemsControl owner = FindOwner(item);

            int index = owner.Items.IndexOf(item.DataContext);

            try
            {
                // An expanded node with children moves to its first child, as in a depth-first
                // walk of the visible tree.
                if (item.IsExpanded && item.Items != null && item.Items.Count > 0)
                {
                    //next child
                    ExtendedTreeViewItem nextItem = GetTreeViewItem(item, item.Items[0]);

                    SelectItem(e, nextItem);
                }
                else if (index == owner.Items.Count - 1)
                {
                    ExtendedTreeViewItem parentItem = owner as ExtendedTreeViewItem;
                    if (parentItem != null)
                        SelectNextDownParentItem(e, parentItem);
                }
                else
                {
                    ExtendedTreeViewItem nextItem = GetTreeViewItem(owner, owner.Items[index + 1]);

                    SelectItem(e, nextItem);
                }
                // Handled is only set when no exception was thrown; any exception is swallowed so
                // the key falls back to the built-in behaviour.
                e.Handled = true;
            }
            catch
            { }
        }

        /// <summary>
        /// Permet de chercher et de sélectionner le prochain élément dans l'arbre en utilisant la touche vers le haut.
        /// </summary>
        /// <param name="e">Paramètres de l'événement.</param>
        /// <param name="item">Item du treeView sélectionné.</param>
        private void SelectNextUpItem(KeyEventArgs e, ExtendedTreeViewItem item)
        {
            ItemsControl owner = FindOwner(item);

            int index = owner.Items.IndexOf(item.DataContext);

            try
            {
                // The first child moves up to its parent; for a root node the owner is the tree,
                // the cast yields null and SelectItem ignores it.
                if (index == 0)
                {
                    ExtendedTreeViewItem parentItem = owner as ExtendedTreeViewItem;

                    SelectItem(e, parentItem);
                }
                else
                    SelectPreviousItem(e, owner, index);

                e.Handled = true;
            }
            catch
            { }
        }

        /// <summary>
        /// Permet de sélectionner un item du treeView ou sinon du ISelectableObject si l'item est invisible.
        /// </summary>
        /// <param name="e">Paramètres de l'événement.</param>
        /// <param name="newItem">Item du treeView choisi pour être sélectionné.</param>
        private void SelectItem(KeyEventArgs e, ExtendedTreeViewItem newItem)
        {
            if (newItem != null)
            {
                // Targets that are hidden, disabled or whose data is not an ISelectableObject are
                // skipped by continuing in the same direction from them, which can recurse over
                // long runs of such nodes.
                if (newItem.IsVisible && newItem.IsEnabled && newItem.DataContext is ISelectableObject)
                {
                    // A refused SelectedItemChanging leaves the selection where it is while the
                    // key still counts as handled.
                    if (OnSelectedItemChanging(newItem.DataContext))
                        newItem.IsSelected = true;
                }
                else
                    SelectNextItem(e, newItem);
            }
        }

        /// <summary>
        /// Cherche et retourne le propriétaire d'un élément item de l'arbre.
        /// </summary>
        /// <param name="item">Item du treeView dont on veut trouver le propriétaire.</param>
        /// <returns>Retourne le propriétaire de l'élément ou null s'il n'y en a pas.</returns>
        private static ItemsControl FindOwner(ExtendedTreeViewItem item)
        {
            ItemsControl owner = item.ParentTreeViewItem;
            if (owner == null)
                owner = item.ParentTreeView;

            return owner;
        }

        /// <summary>
        /// Chercher le prochain élément du propriétaire parent.
        /// </summary>
        /// <param name="e">Paramètres de l'événement.</param>
        /// <param name="parent">Propriétaire actuel.</param>
        private void SelectNextDownParentItem(KeyEventArgs e, ExtendedTreeViewItem parent)
        {
            ItemsControl owner = FindOwner(parent);

            if (owner != null)
            {
                int index = owner.Items.IndexOf(parent.DataContext);

                // The climb stops once an ancestor has a next sibling; reaching a root with none
                // leaves the selection unchanged.
                if (index < owner.Items.Count - 1)
                {
                    ExtendedTreeViewItem nextItem = GetTreeViewItem(owner, owner.Items[index + 1]);

                    SelectItem(e, nextItem);
                }
                else
                {
                    ExtendedTreeViewItem parentItem = owner as ExtendedTreeViewItem;
                    if (parentItem != null)
                        SelectNextDownParentItem(e, parentItem);
                }
            }
        }

        /// <summary>
        /// Sélectionner l'élément précédent.
        /// </summary>
        /// <param name="e">Paramètres de l'événement.</param>
        /// <param name="owner">Propriétaire du treeView actuel.</param>
        /// <param name="index">Index de l'élément selectionné.</param>
        private void SelectPreviousItem(KeyEventArgs e, ItemsControl owner, int index)
        {
            // Moving up onto an expanded node continues into its last descendant, recursing while
            // that descendant is itself expanded.
            ExtendedTreeViewItem previousItem = GetTreeViewItem(owner, owner.Items[index - 1]);

            if (previousItem.IsExpanded)
                SelectPreviousItem(e, previousItem, ((ItemsControl)previousItem).Items.Count);
            else
                SelectItem(e, previousItem);
        }

        /// <summary>
        /// Handled l'évênement de nettoyage des items virtualisés.
        /// Permet d'annuler le nettoyage d'un item dans les cas suivants :
        /// - l'élément est sélectionné
        /// - l'élément fait partie du chemin de sélection s'il existe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void CleanUpVirtualizedItemEventHandler(object sender, CleanUpVirtualizedItemEventArgs e)
        {
            // A container is not recycled while its data lies on the path to the selected item or
            // is the container the selection worker is currently opening; recycling it would lose
            // the chain being walked.
            bool pathContainsElement = this.SelectedItemPath != null && this.SelectedItemPath.Any() && this.SelectedItemPath.Contains(e.Value);
            // Reference comparison between e.Value and the worker's current DataContext; both are
            // boxed object references here.
            bool itemIsInProcessing = this._selectedItemWorker != null && this._selectedItemWorker.CurrentItemsControl != null && e.Value == this._selectedItemWorker.CurrentItemsControl.DataContext;
            
            e.Cancel = pathContainsElement || itemIsInProcessing;
        }

        /// <summary>
        /// Cette méthode permet d'ajouter ou d'enlever des descripteurs à la volée.
        /// </summary>
        /// <param name="sender">Expéditeur.</param>
        /// <param name="e">Paramètres de l'événement.</param>
        private void Descriptors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    // OldItems is null for Reset, so descriptors cleared from the collection keep
                    // their TreeView link; only removals detach.
                    if (e.OldItems != null)
                    {
                        foreach (ExtendedTreeViewDescriptor descriptor in e.OldItems)
                            descriptor.TreeView = null;
                    }
                    break;

                default:
                    // Add, Replace and Move attach NewItems to this tree; under Replace the
                    // replaced descriptors are not detached.
                    if (e.NewItems != null)
                    {
                        foreach (ExtendedTreeViewDescriptor descriptor in e.NewItems)
                            descriptor.TreeView = this;
                    }
                    break;
            }
        }

        private ExtendedTreeViewDescriptorTypeConverter _typeConverter;
        /// <summary>
        /// Récupère un convertisseur de types pour les descripteurs.
        /// </summary>
        internal ExtendedTreeViewDescriptorTypeConverter TypeConverter
        {
            get
            {
                if (this._typeConverter == null)
                    this._typeConverter = new ExtendedTreeViewDescriptorTypeConverter();

                return this._typeConverter;
            }
        }

        private Style _extendedTreeViewItemStyle;
        ///<summary>
        /// Récupère le style par défaut d'un ExtendedTreeViewItem.
        ///</summary>
        internal Style ExtendedTreeViewItemStyle
        {
            get
            {
                if (this._extendedTreeViewItemStyle == null)
                {
                    this._extendedTreeViewItemStyle = new Style(typeof(ExtendedTreeViewItem));

                    // The local style is based on the application-wide one so app theming still
                    // applies; FindResource throws if no such resource exists, and
                    // Application.Current must not be null.
                    this._extendedTreeViewItemStyle.BasedOn = Application.Current.FindResource(typeof(ExtendedTreeViewItem)) as Style;

                    // Registering under the type key makes this style the implicit one for every
                    // container created below this tree.
                    this.Resources.Add(typeof(ExtendedTreeViewItem), this._extendedTreeViewItemStyle);
                }

                return this._extendedTreeViewItemStyle;
            }
        }

        ///<summary>
        /// Descripteurs de l'arbre.
        ///</summary>
        public ObservableCollection<ExtendedTreeViewDescriptor> Descriptors { get; set; }

        /// <summary>
        /// Retourne un container ExtendedTreeViewItem pour l'élément passé en paramètre.
        /// </summary>
        /// <returns>Retourne un container.</returns>
        protected override DependencyObject GetContainerForItemOverride()
        {
            //We know that the item needs to be an ExtendedTreeViewItem
            ExtendedTreeViewItem item = new ExtendedTreeViewItem() { ParentTreeView = this, ParentTreeViewItem = null };
            return item;
        }

        /// <summary>
        /// Chercher et retourner le ExtendedTreeViewItem correspondant à l'item passé en paramètre.
        /// </summary>
        /// <param name="container"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private ExtendedTreeViewItem GetTreeViewItem(ItemsControl container, object item)
        {
            if (container != null)
            {
                //Look if this container, is the one associated with the item
                if (container.DataContext == item)
                    return container as ExtendedTreeViewItem;

                //Expand the current container is exists
                if (container is TreeViewItem && !((TreeViewItem)container).IsExpanded)
                    container.SetValue(TreeViewItem.IsExpandedProperty, true);

                // search the VirtualizingStackPanel
                Panel itemsHostBuffer = SearchItemsPanel(container);
                VirtualizingStackPanel virtualizingPanel = itemsHostBuffer as VirtualizingStackPanel;

                //Try to generate all element in a panel
                for (int i = 0, count = container.Items.Count; i < count; i++)
                {
                    // The cast throws if a container other than a TreeViewItem was generated.
                    TreeViewItem subContainer = (TreeViewItem)container.ItemContainerGenerator.ContainerFromIndex(i);

                    if (virtualizingPanel != null)
                    {
                        if (subContainer == null && virtualizingPanel.ItemContainerGenerator != null)
                        {
                            // to be sure the index i is in the generator ItemsSource collection, 
                            // if it's not, VirtualizingStackPanel.ItemContainerGenerator.ContainerFromIndex( i )
                            // can return a null container because VirtualizingStackPanel.ItemContainerGenerator.Items 
                            // is the datasource list used by TreeView, if TreeView is modified ( new item added ) 
                            // VirtualizingStackPanel.ItemContainerGenerator.ItemsSource is not updated at the same time 
                            // and need a refresh when ValueChange happens, see method
                            // VirtualizingStackPanel.ItemContainerGenerator_ValueChange().

                            if (((ItemContainerGenerator)virtualizingPanel.ItemContainerGenerator).Items.Count > i)
                            {
                                BringIntoView(virtualizingPanel, i);

                                subContainer = (TreeViewItem)container.ItemContainerGenerator.ContainerFromIndex(i);
                            }
                        }
                    }
                    else
                    {
                        if (subContainer != null)
                            subContainer.BringIntoView();
                    }

                    if (subContainer != null)
                    {
                        // The state is saved before recursing because GetTreeViewItem expands the
                        // subcontainer, and a miss restores it so searching does not leave
                        // branches open.
                        bool savedExpandedState = subContainer.IsExpanded;

                        ExtendedTreeViewItem tvi = GetTreeViewItem(subContainer, item);
                        if (tvi != null)
                            return tvi;

                        subContainer.IsExpanded = savedExpandedState;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Permet de chercher le panneau des items virtualisés.
        /// </summary>
        /// <param name="container">Container actuel.</param>
        /// <returns>Retourne le container.</returns>
        private static Panel SearchItemsPanel(ItemsControl container)
        {
            // The template must be applied before FindName looks up the named ItemsHost presenter.
            container.ApplyTemplate();
            ItemsPresenter itemsPresenter = (ItemsPresenter)container.Template.FindName("ItemsHost", container);
            if (itemsPresenter != null)
                itemsPresenter.ApplyTemplate();
            else if (container.IsVisible)
            {
                // the control is created using XAML
                itemsPresenter = ExtendedVisualTreeHelper.FindVisualChild<ItemsPresenter>(container);

                if (itemsPresenter == null)
                {
                    // One layout pass is forced when the presenter is not yet in the visual tree,
                    // so a template built from XAML gets its presenter generated.
                    container.UpdateLayout();

                    itemsPresenter = ExtendedVisualTreeHelper.FindVisualChild<ItemsPresenter>(container);
                }
            }

            // The panel is taken as the presenter's first visual child; GetChild throws when the
            // presenter has no child yet.
            Panel itemsHostBuffer = (itemsPresenter != null ? (Panel)VisualTreeHelper.GetChild(itemsPresenter, 0) : null);
            return itemsHostBuffer;
        }

        /// <summary>
        /// Cette méthode permet de rechercher le VirtualizingStackPanel éventuel et d'un TreeView.
        /// </summary>
        /// <returns>Retourne le VirtualizingStackPanel s'il existe.</returns>
        private VirtualizingStackPanel SearchVirtualizingStackPanel()
        {
            Panel itemsHostBuffer = SearchItemsPanel(this);
            return itemsHostBuffer as VirtualizingStackPanel;
        }

        /// <summary>
        /// Méthode VirtualizingStackPanel.BringIndexIntoView()
        /// </summary>
        static MethodInfo _miVirtualizingPanelBringIntoView;
        static IFastMethodAccessor _maVirtualizingPanelBringIntoView;
        private static void BringIntoView(VirtualizingStackPanel virtualizingPanel, int i)
        {
            // BringIndexIntoView is non-public on this framework version, so it is reached by
            // reflection; the MethodInfo and fast accessor are cached once for all instances.
            if (_miVirtualizingPanelBringIntoView == null)
                _miVirtualizingPanelBringIntoView = typeof(VirtualizingStackPanel).GetMethod("BringIndexIntoView", BindingFlags.Instance | BindingFlags.NonPublic);

            if (_maVirtualizingPanelBringIntoView == null)
                _maVirtualizingPanelBringIntoView = MethodAccessorHelper.GetFastAccessor(_miVirtualizingPanelBringIntoView);

            _maVirtualizingPanelBringIntoView.Execute(virtualizingPanel, i);
        }

        /// <summary>
        /// Vérifie si l'élément passé en paramètre est son propre container et alimente les propriétés ParentTreeView et ParentTreeViewItem si c'est le cas.
        /// </summary>
        /// <param name="item">Element dont on veut vérifier qu'il est son propre container.</param>
        /// <returns>Retourne TRUE si l'élément est son propre container.</returns>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            ExtendedTreeViewItem extTreeViewItem = item as ExtendedTreeViewItem;
            if (extTreeViewItem == null)
                return false;

            // Items that are already ExtendedTreeViewItem containers are treated as root nodes of
            // this tree and linked to it.
            extTreeViewItem.ParentTreeView = this;
            extTreeViewItem.ParentTreeViewItem = null;

            return true;
        }

        #region IsSynchronizeWithCurrentItem
        ///<summary>Using a DependencyProperty as the backing store for IsSynchronizeWithCurrentItem.  This enables animation, styling, binding, etc...</summary>
        public static readonly DependencyProperty IsSynchronizeWithCurrentItemProperty =
            DependencyProperty.Register("IsSynchronizeWithCurrentItem",
                                        typeof(bool),
                                        typeof(ExtendedTreeView),
                                        new UIPropertyMetadata(false, IsSynchronizeWithCurrentItem_Changed));

        /// <summary>
        /// Permet d'indiquer si l'arbre doit synchroniser sa propriété SelectedItem avec les items de sa propriété Items.
        /// </summary>
        public bool IsSynchronizeWithCurrentItem
        {
            get { return (bool)GetValue(IsSynchronizeWithCurrentItemProperty); }
            set { SetValue(IsSynchronizeWithCurrentItemProperty, value); }
        }

        /// <summary>
        /// Lorsque cette propriété change, on change l'abonnement à l'événement CurrentItem de la collection d'items de l'arbre.
        /// </summary>
        /// <param name="obj">Arbre dont la propriété a changé.</param>
        /// <param name="e"></param>
        private static void IsSynchronizeWithCurrentItem_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ExtendedTreeView treeView = (ExtendedTreeView)obj;
            bool newValue = (bool)e.NewValue;

            // Unsubscribing a handler that was never added is harmless, so toggling the property
            // keeps exactly one subscription per instance.
            if (!newValue)
                treeView.Items.CurrentChanged -= new EventHandler(treeView.Items_CurrentChanged);

            if (newValue)
                treeView.Items.CurrentChanged += new EventHandler(treeView.Items_CurrentChanged);
        }

        /// <summary>
        /// Lorsque l'item courant dans les items de l'arbre est modifié on modifie la propriété SelectedItem de l'arbre.
        /// </summary>
        /// <param name="sender">Expéditeur.</param>
        /// <param name="e">Paramètres de l'événement.</param>
        private void Items_CurrentChanged(object sender, EventArgs e)
        {
            // SelectedItem follows the collection's current item; that setter is coerced and may
            // be refused through SelectedItemChanging.
            SelectedItem = this.Items.CurrentItem;
        }
        #endregion

        #region SelectedItem
        /// <summary>
        /// Identifie la propriété SelectedItem.
        /// </summary>
        public static DependencyProperty SelectedItemProperty = DependencyProperty.Register(
            "SelectedItem", typeof(object), typeof(ExtendedTreeView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemChanged, OnSelectedItemCoerce));

        /// <summary>
        /// Permet de récupérer ou de définir l'élément sélectionné.
        /// </summary>
        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// Permet de vérifier que la propriété SelectedItem peut être changée.
        /// </summary>
        /// <param name="obj">Source.</param>
        /// <param name="value">Valeur actuelle de l'élément ciblé.</param>
        /// <returns>Retourne la valeur indéfinie si le changement est annulé, sinon la valeur demandée.</returns>
        private static object OnSelectedItemCoerce(DependencyObject obj, object value)
        {
            ExtendedTreeView treeView = (ExtendedTreeView)obj;

            // Assigning the value already held still re-focuses its header and returns it
            // unchanged, so a repeated set only moves keyboard focus and raises no changing event.
            if (object.Equals(treeView.SelectedItem, value))
            {
                treeView.UpdateFocusOnSelectedItem();
                return value;
            }

            bool cancel = true;

            // While the tree itself pushes a selection made in the UI (_isOnSelectedItemChanged),
            // the SelectedItemChanging event is not raised again; only the EndEdit check below
            // applies.
            if (!treeView._isOnSelectedItemChanged && !treeView.OnSelectedItemChanging(value))
                cancel = false;
            else
            {
                // The item being left must commit its pending edit; a ValidationViewException from
                // EndEdit keeps the old selection in place.
                if (treeView.SelectedItem is Lanlavik.Data.IEditableObject)
                {
                    try
                    {
                        ((Lanlavik.Data.IEditableObject)treeView.SelectedItem).EndEdit();
                    }
                    catch (ValidationViewException)
                    {
                        cancel = false;
                    }
                }
            }

            // On refusal the bound source property is written back with the current selection, so
            // the source and the tree do not drift apart, and UnsetValue keeps the current value.
            if (!cancel)
            {
                BindingExpression bindingExpression = BindingOperations.GetBindingExpression(treeView, SelectedItemProperty);
                if (bindingExpression != null)
                {
                    object sourceItem = BindingHelper.GetSourceItem(bindingExpression);

                    if (!BindingHelper.SourceItemIsNull(sourceItem))
                    {
                        string propertyName = BindingHelper.GetSourcePropertyName(bindingExpression);
                        // GetProperty returns null when the binding path names no public property
                        // on the source type, and pi.GetValue then throws.
                        PropertyInfo pi = sourceItem.GetType().GetProperty(propertyName);
                        object original = pi.GetValue(sourceItem, null);
                        if (!object.Equals(original, treeView.SelectedItem))
                            pi.SetValue(sourceItem, treeView.SelectedItem, null);
                    }
                }

                // UnsetValue from a coerce callback tells WPF to keep the current value, so
                // OnSelectedItemChanged does not run.
                return DependencyProperty.UnsetValue;
            }

            return value;
        }

        /// <summary>
        /// Lorsque la propriété SelectedItem change, on met à jour le TreeViewItem sélectionné.
        /// </summary>
        /// <param name="sender">Expéditeur.</param>
        /// <param name="e">Paramètres de l'événement.</param>
        private static void OnSelectedItemChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ExtendedTreeView treeView = (ExtendedTreeView)sender;

            treeView.UpdateSelectedTreeViewItem();
        }

        /// <summary>
        /// Mise à jour de l'élément sélectionné dans le TreeView.
        /// </summary>
        private void UpdateSelectedTreeViewItem()
        {
            // A selected object marked as deleted is not looked for in the tree, since it would no
            // longer be found there.
            if (SelectedItem is UpdatableObjectBase && ((UpdatableObjectBase)SelectedItem).IsDeletedInternal)
                return;

            if (SelectedItem != null)
            {
                Queue<object> path;

                // If the selected value cannot be found by the current TreeSearchMode, nothing
                // changes: SelectedItemPath and the worker keep their previous state.
                if (!TryToGetSelectedItemPath(out path))
                {
                    return;
                }

                // SelectedItemPath is only replaced by a non-empty path; it holds the ancestors
                // that CleanUpVirtualizedItemEventHandler keeps from being recycled.
                if (path != null && path.Any())
                    SelectedItemPath = path.ToList();

                if (SelectedItem != base.SelectedItem)
                {
                    // Setting Path to null first makes the worker drop any walk still in progress
                    // before starting the new one, even when the new path is equal to the old.
                    this.SelectedItemWorker.Path = null; // force interruption
                    this.SelectedItemWorker.Path = path;
                    UpdateFocusOnSelectedItem();
                }
            }

            // With IsSynchronizeWithCurrentItem the collection view's current item follows
            // SelectedItem, but only for root-level items, since Items holds only the first level.
            if (this.IsSynchronizeWithCurrentItem && this.Items.Contains(SelectedItem))
                this.Items.MoveCurrentTo(SelectedItem);
        }

        private List<object> SelectedItemPath { get; set; }
        private bool TryToGetSelectedItemPath(out Queue<object> path)
        {
            // Reference equality (==) is used, so an equal but distinct object is not treated as
            // the selected node.
            ParentChild savedParentChild = this.FindNode(obj => obj == SelectedItem, this.TreeSearchMode);

            if (savedParentChild != null)
            {
                path = savedParentChild.GetPath();
                return true;
            }

            path = null;
            return false;
        }

        /// <summary>
        /// Mise à jour du focus pour l'item sélectionné.
        /// </summary>
        private void UpdateFocusOnSelectedItem()
        {
            // Focus is only moved when keyboard focus is already on a tree item or header, so
            // setting the selection from code does not steal focus from another control.
            if (!TreeViewHasFocus())
                return;

            ExtendedTreeViewItemHeaderPresenter presenter = FocusedTreeViewItemPresenter();

            // Le focus est peut être déjà sur l'item ( lors de l'utilisation du clavier )
            if (presenter != null && presenter.DataContext == this.SelectedItem)
                return;

            ExtendedTreeViewItem item = GetTreeViewItem(this, SelectedItem);
            if (item != null)
            {
                ExtendedTreeViewItemHeaderPresenter itemPresenter = ExtendedVisualTreeHelper.GetChildByType(typeof(ExtendedTreeViewItemHeaderPresenter), item) as ExtendedTreeViewItemHeaderPresenter;
                if (itemPresenter != null)
                    itemPresenter.Focus();
                else if (this._isVirtualized && item.IsLoaded == false)
                    item.Loaded += new RoutedEventHandler(this.Item_Loaded);
            }
        }

        /// <summary>
        /// Mise à jour du focus pour l'item indiqué.
        /// </summary>
        /// <param name="item">Item à mettre à jour.</param>
        private void UpdateFocusOnItem(ExtendedTreeViewItem item)
        {
            if (item == null || !TreeViewHasFocus())
                return;

            // Focus is not re-applied to an item whose header already has it.
            if (!ItemPresenterIsNotFocused(item))
                return;

            ExtendedTreeViewItemHeaderPresenter itemPresenter = ExtendedVisualTreeHelper.GetChildByType(typeof(ExtendedTreeViewItemHeaderPresenter), item) as ExtendedTreeViewItemHeaderPresenter;
            if (itemPresenter != null)
                itemPresenter.Focus();
            else if (this._isVirtualized && item.IsLoaded == false)
                item.Loaded += new RoutedEventHandler(Item_Loaded);
        }

        private void Item_Loaded(object sender, RoutedEventArgs e)
        {
            ExtendedTreeViewItem item = (ExtendedTreeViewItem)sender;
            item.Loaded -= new RoutedEventHandler(Item_Loaded);

            ExtendedTreeViewItemHeaderPresenter itemPresenter = ExtendedVisualTreeHelper.GetChildByType(typeof(ExtendedTreeViewItemHeaderPresenter), item) as ExtendedTreeViewItemHeaderPresenter;
            if (itemPresenter != null)
                itemPresenter.Focus();
        }

        /// <summary>
        /// Renvoi TRUE si le focus est sur le TreeView.
        /// </summary>
        /// <returns>Retourne TRUE si le focus est sur le TreeView.</returns>
        private static bool TreeViewHasFocus()
        {
            DependencyObject element = Keyboard.FocusedElement as DependencyObject;

            // Only a header presenter or a tree item counts as focus within the tree; focus on the
            // tree itself or on a control inside a header returns false.
            return (element is ExtendedTreeViewItemHeaderPresenter) || (element is ExtendedTreeViewItem);
        }

        /// <summary>
        /// TRUE si l'element ExtendedTreeViewItem passé en param n'est pas celui qui a le focus.
        /// </summary>
        /// <returns></returns>
        private static bool ItemPresenterIsNotFocused(ExtendedTreeViewItem item)
        {
            bool notFocused = false;

            ExtendedTreeViewItemHeaderPresenter itemPresenter = FocusedTreeViewItemPresenter();

            if ((itemPresenter == null) || (itemPresenter.ExtendedTreeViewItem != item))
                notFocused = true;

            return notFocused;
        }

        /// <summary>
        /// Renvoi le ExtendedTreeViewItemHeaderPresenter qui est focused dans le tree (null si pas focused).
        /// </summary>
        /// <returns></returns>
        private static ExtendedTreeViewItemHeaderPresenter FocusedTreeViewItemPresenter()
        {
            DependencyObject element = Keyboard.FocusedElement as DependencyObject;

            return element as ExtendedTreeViewItemHeaderPresenter;
        }
        #endregion

        #region SelectedItemChanging

        /// <summary>
        /// Cet événement est déclenché lorsque la valeur de la propriété SelectedItem change.
        /// </summary>
        public event EventHandler<ValueChangingCancelEventArgs> SelectedItemChanging;
        /// <summary>
        /// Cet événement est déclenché lorsque la valeur de la propriété SelectedItem change.
        /// </summary>
        /// <param name="newValue">Nouvelle valeur de la propriété SelectedItem.</param>
        /// <returns>Retourne TRUE si le déclencheur n'a pas été annulé.</returns>
        internal bool OnSelectedItemChanging(object newValue)
        {
            if (this.IsSynchronizeWithCurrentItem)
            {
                // Si le changement de l'élément courant est refusé, on annule le changement de la propriété SelectedItem.
                if (!CollectionViewHelper.OKToChangeCurrent(this.Items))
                    return false;
            }

            ValueChangingCancelEventArgs valueChangingCancelEventArgs = new ValueChangingCancelEventArgs(this.SelectedItem, newValue);
            if (SelectedItemChanging != null)
            {
                SelectedItemChanging(this, valueChangingCancelEventArgs);
                // The last subscriber to set Cancel decides, since all handlers share one args
                // instance.
                return !valueChangingCancelEventArgs.Cancel;
            }

            return true;
        }
        #endregion

        #region SelectedItemGetter

        ItemsControlGettingWorker _selectedItemWorker;
        /// <summary>
        /// Traitement de sélection d'élément.
        /// </summary>
        private ItemsControlGettingWorker SelectedItemWorker
        {
            get
            {
                // The worker opens one level of the selection path at a time through these two
                // callbacks.
                if (this._selectedItemWorker == null)
                    this._selectedItemWorker = new ItemsControlGettingWorker(this,
                                                                            ExtendedTreeViewItemGettingWorker_ScrollIntoView,
                                                                            ExtendedTreeViewItemGettingWorker_BringIntoView);
                return this._selectedItemWorker;
            }
        }

        private DispatcherOperation _selectedItemChanged_UpdateTarget_dispatcherOperation;

        /// <summary>
        /// Si l'item courant affecté à l'arboresence est en cours de résolution ou s'il reste des éléments dans le PATH d'item, on attend avant de montrer un nouvel item.
        /// </summary>
        /// <returns></returns>
        internal bool CanSubItemOpenItselfSyncronously()
        {
            bool result = true;
            if (this.SelectedItemWorker != null)
            {
                // Sub-items may open synchronously only while the worker has no pending path and
                // is not opening any container.
                result = this.SelectedItemWorker.Path == null && this.SelectedItemWorker.CurrentItemsControl == null;
            }
            return result;
        }

        private void ExtendedTreeViewItemGettingWorker_BringIntoView(System.Windows.FrameworkElement item)
        {
            ExtendedTreeViewItem treeViewItem = item as ExtendedTreeViewItem;
            if (treeViewItem != null)
            {
                treeViewItem.IsSelected = true;
                treeViewItem.BringIntoView();

                UpdateFocusOnItem(treeViewItem);
            }
        }

        private bool ExtendedTreeViewItemGettingWorker_ScrollIntoView(ItemsControl parentItem, object item)
        {
            ItemContainerGenerator itemGenerator = parentItem.ItemContainerGenerator;

            // An existing container is selected, scrolled to and focused right away; false tells
            // the worker there is no generation to wait for.
            ExtendedTreeViewItem childItem = itemGenerator.ContainerFromItem(item) as ExtendedTreeViewItem;

            if (childItem != null)
            {
                ExtendedTreeViewItemGettingWorker_BringIntoView(childItem);
                return false;
            }

            // Without a realized container, only a visible, loaded virtualizing parent can bring
            // the item into view by index; true means a container is being generated.
            if (parentItem.IsVisible && parentItem.IsLoaded)
            {
                Panel itemsHost = SearchItemsPanel(parentItem);

                if (itemsHost != null)
                {
                    VirtualizingStackPanel virtualizingPanel = itemsHost as VirtualizingStackPanel;
                    if (virtualizingPanel != null)
                    {
                        int itemIndex = parentItem.Items.IndexOf(item);

                        if (itemIndex >= 0)
                        {
                            virtualizingPanel.BringIndexIntoViewPublic(itemIndex);
                            return true;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);

            ((ExtendedTreeViewItem)element).PrepareContainerForItemOverride(item);
        }
        #endregion

        /// <summary>
        /// Lorsque la sélection change sur l'arbre on en informe le patron MVVM et donc la propriété SelectedItem.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            base.OnSelectedItemChanged(e);

            // The TreeView base keeps its own SelectedItem, hidden here by the new dependency
            // property; only a difference between the two is pushed across.
            if (SelectedItem != base.SelectedItem)
            {
                object value = base.SelectedItem;
                // When the items are containers, the data item behind the container is taken;
                // UnsetValue means the container no longer maps to an item and the change is
                // dropped.
                if (value is ExtendedTreeViewItem)
                {
                    value = this.ItemContainerGenerator.ItemFromContainer((DependencyObject)base.SelectedItem);
                    if (value == DependencyProperty.UnsetValue)
                        return;
                }

                // The flag tells OnSelectedItemCoerce that the change comes from the UI and must
                // not raise SelectedItemChanging a second time; finally clears it even if the
                // setter throws.
                this._isOnSelectedItemChanged = true;

                try
                {
                    this.SelectedItem = value;

                    BindingExpression be = BindingOperations.GetBindingExpression(this, SelectedItemProperty);
                    if (be != null)
                    {
                        // Only one deferred target refresh is kept; a pending one is aborted so
                        // rapid changes refresh the target once, with the latest value.
                        if (this._selectedItemChanged_UpdateTarget_dispatcherOperation != null)
                            this._selectedItemChanged_UpdateTarget_dispatcherOperation.Abort();

                        // At DataBind priority the refresh runs after pending binding work, so
                        // UpdateTarget reads the value the source ended up with, which may differ
                        // if coercion refused the change.
                        this._selectedItemChanged_UpdateTarget_dispatcherOperation = base.Dispatcher.BeginInvoke(
                            new Action(() =>
                            {
                                this._selectedItemChanged_UpdateTarget_dispatcherOperation = null;

                                // A binding that was cleared before the callback runs is skipped,
                                // since updating a detached expression has no target.
                                if (be.Status != BindingStatus.Detached && be.Status != BindingStatus.Unattached)
                                {
                                    try { be.UpdateTarget(); }
                                    catch (Exception ex) { if (ExceptionHelper.ExceptionQualifier.IsCriticalException(ex)) { throw; } }

                                    // The tree container is resynchronised only when the selected
                                    // value is still reachable in the tree after the refresh.
                                    ParentChild savedParentChild = this.FindNode(obj => obj == SelectedItem, this.TreeSearchMode);
                                    if (savedParentChild != null)
                                        UpdateSelectedTreeViewItem();
                                }
                            }), DispatcherPriority.DataBind, null);
                    }
                }
                finally
                {
                    this._isOnSelectedItemChanged = false;
                }
            }
        }


        #region TreeSearchMode
        /// <summary>
        /// Identifie la propriété TreeSearchMode.
        /// </summary>
        public static readonly DependencyProperty TreeSearchModeProperty =
            DependencyProperty.Register("TreeSearchMode", typeof(TreeSearchMode), typeof(ExtendedTreeView), new FrameworkPropertyMetadata(TreeSearchMode.BreathSearch));

        /// <summary>
        /// Type de recherche pour trouver les éléments de l'arbre par params.
        /// </summary>
        public TreeSearchMode TreeSearchMode
        {
            get { return (TreeSearchMode)GetValue(TreeSearchModeProperty); }
            set { SetValue(TreeSearchModeProperty, value); }
        }

        #endregion

        #region IsExpandedChanging

        /// <summary>
        /// Cet événement est déclenché lorsque la valeur de la propriété IsExpanded change.
        /// </summary>
        public event EventHandler<PropertyChangingEventArgs> IsExpandedChanging;
        /// <summary>
        /// Cet événement est déclenché lorsque la valeur de la propriété IsExpanded change.
        /// </summary>
        /// <param name="e">Paramètres de l'événement.</param>
        internal void RaiseIsExpandedChanging(PropertyChangingEventArgs e)
        {
            EventHandler<PropertyChangingEventArgs> handler = this.IsExpandedChanging;
            if (handler != null)
                handler(this, e);
        }
        #endregion

        #region [Synchronisation IsExpanded] Expansion / Collapse des items

        internal bool IsItemExpanded(ExtendedTreeViewItem item)
        {
            ExpandedUnitAction expandedUnitAction;
            bool isExpanded = false;

            // An IsExpanded binding supplies the base state, which a saved state for the item
            // overrides, then a saved state on an ancestor that covers sub-items, then a pending
            // expand-all or collapse-all.
            Binding b = BindingOperations.GetBinding(item, TreeViewItem.IsExpandedProperty);
            if (b != null)
                isExpanded = item.IsExpanded;

            if (_specificStatesOfItems.TryGetValue(item.DataContext, out expandedUnitAction))
            {
                isExpanded = expandedUnitAction._isExpanded;
            }
            else
            {
                bool expandedStateOnParent;
                if (TryFindExpandedStateOnParent(item, out expandedStateOnParent))
                    isExpanded = expandedStateOnParent;
                else
                {
                    bool? expandingNodesState = FindExpandedStateOnMassAction();
                    if (expandingNodesState.HasValue)
                        isExpanded = expandingNodesState.Value;
                }
            }
            return isExpanded;
        }

        private bool TryFindExpandedStateOnParent(ExtendedTreeViewItem item, out bool isExpanded)
        {
            ExpandedUnitAction expandedUnitAction;
            bool found = false;
            isExpanded = false;

            ExtendedTreeViewItem parent = item.ParentTreeViewItem;

            // The walk stops at the first ancestor with a saved state; if that state does not
            // apply to sub-items the search ends without a result.
            while (CheckItemAndContext(parent) && !found)
            {
                if (_specificStatesOfItems.TryGetValue(parent.DataContext, out expandedUnitAction))
                {
                    if (expandedUnitAction._applyOnSubItems)
                    {
                        isExpanded = expandedUnitAction._isExpanded;
                        found = true;
                    }
                    else
                    {
                        // inutile de chercher plus loin dans l'arbre car on a trouvé l'item non explicitement indiqué dans les items ayant subi une modification
                        // ce dernier n'a pas fait l'action ( collapse / expand ) sur l'ensemble de l'arbre donc l'item cherché n'est pas concerné. 
                        parent = null;
                    }
                }
                else
                    parent = parent.ParentTreeViewItem;
            }

            return found;
        }

        #region Internal static contextual methods

        private static bool CheckItemAndContext(ExtendedTreeViewItem item)
        {
            // WPF uses placeholder objects of type NamedObject, such as the disconnected item, as
            // DataContext of recycled or detached containers, and these are ignored here.
            return (item != null && !item.GetType().Name.Equals("NamedObject") && item.DataContext != null && !item.DataContext.GetType().Name.Equals("NamedObject"));
        }

        #endregion

        private bool? FindExpandedStateOnMassAction()
        {
            bool? expandNodes = null;
            if (this._massAction != null)
                expandNodes = this._massAction._isExpandingNodes;

            return expandNodes;
        }

        internal void RegisterItemExpandedState(object source, bool isExpanded)
        {
            this.RegisterItemExpandedState(source, isExpanded, false);
        }

        internal void RegisterItemExpandedState(object source, bool isExpanded, bool applyOnSubItems)
        {
            // Expanded states are only recorded in virtualized mode, where recycled containers
            // would otherwise lose them.
            if (_isVirtualized)
            {
                ExpandedUnitAction expandedUnitAction;
                if (this._specificStatesOfItems.TryGetValue(source, out expandedUnitAction))
                {
                    // A node state that used to cover its sub-items is first pushed down to each
                    // direct child, so they keep the old state once the node stops covering them.
                    if (!applyOnSubItems && expandedUnitAction._applyOnSubItems)
                    {
                        this.TrySaveSubItemsExpandedState(source, expandedUnitAction._isExpanded);
                    }
                    // Remove then Add replaces any existing entry; Add on its own would throw for
                    // a duplicate key.
                    this._specificStatesOfItems.Remove(source);
                }

                this._specificStatesOfItems.Add(source, new ExpandedUnitAction(isExpanded, applyOnSubItems));
            }
        }

        internal void RemoveItemExpandedState(object source)
        {
            if (_isVirtualized)
            {
                if (this._specificStatesOfItems.ContainsKey(source))
                    this._specificStatesOfItems.Remove(source);
            }
        }

        private void TrySaveSubItemsExpandedState(object source, bool isExpanded)
        {
            // Only root containers are searched by this generator, so the push-down happens only
            // for root nodes with a realized container.
            ExtendedTreeViewItem item = ItemContainerGenerator.ContainerFromItem(source) as ExtendedTreeViewItem;

            if (item != null)
            {
                foreach (var subItem in item.Items)
                {
                    this.RegisterItemExpandedState(subItem, isExpanded, true);
                }
            }
        }

        #region Dictionnary of specific items

        private Dictionary<object, ExpandedUnitAction> _specificStatesOfItems = new Dictionary<object, ExpandedUnitAction>();

        private ExpandedMassAction _massAction = null;
        #endregion

        /// <summary>
        /// Expand all nodes and remove all saved states.
        /// </summary>
        public void ExpandAllNodes()
        {
            // Saved per-node states are cleared so the mass action applies to every node,
            // including containers realized later through IsItemExpanded.
            _specificStatesOfItems.Clear();
            _massAction = new ExpandedMassAction(true);

            ExtendedTreeViewItem item;

            foreach (object obj in this.Items)
            {
                if (_isVirtualized)
                {
                    // In virtualized mode only realized root containers are expanded now; the
                    // others take the mass state when they are realized.
                    item = ItemContainerGenerator.ContainerFromItem(obj) as ExtendedTreeViewItem;

                    if (item != null)
                    {
                        // force really item visualisation
                        item.ExpandVirtualizedItem();
                    }
                }
                else
                {
                    item = ItemContainerGenerator.ContainerFromItem(obj) as ExtendedTreeViewItem;
                    if (item == null)
                        item = this.GetTreeViewItem(this, obj);

                    // Without virtualization each root is looked up and expanded; a root that
                    // cannot be found makes item null and this throws.
                    item.ExpandItem();
                }
            }
        }

        /// <summary>
        /// Collapse all nodes and remove all saved states.
        /// </summary>
        public void CollapseAllNodes()
        {
            _specificStatesOfItems.Clear();
            _massAction = new ExpandedMassAction(false);

            ExtendedTreeViewItem item;
            foreach (object obj in this.Items)
            {
                item = ItemContainerGenerator.ContainerFromItem(obj) as ExtendedTreeViewItem;
                if (_isVirtualized)
                {
                    if (item != null)
                    {
                        // force really item visualisation
                        item.CollapseVirtualizedItem();
                    }
                }
                else
                {
                    // Root items without a container are skipped; they have no container whose
                    // state could be changed.
                    if (item != null)
                        item.CollapseItem();
                }
            }
        }

        /// <summary>
        /// Expand the specified node. This state is saved. (affects Parent and Children).
        /// </summary>
        /// <param name="node">Node to expand.</param>
        public void ExpandNode(object node)
        {
            if (_isVirtualized)
            {
                // The state is saved with applyOnSubItems so descendants realized later inherit
                // it.
                this.RegisterItemExpandedState(node, true, true);
                ExtendedTreeViewItem item = GetContainer(node, true);

                if (item != null)
                {
                    // force really item visualisation
                    item.ExpandVirtualizedItemWithSaving();
                }
            }
            else
            {
                ExtendedTreeViewItem item = GetContainer(node, true);
                // Without virtualization, a null container for a node whose search path is empty
                // makes this throw.
                item.ExpandItem();
            }
        }

        /// <summary>
        /// Collapse the specific node. This state is saved. (affects Parent and Children).
        /// </summary>
        /// <param name="node">node to collapse</param>
        public void CollapseNode(object node)
        {
            if (_isVirtualized)
            {
                this.RegisterItemExpandedState(node, false, true);
                ExtendedTreeViewItem item = GetContainer(node, true);

                if (item != null)
                {
                    // force really item visualisation
                    item.CollapseVirtualizedItemWithSaving();
                }
            }
            else
            {
                ExtendedTreeViewItem item = GetContainer(node, true);
                item.CollapseItem();
            }
        }

        #endregion IsExpanded

        #region Getter

        /// <summary>
        /// Returns the container of the specified node, if existing. If not returns null.
        /// The node must be projected in the treeview.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public ExtendedTreeViewItem GetContainer(object node)
        {
            return GetContainer(obj => obj == node);
        }

        /// <summary>
        /// Returns the container of the specified node, if existing. If not returns null.
        /// The node will be projected in the treeview if necessary.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public ExtendedTreeViewItem GetContainer(object node, bool isDisplay)
        {
            return GetContainer(obj => obj == node, isDisplay);
        }

        /// <summary>
        /// Returns the container of the specified node, if existing. Using specified search mode algorithm and without newly projectiong. If not returns null.
        /// The node must be projected in the treeview.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public ExtendedTreeViewItem GetContainer(object node, TreeSearchMode mode)
        {
            return GetContainer(obj => obj == node, mode);
        }

        /// <summary>
        /// Returns the container of the specified node, if existing. Using specified search mode algorithm and without newly projectiong. If not returns null.
        /// The node will be projected in the treeview if necessary.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public ExtendedTreeViewItem GetContainer(object node, TreeSearchMode mode, bool? isDisplay)
        {
            return GetContainer(obj => obj == node, mode, isDisplay);
        }


        /// <summary>
        /// Returns the container of the specified node, if existing. Using default search algorithm ( with default true value for newly projectiong ). If not returns null.
        /// The predicate must select an unique node.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public ExtendedTreeViewItem GetContainer(Predicate<object> predicate)
        {
            // A null isDisplay is passed on to LoadSubItems unchanged.
            return GetContainer(predicate, TreeSearchMode, null);
        }

        /// <summary>
        /// Returns the container of the specified node, if existing. Using default search algorithm If not returns null.
        /// If isDisplay is true, items in the full path of the node are expanded and data for each item will be downladed if not yet.
        /// The predicate must select an unique node.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public ExtendedTreeViewItem GetContainer(Predicate<object> predicate, bool isDisplay)
        {
            return GetContainer(predicate, TreeSearchMode, isDisplay);
        }

        /// <summary>
        /// Returns the container of the specified node, if existing. Using specified search algorithm and newly projecting. If not returns null.
        /// The predicate must select an unique node.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public ExtendedTreeViewItem GetContainer(Predicate<object> predicate, TreeSearchMode mode)
        {
            return GetContainer(predicate, mode, false);
        }

        /// <summary>
        /// Returns the container of the specified node, if existing. Using specified search algorithm and newly projecting. If not returns null.
        /// The predicate must select an unique node.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public ExtendedTreeViewItem GetContainer(Predicate<object> predicate, TreeSearchMode mode, bool? isDisplay)
        {
            // A node that the search cannot find throws, while a node that is found but has no
            // container returns null.
            ParentChild savedParentChild = FindNode(predicate, mode);
            if (savedParentChild == null)
            {
                throw new InvalidOperationException("Required node was not found in TreeView");
            }

            Queue<object> path = savedParentChild.GetPath();
            if (path == null || path.Count == 0)
            {
                return null;
            }

            object first = path.Dequeue();
            // The path starts at a root item; if it has no container yet, the lookup falls back to
            // realizing it.
            ExtendedTreeViewItem treeViewItem = base.ItemContainerGenerator.ContainerFromItem(first) as ExtendedTreeViewItem;

            if (treeViewItem == null)
            {
                ItemsControl itemsControl = savedParentChild.Child as ItemsControl;
                if (itemsControl != null)
                {
                    treeViewItem = this.GetTreeViewItem(itemsControl, first);
                }
            }
            if (treeViewItem == null)
            {
                return null;
            }

            return GetContainer(path, treeViewItem, isDisplay);
        }

        private ExtendedTreeViewItem GetContainer(Queue<object> path, ExtendedTreeViewItem root)
        {
            return GetContainer(path, root, false);
        }

        private ExtendedTreeViewItem GetContainer(Queue<object> path, ExtendedTreeViewItem root, bool? isDisplay)
        {
            // The path is consumed one level per call: each level loads its sub-items, then the
            // next item's container must already exist or the result is null.
            if (path.Count == 0)
            {
                return root;
            }

            // Get subitems for this item. Profit to download subitems if needed ( only kn condition ).
            root.LoadSubItems(isDisplay);

            object first = path.Dequeue();
            ExtendedTreeViewItem treeViewItem = root.ItemContainerGenerator.ContainerFromItem(first) as ExtendedTreeViewItem;
            if (treeViewItem == null)
            {
                return null;
            }

            return GetContainer(path, treeViewItem, isDisplay);
        }

        private ParentChild FindNode(Predicate<object> predicate, TreeSearchMode mode)
        {
            switch (mode)
            {
                case TreeSearchMode.BreathSearch:
                    return this.BreathFindNode(predicate);

                case TreeSearchMode.PrefixDepthSearch:
                case TreeSearchMode.PostfixDepthSearch:
                case TreeSearchMode.LeafOnlySearch:
                    return this.RecursiveDepthFindNode(predicate, mode);

                case TreeSearchMode.IterativeDepthSearch:
                    return this.IterativeDepthFindNode(predicate);

                default:
                    return null;
            }
        }

        private ParentChild FindNode(Predicate<object> predicate)
        {
            return FindNode(predicate, this.TreeSearchMode);
        }

        /// <summary>
        /// Breadth-first search returns the shallowest match and visits every node up to that
        /// depth, so a large tree is enumerated widely before deep nodes are reached.
        /// </summary>
        private ParentChild BreathFindNode(Predicate<object> predicate)
        {
            if (HasItems)
            {
                Queue<ParentChild> queue = new Queue<ParentChild>();

                foreach (object child in base.Items)
                {
                    queue.Enqueue(new ParentChild() { Parent = null, Child = child });
                }

                ParentChild current;
                while (queue.Count > 0)
                {
                    current = queue.Dequeue();

                    // Nodes are tested when taken from the queue, so root items are tried in order
                    // before any child.
                    if (predicate(current.Child))
                        return current;

                    IEnumerable<object> subItems = this.GetSubItems(current.Child);
                    if (subItems != null)
                    {
                        foreach (object subItem in subItems)
                        {
                            queue.Enqueue(new ParentChild() { Parent = current, Child = subItem });
                        }
                    }
                }
            }

            return null;
        }

        private ParentChild RecursiveDepthFindNode(Predicate<object> predicate, TreeSearchMode mode)
        {
            if (HasItems)
            {
                foreach (object child in this.Items)
                {
                    ParentChild value;
                    switch (mode)
                    {
                        case TreeSearchMode.PostfixDepthSearch:
                            value = this.PostfixDepthFindNode(predicate, new ParentChild() { Parent = null, Child = child });
                            break;

                        case TreeSearchMode.LeafOnlySearch:
                            value = LeafOnlyFindNode(predicate, new ParentChild() { Parent = null, Child = child });
                            break;

                        case TreeSearchMode.PrefixDepthSearch:
                        default:
                            value = this.PrefixDepthFindNode(predicate, new ParentChild() { Parent = null, Child = child });
                            break;
                    }

                    if (value != null)
                        return value;
                }
            }

            return null;
        }

        private ParentChild IterativeDepthFindNode(Predicate<object> predicate)
        {
            if (HasItems)
            {
                Stack<ParentChild> stack = new Stack<ParentChild>();

                // Children are pushed in order and popped in reverse, so this depth-first walk
                // visits siblings last to first, unlike PrefixDepthSearch.
                foreach (object child in base.Items)
                {
                    stack.Push(new ParentChild() { Parent = null, Child = child });
                }

                while (stack.Count > 0)
                {
                    ParentChild current = stack.Pop();

                    if (predicate(current.Child))
                        return current;

                    IEnumerable<object> subItems = this.GetSubItems(current.Child);
                    if (subItems != null)
                    {
                        foreach (object subItem in subItems)
                        {
                            stack.Push(new ParentChild() { Parent = current, Child = subItem });
                        }
                    }
                }
            }

            return null;
        }

        private ParentChild PrefixDepthFindNode(Predicate<object> predicate, ParentChild parentChild)
        {
            if (predicate(parentChild.Child))
                return parentChild;

            IEnumerable<object> subItems = this.GetSubItems(parentChild.Child);

            // GetSubItems may return null for a leaf, which is then treated as having no
            // sub-items.
            foreach (object subItem in subItems ?? Enumerable.Empty<object>())
            {
                ParentChild value = this.PrefixDepthFindNode(predicate, new ParentChild() { Parent = parentChild, Child = subItem });
                if (value != null)
                    return value;
            }

            return null;
        }

        private ParentChild PostfixDepthFindNode(Predicate<object> predicate, ParentChild parentChild)
        {
            IEnumerable<object> subItems = this.GetSubItems(parentChild.Child);

            foreach (object subItem in subItems ?? Enumerable.Empty<object>())
            {
                ParentChild value = this.PostfixDepthFindNode(predicate, new ParentChild() { Parent = parentChild, Child = subItem });
                if (value != null)
                    return value;
            }

            // The node is tested after all its descendants, so the deepest match in the first
            // matching branch wins.
            if (predicate(parentChild.Child))
                return parentChild;

            return null;
        }

        private ParentChild LeafOnlyFindNode(Predicate<object> predicate, ParentChild parentChild)
        {
            IEnumerable<object> subItems = this.GetSubItems(parentChild.Child);

            // Only nodes without sub-items are matched; a null subItems is treated as having no
            // sub-items.
            if ((subItems == null || !subItems.Any()) && predicate(parentChild.Child))
                return parentChild;

            foreach (object subItem in subItems ?? Enumerable.Empty<object>())
            {
                ParentChild value = this.LeafOnlyFindNode(predicate, new ParentChild() { Parent = parentChild, Child = subItem });
                if (value != null)
                    return value;
            }

            return null;
        }

        private ExtendedTreeViewDescriptorFactory _extendedTreeViewDescriptorFactoryInternal;
        private ExtendedTreeViewDescriptorFactory _extendedTreeViewDescriptorFactory
        {
            get
            {
                if (this._extendedTreeViewDescriptorFactoryInternal == null)
                    this._extendedTreeViewDescriptorFactoryInternal = new ExtendedTreeViewDescriptorFactory(this.Descriptors);

                return this._extendedTreeViewDescriptorFactoryInternal;
            }
        }

        /// <summary>
        /// Renvoi les sous-items associés à un object.
        /// </summary>
        /// <param name="obj">Object cible.</param>
        /// <returns>Retourne la liste des sous-items s'il y en a, null sinon.</returns>
        public IEnumerable<object> GetSubItems(object obj)
        {
            // Menu actions give their own Items as children; every other object is resolved
            // through the descriptors.
            MenuActionBase menuAction = obj as MenuActionBase;
            if (menuAction != null)
            {
                return menuAction.Items.Cast<object>();
            }

            return this._extendedTreeViewDescriptorFactory.GetSubItems(obj);
        }
        #endregion Getter

        #region Overrides
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException("e");

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Reset:
                    // A reset of the root items drops every saved state, so new items start from
                    // their own binding.
                    this._massAction = null;
                    this._specificStatesOfItems.Clear();
                    break;

                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Replace:
                    // Removed root items lose their saved state; saved states of their descendants
                    // stay in the dictionary.
                    foreach (object item in e.OldItems)
                    {
                        if (_specificStatesOfItems.ContainsKey(item))
                            _specificStatesOfItems.Remove(item);
                    }
                    break;

                case NotifyCollectionChangedAction.Add:
                    break;
            }

            base.OnItemsChanged(e);
        }

        private bool? _handlesMouseWheelScrolling = null;
        public bool? HandlesMouseWheelScrolling
        {
            get
            {
                return this._handlesMouseWheelScrolling;
            }
            set
            {
                bool? oldValue = this._handlesMouseWheelScrolling;
                bool? newValue = value;

                if (oldValue != newValue)
                {
                    this._handlesMouseWheelScrolling = value;

                    // Only a non-null setting is pushed to the scroll viewer; going back to null
                    // leaves the last value applied.
                    if (this._handlesMouseWheelScrolling != null)
                        SetHandlesMouseWheelScrollingOnInternalScrollViewer();
                }
            }
        }

        private ScrollViewer _internalScrollViewer = null;
        protected internal ScrollViewer InternalScrollViewer
        {
            get
            {
                return this._internalScrollViewer;
            }
            set
            {
                if (_internalScrollViewer != value)
                {
                    if (this._internalScrollViewer != null)
                        this._internalScrollViewer.ScrollChanged -= new ScrollChangedEventHandler(TreeViewScrollViewerScrollChanged);

                    this._internalScrollViewer = value;
                    this.SetHandlesMouseWheelScrollingOnInternalScrollViewer();

                    if (this._internalScrollViewer != null)
                        this._internalScrollViewer.ScrollChanged += new ScrollChangedEventHandler(TreeViewScrollViewerScrollChanged);
                }
            }
        }

        /// <summary>
        /// Permet d'affecter la propriété HandlesMouseWheelScrolling à la ScrollView contenue dans ExtendedTreeView.
        /// </summary>
        private void SetHandlesMouseWheelScrollingOnInternalScrollViewer()
        {
            if (this._internalScrollViewer != null && this._handlesMouseWheelScrolling != null)
            {
                Type t = this._internalScrollViewer.GetType();
                // The property is looked up by reflection, including non-public members, on the
                // viewer's runtime type; if that type has no such property, p is null and SetValue
                // throws.
                PropertyInfo p = t.GetProperty("HandlesMouseWheelScrolling", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                p.SetValue(this._internalScrollViewer, this._handlesMouseWheelScrolling.Value, null);
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            object o = this.Template.FindName("PART_TreeViewScrollViewer", this);
            this.Dispatcher.BeginInvoke(new Action(() =>
                {
                }));

            // Assigning the viewer moves the ScrollChanged subscription from any previous viewer
            // and reapplies HandlesMouseWheelScrolling.
            this.InternalScrollViewer = o as ScrollViewer;

            // Virtualization is detected from the realized items panel, which exists only after
            // load; until then _isVirtualized stays false.
            if (this.IsLoaded)
            {
                this.CheckIfVirtualized();
            }
            else
            {
                this.Loaded += new RoutedEventHandler(this.TreeViewCheckIfVirtualized_Loaded);
            }

        }

        private void TreeViewCheckIfVirtualized_Loaded(object sender, RoutedEventArgs e)
        {
            this.CheckIfVirtualized();
            this.Loaded -= new RoutedEventHandler(this.TreeViewCheckIfVirtualized_Loaded);
        }

        private void CheckIfVirtualized()
        {
            VirtualizingStackPanel virtualizingPanel = this.SearchVirtualizingStackPanel();
            if (virtualizingPanel != null)
            {
                this._isVirtualized = true;
            }
            else
            {
                this._isVirtualized = false;
            }
        }

        private double _treeViewHorizScrollPos = 0;
        protected internal double TreeViewHorizScrollPos
        {
            get
            {
                return _treeViewHorizScrollPos;
            }
            set
            {
                _treeViewHorizScrollPos = value;
            }
        }

        private bool _treeViewResetHorizScroll = false;
        public bool TreeViewResetHorizScroll
        {
            get
            {
                return _treeViewResetHorizScroll;
            }
            set
            {
                _treeViewResetHorizScroll = value;
            }
        }


        private void TreeViewScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // A pending horizontal reset is applied at the next scroll change and then cleared, so
            // it happens once per request.
            if (TreeViewResetHorizScroll)
                InternalScrollViewer.ScrollToHorizontalOffset(TreeViewHorizScrollPos);

            TreeViewResetHorizScroll = false;
        }
        #endregion Overrides

        private bool _isVirtualized = false;
        private bool _isOnSelectedItemChanged = false;
    }
}
