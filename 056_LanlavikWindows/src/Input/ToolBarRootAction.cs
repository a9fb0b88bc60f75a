/*
 * Builds a ribbon-style root toolbar and keeps it in step with its action model.
 * InitializeToolBarAction creates the ExtendedRibbon and its quick access toolbars and binds
 * ribbon properties back to this object. The Tabs and ContextAction collections are watched, and
 * each change is mirrored into Ribbon.Tabs or into the contextual quick access toolbar, with
 * parents set and removed actions finalized. Setting ContextualTabGroupAction swaps the ribbon's
 * single contextual group and saves or restores the last non-contextual selected tab. Mode
 * changes, resource context changes, refresh and finalization are passed on from this root to its
 * tabs and other children.
 */
using Microsoft.Windows.Controls.Ribbon;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Windows.Host;
using System.Windows.Data;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Root ToolBar associated with IslEmptyWindow (Lanlavik style, based in Ribbon)
    /// </summary>
    [ContentProperty("Tabs")] 
    [DefaultProperty("Tabs")]    
    public class ToolBarRootAction : ToolBarActionBase
    {
        /// <summary>
        /// Internal holders for the generated ribbon and its two quick access toolbars; all three
        /// are filled in by InitializeToolBarAction.
        /// </summary>
        internal static readonly DependencyProperty RibbonProperty = DependencyProperty.Register("Ribbon", typeof(ExtendedRibbon), typeof(ToolBarRootAction), new UIPropertyMetadata(null));
        internal static readonly DependencyProperty MinimizedRibbonProperty = DependencyProperty.Register("MinimizedRibbon", typeof(RibbonQuickAccessToolBar), typeof(ToolBarRootAction), new UIPropertyMetadata(null));
        internal static readonly DependencyProperty ContextualAccessToolBarProperty = DependencyProperty.Register("ContextualAccessToolBar", typeof(RibbonQuickAccessToolBar), typeof(ToolBarRootAction), new UIPropertyMetadata(null));

        /// <summary>
        /// Read-only property: only code holding this key can write it, and the tab collection
        /// handler rewrites it after every change to Tabs.
        /// </summary>
        private static readonly DependencyPropertyKey HasTabsPropertyKey = DependencyProperty.RegisterReadOnly("HasTabs", typeof(bool), typeof(ToolBarRootAction),
                                                          new PropertyMetadata(false));

        public static readonly DependencyProperty HasTabsProperty = HasTabsPropertyKey.DependencyProperty;
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(ToolBarRootAction), new UIPropertyMetadata(string.Empty));

        public static readonly DependencyProperty ShowQuickAccessToolbarOnTopProperty =
    DependencyProperty.Register("ShowQuickAccessToolbarOnTop", typeof(bool), typeof(ToolBarRootAction), new UIPropertyMetadata(false));

        /// <summary>
        /// The change callback moves the collection-changed handler to the assigned collection and
        /// rebuilds the contextual quick access toolbar from it.
        /// </summary>
        public static readonly DependencyProperty ContextActionProperty =
                    DependencyProperty.Register("ContextAction", typeof(ObservableCollection<ToolBarControlActionBase>), typeof(ToolBarRootAction), new UIPropertyMetadata(null, ContextActionPropertyChanged));

        /// <summary>
        /// Assigning a different group action runs the tab reselection and group swap in
        /// PartialContextualTabGroupsActionChanged.
        /// </summary>
        public static readonly DependencyProperty ContextualTabGroupActionProperty =
                    DependencyProperty.Register("ContextualTabGroupAction", typeof(ToolBarContextualTabGroupAction), typeof(ToolBarRootAction), new UIPropertyMetadata(null, ContextualTabGroupActionPropertyChanged));

        /// <summary>
        /// Attached property whose change callback is empty, so setting it only stores the value on
        /// the target object.
        /// </summary>
        public static readonly DependencyProperty IsVisibleInMinimizedModeProperty =
                                      DependencyProperty.RegisterAttached("IsVisibleInMinimizedMode", typeof(bool), typeof(ToolBarRootAction), new UIPropertyMetadata(false, IsVisibleInMinimizedModePropertyChanged));

        /// <summary>
        /// The handler is kept in a field so the same delegate attached to one ContextAction
        /// collection can later be detached from it.
        /// </summary>
        private NotifyCollectionChangedEventHandler _contextActionCollectionChanged;

        /// <summary>
        /// Runs the ribbon setup; the order below matters because the quick access toolbar depends
        /// on the application menu already existing.
        /// </summary>
        protected override void InitializeToolBarAction()
        {
            base.InitializeToolBarAction();

            // Each initialization replaces the ribbon with a new ExtendedRibbon, so every binding
            // below targets that new instance.
            Ribbon = new ExtendedRibbon();

            //We must create the Object RibbonApplicationMenu before the creation of the collection Ribbon.QuickAccessToolBar
            //Otherwise the first value of Ribbon.QuickAccessToolBar is null
            if (Ribbon.ApplicationMenu == null)
            {
                Ribbon.ApplicationMenu = new RibbonApplicationMenu();
            }
            // The application menu exists only to satisfy the ribbon's setup order and is kept
            // hidden.
            Ribbon.ApplicationMenu.Visibility = Visibility.Hidden;

            // An existing contextual toolbar is reused, so items already placed in it survive
            // initialization.
            if (ContextualAccessToolBar == null)
            {
                ContextualAccessToolBar = new RibbonQuickAccessToolBar();
            }
            // The contextual toolbar doubles as the ribbon's quick access toolbar; item changes
            // recompute its visibility until it is unloaded.
            Ribbon.QuickAccessToolBar = ContextualAccessToolBar;
            ContextualAccessToolBar.Items.CollectionChanged += ToolBarRootAction_CollectionChanged;
            ContextualAccessToolBar.Unloaded += ContextualAccessToolBar_Unloaded;
            // The minimized toolbar is created here but not attached to the ribbon, and users
            // cannot customize it.
            MinimizedRibbon = new RibbonQuickAccessToolBar();
            MinimizedRibbon.CanUserCustomize = false;


            // Ribbon is default part of FrameworkElement (DataContext will be initialzed in Ribbon if not existing)
            // A toolbar (Ribbon) has same lifetime of IslEmptyWindow. 
            // Event Unload won't be call like IslStackPanel or IslUserControl because
            // IslEmptyWindow / Ribbon is default UIElement in FrameworkElement.

            // Be carefull : setting DataContext/Tooltip after Ribbon's loading does not work
            Binding tooltip = new Binding("HelpHeader") { Source = this, Mode = BindingMode.TwoWay };
            ((FrameworkElement)Ribbon).SetBinding(FrameworkElement.ToolTipProperty, tooltip);

            // The variable is reused for a second, one-way binding that turns HelpHeader into the
            // visibility of the ribbon tooltip; this only applies when the tooltip produced by the
            // first binding is a RibbonToolTip.
            tooltip = new Binding("HelpHeader") { Source = this, Converter = new RibbonToolTipTitleToVisibilityConverter() };
            Microsoft.Windows.Controls.Ribbon.RibbonToolTip ribbontipToBind = ((FrameworkElement)Ribbon).ToolTip as Microsoft.Windows.Controls.Ribbon.RibbonToolTip;
            if (ribbontipToBind != null)
            {
                ribbontipToBind.SetBinding(FrameworkElement.VisibilityProperty, tooltip);
            }

            // Two-way bindings keep IsEnabled, Visibility, quick access placement and Name equal
            // on this action and on the ribbon, whichever side changes.
            Binding isEnabled = new Binding("IsEnabled") { Source = this, Mode = BindingMode.TwoWay };
            ((FrameworkElement)Ribbon).SetBinding(FrameworkElement.IsEnabledProperty, isEnabled);

            Binding visibility = new Binding("Visibility") { Source = this, Mode = BindingMode.TwoWay };
            ((FrameworkElement)Ribbon).SetBinding(FrameworkElement.VisibilityProperty, visibility);

            Binding showQuickAccessOnTop = new Binding("ShowQuickAccessToolbarOnTop") { Source = this, Mode = BindingMode.TwoWay };
            ((FrameworkElement)Ribbon).SetBinding(Microsoft.Windows.Controls.Ribbon.Ribbon.ShowQuickAccessToolbarOnTopProperty, showQuickAccessOnTop);

            // Title flows one way, from this action to the ribbon.
            Binding title = new Binding("Title") { Source = this };
            ((FrameworkElement)Ribbon).SetBinding(Microsoft.Windows.Controls.Ribbon.Ribbon.TitleProperty, title);

            Binding nameBinding = new Binding("Name") { Source = this, Mode = BindingMode.TwoWay };
            ((FrameworkElement)Ribbon).SetBinding(FrameworkElement.NameProperty, nameBinding);

            // Whether the quick access toolbar shows follows IsQATEnabled on the shared UIManager
            // instance, not anything on this action.
            Binding isQATVisibleBinding = new Binding("IsQATEnabled") { Source = UIManager.Instance};
            ((FrameworkElement)Ribbon).SetBinding(ExtendedRibbon.IsQATVisibleProperty, isQATVisibleBinding);
        }

        /// <summary>
        /// Pushes the new data context to every tab action; context actions and the contextual
        /// group do not receive it here.
        /// </summary>
        protected override void OnNewDataContext(object datacontext)
        {
            foreach (ToolBarTabAction tab in Tabs)
            {
                tab.SetValue(FrameworkElement.DataContextProperty, datacontext);
            }
        }

        /// <summary>
        /// Detaches both handlers, so after unloading, item changes no longer refresh the toolbar's
        /// visibility; nothing shown here attaches them again.
        /// </summary>
        private void ContextualAccessToolBar_Unloaded(object sender, RoutedEventArgs e)
        {
            ContextualAccessToolBar.Items.CollectionChanged -= ToolBarRootAction_CollectionChanged;
            ContextualAccessToolBar.Unloaded -= ContextualAccessToolBar_Unloaded;
        }

        #region internal property

        /// <summary>
        ///Toolbar
        /// </summary>
        /// <value>an IslToolBar</value>
        /// <remarks>Only used for initialization</remarks>
        /// <qualification>internal usage</qualification>
        internal ExtendedRibbon Ribbon
        {
            get { return (ExtendedRibbon)GetValue(RibbonProperty); }
            set { SetValue(RibbonProperty, value); }
        }

        /// <summary>
        ///MinimizedRibbon
        /// </summary>
        /// <value>an IslToolBar</value>
        /// <remarks>Only used for initialization</remarks>
        /// <qualification>internal usage</qualification>
        internal RibbonQuickAccessToolBar MinimizedRibbon
        {
            get { return (RibbonQuickAccessToolBar)GetValue(MinimizedRibbonProperty); }
            set { SetValue(MinimizedRibbonProperty, value); }
        }

        /// <summary>
        /// ContextualAccessToolBar
        /// </summary>
        /// <value>an IslContextualAccessToolBar</value>
        /// <remarks>Only used for initialization</remarks>
        /// <qualification>internal usage</qualification>
        internal RibbonQuickAccessToolBar ContextualAccessToolBar
        {
            get { return (RibbonQuickAccessToolBar)GetValue(ContextualAccessToolBarProperty); }
            set { SetValue(ContextualAccessToolBarProperty, value); }
        }
        #endregion

        private void ToolBarRootAction_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            RefreshContextualAccessToolBarButtonsVisibility();
        }

        private void control_VisibilityChanged(object sender, EventArgs e)
        {
            RefreshContextualAccessToolBarButtonsVisibility();
        }

        /// <summary>
        /// Shows the contextual toolbar if at least one item is Visible and hides it otherwise,
        /// including when it has no items; for items that are Collapsed then Visible, the loop
        /// reaches the second one and shows the toolbar. Hidden keeps the toolbar's layout space,
        /// unlike Collapsed.
        /// </summary>
        internal void RefreshContextualAccessToolBarButtonsVisibility()
        {
            if (ContextualAccessToolBar.Items != null)
            {
                if (ContextualAccessToolBar.Items.Count != 0)
                {
                    foreach (FrameworkElement c in ContextualAccessToolBar.Items)
                    {
                        if (c.Visibility == Visibility.Visible)
                        {
                            ContextualAccessToolBar.Visibility = Visibility.Visible;
                            return;
                        }
                    }
                    ContextualAccessToolBar.Visibility = Visibility.Hidden;
                }
                else
                {
                    ContextualAccessToolBar.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                ContextualAccessToolBar.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Gate for contextual group changes: a ribbon must exist, have a contextual group
        /// collection and report a window.
        /// </summary>
        private bool IsRibbonValid()
        {
            return (Ribbon != null) && (Ribbon.ContextualTabGroups != null) && Ribbon.HasWindow();

        }

        /// <summary>
        /// Scans every tab of every contextual group and answers whether one of them is the
        /// selected tab; the scan keeps going after a match but the result stays true.
        /// </summary>
        private bool IsSelectedTabContextual()
        {
            bool isSelectedTabContextual = false;
            for (int i = 0; i < Ribbon.ContextualTabGroups.Count; i++)
            {
                RibbonContextualTabGroup ribbonContextualTabGoup = Ribbon.ContextualTabGroups[i];

                for (int j = 0; j < ribbonContextualTabGoup.Tabs.Count; j++)
                {
                    if (ribbonContextualTabGoup.Tabs[j] == Ribbon.SelectedTab)
                    {
                        isSelectedTabContextual = true;
                    }
                }
            }
            return isSelectedTabContextual;
        }

        /// <summary>
        /// Clears IsActive on each contextual group, skipping null entries.
        /// </summary>
        private void DeActivateAllContextualTabGroups()
        {
            for (int i = 0; i < Ribbon.ContextualTabGroups.Count; i++)
            {
                RibbonContextualTabGroup ribbonContextualTabGoup = Ribbon.ContextualTabGroups[i];
                if (ribbonContextualTabGoup != null)
                {
                    ribbonContextualTabGoup.IsActive = false;
                }
            }
        }

        /// <summary>
        /// Removes the group's ribbon element from whatever ribbon currently holds it, so it can be
        /// added to this ribbon; the parent is cast to ExtendedRibbon.
        /// </summary>
        private void ClearParentOfContextualTabGroupAction()
        {
            if (ContextualTabGroupAction.RibbonContextualTabGroup.Parent != null)
            {
                ExtendedRibbon parentRibbon = (ExtendedRibbon)ContextualTabGroupAction.RibbonContextualTabGroup.Parent;
                parentRibbon.RemoveTab(ContextualTabGroupAction.RibbonContextualTabGroup);
            }
        }

        /// <summary>
        /// Passes a new resource context down only to children that have no context of their own or
        /// that still use the old one. With old "A" and new "B", a tab with "A" or an empty context
        /// moves to "B", while a tab with "C" keeps "C".
        /// </summary>
        protected internal override void OnResourceContextChanged(string oldValue, string newValue)
        {
            base.OnResourceContextChanged(oldValue, newValue);
            foreach (ToolBarTabAction tab in Tabs)
            {
                string tabContext = LocalizedResourceManager.GetResourceContext(tab);
                if (string.IsNullOrEmpty(tabContext) || string.Equals(tabContext, oldValue, StringComparison.Ordinal))
                {
                    LocalizedResourceManager.SetResourceContext(tab, newValue);
                }
            }
            if (ContextualTabGroupAction != null)
            {
                string groupContext = LocalizedResourceManager.GetResourceContext(ContextualTabGroupAction);
                if (string.IsNullOrEmpty(groupContext) || string.Equals(groupContext, oldValue, StringComparison.Ordinal))
                {
                    LocalizedResourceManager.SetResourceContext(ContextualTabGroupAction, newValue);
                }
            }
        }

        /// <summary>
        /// Finalizes tabs, then context actions, then the contextual group, and only then the base;
        /// ContextAction is enumerated as-is.
        /// </summary>
        protected internal override void DoFinalize()
        {
            foreach (ToolBarTabAction tab in Tabs)
            {
                tab.DoFinalize();
            }
            foreach (ToolBarControlActionBase control in ContextAction)
            {
                control.DoFinalize();
            }
            if (ContextualTabGroupAction != null)
            {
                ContextualTabGroupAction.DoFinalize();
            }
            base.DoFinalize();
        }

        /// <value>
        /// Save the last active right tab when ContextAction become null
        /// </value>
        private Microsoft.Windows.Controls.Ribbon.RibbonTab _lastActiveNonContextualTab = null;

        #region public property

        /// <summary>
        /// Created once in the constructor; the property has no setter, so the collection instance
        /// and its handler stay fixed for the object's lifetime.
        /// </summary>
        private ObservableCollection<ToolBarTabAction> _tabs = null;
        /// <summary>
        /// The ToolBarTabAction of the top-level ToolBar
        /// </summary>
        public ObservableCollection<ToolBarTabAction> Tabs
        {
            get
            {
                return _tabs;
            }
        }

        /// <summary>
        /// True while Tabs holds at least one action; written only through the private key.
        /// </summary>
        public bool HasTabs
        {
            get { return (bool)GetValue(HasTabsProperty); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public bool ShowQuickAccessToolbarOnTop
        {
            get { return (bool)GetValue(ShowQuickAccessToolbarOnTopProperty); }
            set { SetValue(ShowQuickAccessToolbarOnTopProperty, value); }
        }

        public ObservableCollection<ToolBarControlActionBase> ContextAction
        {
            get { return (ObservableCollection<ToolBarControlActionBase>)GetValue(ContextActionProperty); }
            set { SetValue(ContextActionProperty, value); }
        }

        public ToolBarContextualTabGroupAction ContextualTabGroupAction
        {
            get { return (ToolBarContextualTabGroupAction)GetValue(ContextualTabGroupActionProperty); }
            set { SetValue(ContextualTabGroupActionProperty, value); }
        }
        #endregion
        /// <summary>
        /// Constructor of ToolBarRootAction
        /// </summary>
        public ToolBarRootAction()
        {
            // The handler is attached before any tab can be added, so every addition reaches the
            // ribbon.
            _tabs = new ObservableCollection<ToolBarTabAction>();
            _tabs.CollectionChanged += OnTabCollectionChanged;
            // Each instance gets its own empty collection; assigning it runs
            // ContextActionPropertyChanged, which attaches the collection handler.
            if (ContextAction == null)
            {
                ContextAction = new ObservableCollection<ToolBarControlActionBase>();
            }
        }

        /// <summary>
        /// Sets or clears Parent on added or removed tabs, ignores the other actions, then
        /// recomputes HasTabs from the count (for example two tabs give true, zero give false) and
        /// mirrors the change into the ribbon.
        /// </summary>
        private void OnTabCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (ToolBarTabAction tabAction in e.NewItems)
                    {
                        tabAction.Parent = this;

                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (ToolBarTabAction tabAction in e.OldItems)
                    {
                        tabAction.Parent = null;
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    break;
                case NotifyCollectionChangedAction.Replace:
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    break;
            }

            //Remember, SetValue is not accessible like this, because a new value from external
            SetValue(HasTabsPropertyKey, (_tabs != null && _tabs.Count > 0));
            PartialTabCollectionChanged(sender, e);
        }

        /// <summary>
        /// Mirrors Tabs into Ribbon.Tabs: added actions generate a ribbon tab, removed actions have
        /// all their visuals removed and are finalized, and Reset clears every ribbon tab; Move and
        /// Replace leave the ribbon unchanged.
        /// </summary>
        private void PartialTabCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems != null)
                    {
                        foreach (ToolBarTabAction tabAction in e.NewItems)
                        {
                            if (tabAction != null)
                            {
                                // Generated tabs are appended at the end of Ribbon.Tabs, whatever
                                // NewStartingIndex the event reports.
                                Ribbon.Tabs.Add(tabAction.GenerateRibbonElement() as Microsoft.Windows.Controls.Ribbon.RibbonTab);
                            }
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null)
                    {
                        foreach (ToolBarTabAction tabAction in e.OldItems)
                        {
                            if (tabAction != null)
                            {
                                // Walks VisualList from the end so each visual an action produced
                                // is removed from the ribbon.
                                for (int i = tabAction.VisualList.Count - 1; i >= 0; i--)
                                {
                                    Ribbon.Tabs.Remove(tabAction.VisualList[i] as Microsoft.Windows.Controls.Ribbon.RibbonTab);
                                }
                                tabAction.DoFinalize(); 
                            }
                            
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Replace:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    Ribbon.Tabs.Clear();
                    break;                
                default:
                    break;
            }
        }

        // ContextAction is a ObservableCollection, no property changed change when updated
        # region ContextAction
        private void ContextAction_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Forwards ContextAction collection changes to the handler that updates the contextual
            // toolbar.
            PartialContextActionCollectionChanged(sender, e);
        }

        /// <summary>
        /// Mirrors ContextAction into the contextual toolbar's items and recomputes its visibility
        /// after every kind of change, including Move and Replace which otherwise do nothing.
        /// </summary>
        private void PartialContextActionCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:                    
                    if (e.NewItems != null)
                    {
                        foreach (ToolBarControlActionBase newItemContextAction in e.NewItems)
                        {
                            // Parent is set even when there is no toolbar to place the element in.
                            newItemContextAction.Parent = this;

                            if ((ContextualAccessToolBar != null) && (ContextualAccessToolBar.Items != null))
                            {
                                newItemContextAction.VisibilityChanged += control_VisibilityChanged;
                                // The generated element goes at the event's index, so an add
                                // reported at index 2 lands at position 2 of the toolbar items;
                                // the visibility handler is attached first so later visibility
                                // changes refresh the toolbar.
                                ContextualAccessToolBar.Items.Insert(e.NewStartingIndex, newItemContextAction.GenerateRibbonElement());
                            }
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null)
                    {
                        foreach (ToolBarControlActionBase oldItemContextAction in e.OldItems)
                        {
                            if ((oldItemContextAction != null) && (ContextualAccessToolBar != null) && (ContextualAccessToolBar.Items != null))
                            {
                                // Unhooks visibility tracking and removes every visual the action
                                // produced, last first.
                                oldItemContextAction.VisibilityChanged -= control_VisibilityChanged;
                                for (int i = oldItemContextAction.VisualList.Count - 1; i >= 0; i--)
                                {
                                    ContextualAccessToolBar.Items.Remove(oldItemContextAction.VisualList[i]);
                                }
                            }
                            // Finalization happens even when the toolbar checks above skip the
                            // removal.
                            oldItemContextAction.DoFinalize();
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Replace:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Reset clears all toolbar items at once.
                    if ((ContextualAccessToolBar != null) && (ContextualAccessToolBar.Items != null))
                    {
                        ContextualAccessToolBar.Items.Clear();
                    }
                    break;
                default:
                    break;
            }

            RefreshContextualAccessToolBarButtonsVisibility();
        }
        # endregion


        /// <summary>
        /// Runs when ContextAction is assigned: the handler leaves the collection in e.OldValue and
        /// joins the one in e.NewValue. When the two differ, the actions of the previous collection
        /// are finalized and the toolbar is rebuilt.
        /// </summary>
        private static void ContextActionPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ObservableCollection<ToolBarControlActionBase> oldValue = e.NewValue as ObservableCollection<ToolBarControlActionBase>;
            ObservableCollection<ToolBarControlActionBase> newValue = e.OldValue as ObservableCollection<ToolBarControlActionBase>;

            var res = (o as ToolBarRootAction);
            if (res != null)
            {
                // The local named newValue holds e.OldValue, the collection being replaced, and
                // loses the handler here.
                if (newValue != null && res._contextActionCollectionChanged != null)
                {
                    newValue.CollectionChanged -= res._contextActionCollectionChanged;
                }
                //On initialise le delegate avant l'appel du event, en Dependency impossible de 
                if (res._contextActionCollectionChanged == null)
                {
                    // The delegate is created once, on the first assignment, and reused
                    // afterwards.
                    res._contextActionCollectionChanged = res.ContextAction_CollectionChanged;
                }
                if (oldValue != null)
                {
                    // The local named oldValue holds e.NewValue, the collection being assigned,
                    // and gains the handler here.
                    oldValue.CollectionChanged += res._contextActionCollectionChanged;
                }
                if (oldValue != newValue)
                {
                    if (newValue != null)
                    {
                        // Actions in the replaced collection are finalized before the toolbar is
                        // rebuilt from the new collection.
                        foreach (ToolBarActionBase tbab in newValue)
                        {
                            tbab.DoFinalize();
                        }
                    }
                    res.PartialContextActionChanged();
                }
            }
        }

        /// <summary>
        /// Rebuilds the contextual toolbar: it removes items from the end until none remain, then
        /// adds the first visual of each current context action, in order, and recomputes
        /// visibility.
        /// </summary>
        private void PartialContextActionChanged()
        {
            if ((ContextualAccessToolBar != null) && (ContextualAccessToolBar.Items != null))
            {
                while (ContextualAccessToolBar.Items.Count != 0)
                {
                    ContextualAccessToolBar.Items.RemoveAt(ContextualAccessToolBar.Items.Count - 1);
                }
                if (ContextAction != null)
                {
                    foreach (ToolBarControlActionBase control in ContextAction)
                    {
                        // If the visual already sits in a quick access toolbar, it is taken out
                        // first, since a WPF element can have only one logical parent.
                        RibbonQuickAccessToolBar qatParent = control.VisualList.First().Parent as RibbonQuickAccessToolBar;
                        if (qatParent != null)
                        {
                            qatParent.Items.Remove(control.VisualList.First());
                        }

                        // The action is re-parented to this root before its visual is added.
                        control.Parent = this;
                        ContextualAccessToolBar.Items.Add(control.VisualList.First());
                    }
                }
            }

            RefreshContextualAccessToolBarButtonsVisibility();
        }

        /// <summary>
        /// Runs the reselection only when the group action instance really changes, telling it
        /// whether a new group is being set.
        /// </summary>
        private static void ContextualTabGroupActionPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ToolBarContextualTabGroupAction newValue = e.NewValue as ToolBarContextualTabGroupAction;
            ToolBarContextualTabGroupAction oldValue = e.OldValue as ToolBarContextualTabGroupAction;

            var res = (o as ToolBarRootAction);
            if (res != null)
            {
                if (oldValue != newValue)
                {
                    res.PartialContextualTabGroupsActionChanged(newValue != null);
                }
            }
        }

        /// <summary>
        /// Swaps the contextual group only when IsRibbonValid holds. If the user is on a
        /// non-contextual tab, that tab is saved and selection is cleared. With a new group,
        /// selection stays cleared; with null, the saved tab is restored, or else the first visible
        /// tab. Example: on a normal tab with a group set, then group set to null, selection
        /// returns to that normal tab.
        /// </summary>
        private void PartialContextualTabGroupsActionChanged(bool isNewActionContextual)
        {
            if (IsRibbonValid())
            {
                if (!IsSelectedTabContextual())
                {
                    // Saved only when the current selection is non-contextual, so leaving a
                    // contextual tab keeps the earlier saved tab.
                    _lastActiveNonContextualTab = Ribbon.SelectedTab;
                }

                Ribbon.SelectedTab = null;

                // All groups are deactivated before the collection is cleared, so none is left
                // active.
                DeActivateAllContextualTabGroups();

                if (!isNewActionContextual)
                {
                    if (_lastActiveNonContextualTab != null)
                    {
                        Ribbon.SelectedTab = _lastActiveNonContextualTab;
                    }
                    else
                    {
                        Ribbon.SelectedTab = Ribbon.GetFirstVisibleTab();
                    }
                }

                // The ribbon holds at most one contextual group: the collection is cleared, then
                // the current group action's element, if any, is moved in and activated.
                Ribbon.ContextualTabGroups.Clear();

                if ((ContextualTabGroupAction != null) && (ContextualTabGroupAction.RibbonContextualTabGroup != null))
                {
                    ClearParentOfContextualTabGroupAction();
                    if (!Ribbon.ContextualTabGroups.Contains(ContextualTabGroupAction.RibbonContextualTabGroup))
                    {
                        Ribbon.ContextualTabGroups.Add(ContextualTabGroupAction.RibbonContextualTabGroup);
                    }
                    ContextualTabGroupAction.RibbonContextualTabGroup.IsActive = true;
                }


            }
        }
        /// <summary>
        /// Reads the IsVisibleInMinimizedMode attached value from any dependency object.
        /// </summary>
        public static bool GetIsVisibleInMinimizedMode(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsVisibleInMinimizedModeProperty);
        }

        /// <summary>
        /// Stores IsVisibleInMinimizedMode on the target; the change callback does nothing further.
        /// </summary>
        public static void SetIsVisibleInMinimizedMode(DependencyObject obj, bool value)
        {
            obj.SetValue(IsVisibleInMinimizedModeProperty, value);
        }

        private static void IsVisibleInMinimizedModePropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// The root's element is the ribbon itself.
        /// </summary>
        internal override Type GetRibbonElementType()
        {
            return typeof(ExtendedRibbon);
        }

        /// <summary>
        /// Applies the mode to the base first, then to the ribbon and resource context, then to
        /// each tab.
        /// </summary>
        internal override void SetMode(ToolBarMode mode)
        {
            base.SetMode(mode);
            PartialSetMode(mode);
            foreach (ToolBarTabAction tba in Tabs)
            {
                tba.SetMode(mode);
            }
        }

        /// <summary>
        /// In Normal mode the contextual toolbar is put back as the ribbon's quick access toolbar
        /// if it was replaced; in any other mode the ribbon has none.
        /// </summary>
        private void PartialSetMode(ToolBarMode mode)
        {
            //When the mode changed the size of toolBar change and Ribbon inserts null value in the QuickAccessToolBar
            if (Ribbon != null)
            {
                if (mode == ToolBarMode.Normal)
                {
                    if (Ribbon.QuickAccessToolBar != ContextualAccessToolBar)
                    {
                        Ribbon.QuickAccessToolBar = ContextualAccessToolBar;
                    }
                }
                else
                {
                    Ribbon.QuickAccessToolBar = null;
                }
            }
            /* 
             * The Help and Image needs to be changed when the mode changed.
             * When we change the mode from Normal to iconOnly and back to Normal
             * The Image is changed normally but not the help. So for it we must update explicity
             * the help and the image when the mode changed
             */
            string resourceContext = LocalizedResourceManager.GetResourceContext(this);
            // Calls the context handler with the current context as both old and new, so children
            // using it or none get it set again; with context "A", a tab with "A" stays "A" but is
            // refreshed.
            OnResourceContextChanged(resourceContext, resourceContext);
        }

        /// <summary>
        /// Get the parent ToolBarRootAction of the action (search only in visual parent)
        /// </summary>
        /// <param name="action">The Action to have the parent</param>
        /// <returns>The found Toolbar, could be null if not found</returns>
        internal static ToolBarRootAction GetRootOfToolBarActionBase(ToolBarActionBase action)
        {
            // Starts from the action's parent, not the action itself, and returns the first
            // ToolBarRootAction up the Parent chain, or null when the chain ends without one.
            ToolBarRootAction parent = null;
            ToolBarActionBase current = action.Parent;
            while (current != null && parent == null)
            {
                parent = current as ToolBarRootAction;
                current = current.Parent;
            }
            return parent;
        }

        /// <summary>
        /// Refresh the toolbar because internal changes occured
        /// </summary>
        public void RefreshToolBar()
        {
            // Redraws the ribbon, then asks each tab to refresh itself.
            PartialRefreshToolBar();
            foreach (ToolBarTabAction tba in Tabs)
            {
                tba.Refresh();
            }
        }

        private void PartialRefreshToolBar()
        {
            // Invalidation schedules a new render of the ribbon; it does not rebuild any tab or
            // item.
            Ribbon.InvalidateVisual();
        }
    }
}
