/*
 * Defines a tab-level toolbar action that owns an observable list of group actions and mirrors it
 * onto every RibbonTab it has generated. A change to the list first updates HasGroups and each
 * group's Parent, then adds, removes or clears the matching RibbonGroup visuals on each generated
 * tab. A change to HasGroups re-coerces Visibility, so a tab with no visible group collapses.
 * Generated tabs are bound to this action's Header, HelpHeader and IsSelected, and DoFinalize
 * clears those bindings before it finalizes the groups. Mode changes, refreshes, data contexts and
 * unregistration from ActionManager are passed down to every group.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Microsoft.Windows.Controls.Ribbon;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.ComponentModel;
using Lanlavik.Windows.Controls;
using System.Windows.Media;
using System.Windows.Automation;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Windows.Input
{
    [ContentProperty("Groups")]
    [DefaultPropertyAttribute("Groups")]
    public class ToolBarTabAction : ToolBarActionBase
    {
        internal override Type GetRibbonElementType()
        {
            return typeof(RibbonTab);
        }

        internal override void InitializeRibbonElement(FrameworkElement element)
        {
            base.InitializeRibbonElement(element);

            if (element == null)
                throw new ArgumentNullException("element");

            // Only a RibbonTab is accepted, matching the type GetRibbonElementType reports.
            RibbonTab ribbonTab = element as RibbonTab;
            if (ribbonTab == null)
                throw new ArgumentException("element should be of type RibbonTab");

            // The tab starts with no groups; GenerateRibbonElement or the collection handlers add
            // them.
            ribbonTab.Groups.Clear();
            ribbonTab.IsTabStop = false;

            // Header and Label stay in sync in both directions.
            Binding b = new Binding("Header");
            b.Source = this;
            b.Mode = BindingMode.TwoWay;
            ribbonTab.SetBinding(RibbonTab.LabelProperty, b);

            b = new Binding("HelpHeader");
            b.Source = this;
            b.Mode = BindingMode.TwoWay;
            ribbonTab.SetBinding(RibbonTab.ToolTipProperty, b);

            b = new Binding("HelpHeader");
            b.Source = this;
            b.Converter = new RibbonToolTipTitleToVisibilityConverter();
            // The visibility binding is set only when the ToolTip, after the HelpHeader binding
            // above, is a RibbonToolTip; otherwise this step is skipped.
            RibbonToolTip tooltip = ribbonTab.ToolTip as RibbonToolTip;
            if (tooltip != null)
                tooltip.SetBinding(RibbonToolTip.VisibilityProperty, b);

            // Two-way selection passes through IsTabSelectedConverter, which receives the tab
            // itself as its parameter.
            b = new Binding("IsSelected");
            b.Source = this;
            b.Mode = BindingMode.TwoWay;
            b.Converter = new IsTabSelectedConverter();
            b.ConverterParameter = ribbonTab;
            ribbonTab.SetBinding(RibbonTab.IsSelectedProperty, b);
        }

        internal override void RemoveIdFromActionManager()
        {
            base.RemoveIdFromActionManager();
            if (!string.IsNullOrEmpty(ToolBarActionId))
                ActionManager.Instance.UnregisterToolBarTabAction(ToolBarActionId);
            // Each group unregisters its own id and those of its children.
            foreach (ToolBarGroupAction action in Groups)
                action.RemoveIdFromActionManager();
        }

        protected internal override FrameworkElement GenerateRibbonElement(bool generateChild)
        {
            RibbonTab tab = base.GenerateRibbonElement(generateChild) as RibbonTab;
            tab.IsSelected = false;

            if (generateChild)
            {
                if (tab != null)
                {
                    // Group visuals are appended in the order of Groups.
                    foreach (ToolBarGroupAction action in this.Groups)
                    {
                        FrameworkElement group = action.GenerateRibbonElement(generateChild);
                        tab.Groups.Add(group as RibbonGroup);
                    }
                }
            }

            return tab;
        }

        protected internal override void OnResourceContextChanged(string oldValue, string newValue)
        {
            base.OnResourceContextChanged(oldValue, newValue);
            // Example: the tab moves from context "A" to "B". A group with no context or with "A"
            // is switched to "B", and a group with "C" keeps "C".
            string contextGroup = LocalizedResourceManager.GetResourceContext(this);
            foreach (ToolBarGroupAction groupAction in this.Groups)
            {
                string newContext = LocalizedResourceManager.GetResourceContext(groupAction);
                // A group takes the tab's context only when it has none or shared the tab's
                // previous context. A group with its own distinct context keeps it.
                if (string.IsNullOrEmpty(newContext) || string.Equals(newContext, oldValue, StringComparison.Ordinal))
                    LocalizedResourceManager.SetResourceContext(groupAction, contextGroup);
            }
        }

        protected internal override void DoFinalize()
        {
            // Loops backwards over every generated tab and clears the bindings
            // InitializeRibbonElement set, so the tabs stop reading from and writing to this
            // action.
            for (int i = this.VisualList.Count - 1; i >= 0; i--)
            {
                RibbonTab t = (RibbonTab)this.VisualList[i];
                BindingOperations.ClearBinding(t, RibbonTab.IsSelectedProperty);
                BindingOperations.ClearBinding(t, RibbonTab.LabelProperty);
                BindingOperations.ClearBinding(t, RibbonTab.ToolTipProperty);
            }

            foreach (ToolBarGroupAction groupAction in this.Groups)
            {
                groupAction.DoFinalize();
            }
            base.DoFinalize();
        }

        static ToolBarTabAction()
        {
            // HasGroups changes are routed to HasGroupsPropertyChanged, which re-coerces
            // Visibility.
            HasGroupsProperty.OverrideMetadata(typeof(ToolBarTabAction), new PropertyMetadata(HasGroupsPropertyChanged), HasGroupsPropertyKey);
        }

        private ObservableCollection<ToolBarGroupAction> _groups = null;
        public ToolBarTabAction()
        {
            _groups = new ObservableCollection<ToolBarGroupAction>();
            _groups.CollectionChanged += OnGroupCollectionChanged;
            // Forces an initial coercion: with no groups yet, OnVisibilityChanging makes the tab
            // Collapsed.
            CoerceValue(VisibilityProperty);
        }

        public ObservableCollection<ToolBarGroupAction> Groups
        {
            get { return _groups; }
        }

        /// <summary>
        /// Groupes de l'onglet sous le nom que le XAML emploie (élément de propriété ToolBarGroupActions) : c'est la
        /// collection <see cref="Groups"/>.
        /// </summary>
        public ObservableCollection<ToolBarGroupAction> ToolBarGroupActions
        {
            get { return Groups; }
        }

        protected override void OnNewDataContext(object datacontext)
        {
            foreach (ToolBarGroupAction action in Groups)
            {
                // Sets DataContext as a local value on each group.
                action.SetValue(FrameworkElement.DataContextProperty, datacontext);
            }
        }

        private void OnGroupCollectionChanged(Object sender, NotifyCollectionChangedEventArgs e)
        {
            // Recomputed on every change, so HasGroups is false after the last group is removed or
            // on a Reset.
            SetValue(HasGroupsPropertyKey, (_groups != null && _groups.Count > 0));

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Group Parent is kept in step with membership for Add and Remove only.
                    foreach (ToolBarGroupAction group in e.NewItems)
                        group.Parent = this;
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (ToolBarGroupAction group in e.OldItems)
                        group.Parent = null;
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

            // Runs after HasGroups and the Parent links are updated.
            PartialGroupCollectionChanged(sender, e);
        }

        private void PartialGroupCollectionChanged(Object sender, NotifyCollectionChangedEventArgs e)
        {
            // eventually generates ribbon element because user might add new ribbon tab dinamically
            if (VisualList.Count == 0)
                AutoGenerateRibbonElement();
            // Each generated tab receives the same change.
            foreach (RibbonTab tab in VisualList)
            {
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        if (e.NewItems != null)
                        {
                            foreach (ToolBarGroupAction group in e.NewItems)
                            {
                                if (group != null)
                                    tab.Groups.Add(group.GenerateRibbonElement() as RibbonGroup);
                            }
                            // Passing null as the old context means only groups with no context
                            // adopt the tab's current context.
                            OnResourceContextChanged(null, LocalizedResourceManager.GetResourceContext(this));
                        }
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        if (e.OldItems != null)
                        {
                            foreach (ToolBarGroupAction group in e.OldItems)
                            {
                                if (group != null)
                                {
                                    // Loops backwards over the group's own visuals, removing each
                                    // from this tab. The group is then finalized, after the last tab.
                                    for (int i = group.VisualList.Count - 1; i >= 0; i--)
                                        tab.Groups.Remove(group.VisualList[i] as RibbonGroup);
                                    // Finalizes the group only on the last tab in VisualList, so
                                    // its visuals have first been removed from every tab.
                                    if (object.ReferenceEquals(tab, VisualList[VisualList.Count - 1]))
                                        group.DoFinalize();
                                }
                            }
                        }
                        break;
                    case NotifyCollectionChangedAction.Move:
                        break;
                    case NotifyCollectionChangedAction.Replace:
                        break;
                    case NotifyCollectionChangedAction.Reset:
                        // Reset empties the tab's groups. Move and Replace leave the tab
                        // unchanged.
                        tab.Groups.Clear();
                        break;
                }
            }
        }

        private static readonly DependencyPropertyKey HasGroupsPropertyKey = DependencyProperty.RegisterReadOnly("HasGroups", typeof(bool), typeof(ToolBarGroupAction), new PropertyMetadata(false));
        public static readonly DependencyProperty HasGroupsProperty = HasGroupsPropertyKey.DependencyProperty;

        public bool HasGroups
        {
            get { return (bool)GetValue(HasGroupsProperty); }
        }

        /// <summary>
        /// Re-evaluates Visibility through OnVisibilityChanging whenever the group count goes
        /// between zero and non-zero.
        /// </summary>
        private static void HasGroupsPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ToolBarTabAction tabAction = o as ToolBarTabAction;
            if (tabAction != null)
            {
                tabAction.CoerceValue(VisibilityProperty);
            }
        }


        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(ToolBarTabAction), new UIPropertyMetadata(false, OnIsSelectedPropertyChanged));
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Forwards property changes to the internal IsSelectedChanged event.
        /// </summary>
        private static void OnIsSelectedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ToolBarTabAction action = (ToolBarTabAction)d;
            if (action.IsSelectedChanged != null)
                action.RaiseIsSelectedChanged();
        }

        internal event EventHandler IsSelectedChanged;
        private void RaiseIsSelectedChanged()
        {
            if (IsSelectedChanged != null)
                IsSelectedChanged(this, new EventArgs());
        }

        internal override void SetMode(ToolBarMode mode)
        {
            base.SetMode(mode);
            // The tab takes the mode first, then each group in order.
            foreach (ToolBarGroupAction group in Groups)
                group.SetMode(mode);
        }

        /// <summary>
        /// Coercion step for Visibility: any requested value is replaced by Collapsed while no
        /// group is visible.
        /// </summary>
        protected override Visibility OnVisibilityChanging(Visibility newValue)
        {
            if (!HasVisibleChild())
                return Visibility.Collapsed;

            return newValue;
        }

        /// <summary>
        /// True as soon as one group is not Collapsed; Hidden counts as visible. Example: groups
        /// Collapsed and Hidden give true, and two Collapsed groups give false.
        /// </summary>
        protected bool HasVisibleChild()
        {
            bool hasVisibleChild = false;

            if (HasGroups)
            {
                // ribbon action group has visible action
                for (int i = 0; i < Groups.Count; i++)
                {
                    if (Groups[i].Visibility != Visibility.Collapsed)
                    {
                        hasVisibleChild = true;
                        break;
                    }
                }
            }

            return hasVisibleChild;
        }

        public void Refresh()
        {
            foreach (ToolBarGroupAction group in Groups)
                group.Refresh();
        }

        protected override void RegisterToolBarAction()
        {
            ActionManager.Instance.RegisterToolBarTabAction(this);
        }
    }

    /// <summary>
    /// Converts the action's IsSelected for a RibbonTab. The value passes through unchanged unless
    /// the tab sits in a contextual tab group that has no host ancestor.
    /// </summary>
    public class IsTabSelectedConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Boolean result = (Boolean)value;
            Microsoft.Windows.Controls.Ribbon.RibbonTab elem = parameter as Microsoft.Windows.Controls.Ribbon.RibbonTab;

            // Check if there's no parent (at startup) and if parent is a contextual tab group (at unloading)
            if (elem.Parent != null && elem.Parent.GetType().Name.Equals("RibbonContextualTabGroup"))
            {
                FrameworkElement parent = elem;
                // check if parent is a dimmed/freezed screen
                while (parent != null && !string.Equals(parent.Name, "xMainHosterForCommands", StringComparison.Ordinal) && !(parent is Lanlavik.Windows.Host.DialogHost))
                {
                    if (VisualTreeHelper.GetParent(parent) != null)
                        parent = VisualTreeHelper.GetParent(parent) as FrameworkElement;
                    else
                        parent = parent.Parent as FrameworkElement;
                }
                // We can't get the Ancestor!
                if (parent == null)
                {
                    // No such ancestor was found, so the tab is reported as not selected.
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Passes the tab's selection back to the action unchanged in the two-way binding.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
        #endregion
    }
}
