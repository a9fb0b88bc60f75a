using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input.Primitives;
using Microsoft.Windows.Controls.Ribbon;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Declarative action for a contextual group of ribbon tabs (the tabs a form adds to the ribbon while it is
    /// current). Its tabs live in Tabs; the group is collapsed whenever no tab is visible.
    /// </summary>
    [ContentProperty("Tabs")]
    public class ToolBarContextualTabGroupAction : ToolBarActionBase
    {
        /// <summary>
        /// Identifies the <see cref="Contextuel"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ContextuelProperty =
            DependencyProperty.Register("Contextuel", typeof(ToolBarContextuel), typeof(ToolBarContextualTabGroupAction), new UIPropertyMetadata(ToolBarContextuel.ImageTextTab));

        /// <summary>
        /// Identifies the UsageGroupeAction attached property: on a tab of the group, the object that names the
        /// groups of actions the tab uses.
        /// </summary>
        public static readonly DependencyProperty UsageGroupeActionProperty =
            DependencyProperty.RegisterAttached("UsageGroupeAction", typeof(object), typeof(ToolBarContextualTabGroupAction), new PropertyMetadata(null));

        /// <summary>
        /// Presentation of the contextual group's tabs.
        /// </summary>
        public ToolBarContextuel Contextuel
        {
            get { return (ToolBarContextuel)GetValue(ContextuelProperty); }
            set { SetValue(ContextuelProperty, value); }
        }

        public static object GetUsageGroupeAction(DependencyObject element)
        {
            return element.GetValue(UsageGroupeActionProperty);
        }

        public static void SetUsageGroupeAction(DependencyObject element, object value)
        {
            element.SetValue(UsageGroupeActionProperty, value);
        }

        private static readonly DependencyPropertyKey HasTabsPropertyKey =
            DependencyProperty.RegisterReadOnly("HasTabs", typeof(bool), typeof(ToolBarContextualTabGroupAction), new PropertyMetadata(false, HasTabsPropertyChanged));

        /// <summary>
        /// Identifies the <see cref="HasTabs"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty HasTabsProperty = HasTabsPropertyKey.DependencyProperty;

        /// <summary>
        /// Identifies the <see cref="UseFormInDataContext"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty UseFormInDataContextProperty =
            DependencyProperty.Register("UseFormInDataContext", typeof(bool), typeof(ToolBarContextualTabGroupAction), new UIPropertyMetadata(false));

        private readonly ObservableCollection<ToolBarTabAction> _tabs = new ObservableCollection<ToolBarTabAction>();

        /// <summary>
        /// Creates an empty contextual group, collapsed until a visible tab is added.
        /// </summary>
        public ToolBarContextualTabGroupAction()
        {
            _tabs.CollectionChanged += OnTabCollectionChanged;
            CoerceValue(VisibilityProperty);
        }

        /// <summary>
        /// Tabs of the group.
        /// </summary>
        public ObservableCollection<ToolBarTabAction> Tabs
        {
            get { return _tabs; }
        }

        /// <summary>
        /// Indicates whether the group has tabs.
        /// </summary>
        public bool HasTabs
        {
            get { return (bool)GetValue(HasTabsProperty); }
        }

        /// <summary>
        /// Indicates whether the tabs take the form itself, rather than its data context, as data context.
        /// </summary>
        public bool UseFormInDataContext
        {
            get { return (bool)GetValue(UseFormInDataContextProperty); }
            set { SetValue(UseFormInDataContextProperty, value); }
        }

        /// <summary>
        /// The ribbon group generated for this action (generated on first use).
        /// </summary>
        public RibbonContextualTabGroup RibbonContextualTabGroup
        {
            get
            {
                if (VisualList.Count == 0)
                {
                    AutoGenerateRibbonElement();
                }

                return VisualList.OfType<RibbonContextualTabGroup>().FirstOrDefault();
            }
        }

        /// <summary>
        /// Raised when a tab of the group is selected or unselected.
        /// </summary>
        public event EventHandler SelectionChanged;

        internal override Type GetRibbonElementType()
        {
            return typeof(RibbonContextualTabGroup);
        }

        internal override void InitializeRibbonElement(FrameworkElement element)
        {
            base.InitializeRibbonElement(element);

            RibbonContextualTabGroup group = element as RibbonContextualTabGroup;
            if (group == null)
            {
                throw new ArgumentException("element should be of type RibbonContextualTabGroup");
            }

            // The element may be reused, so old tabs are cleared first. GenerateRibbonElement adds fresh ones.
            group.Tabs.Clear();

            Binding header = new Binding("Header");
            header.Source = this;
            group.SetBinding(RibbonContextualTabGroup.HeaderProperty, header);
        }

        protected internal override FrameworkElement GenerateRibbonElement(bool generateChild)
        {
            RibbonContextualTabGroup group = base.GenerateRibbonElement(generateChild) as RibbonContextualTabGroup;
            if (generateChild && group != null)
            {
                foreach (ToolBarTabAction tab in Tabs)
                {
                    group.Tabs.Add(tab.GenerateRibbonElement(generateChild) as RibbonTab);
                }
            }

            return group;
        }

        protected override void OnNewDataContext(object datacontext)
        {
            foreach (ToolBarTabAction tab in Tabs)
            {
                tab.SetValue(FrameworkElement.DataContextProperty, datacontext);
            }
        }

        internal override void SetMode(ToolBarMode mode)
        {
            base.SetMode(mode);
            foreach (ToolBarTabAction tab in Tabs)
            {
                tab.SetMode(mode);
            }
        }

        internal override void RemoveIdFromActionManager()
        {
            base.RemoveIdFromActionManager();
            foreach (ToolBarTabAction tab in Tabs)
            {
                tab.RemoveIdFromActionManager();
            }
        }

        protected internal override void DoFinalize()
        {
            foreach (ToolBarTabAction tab in Tabs)
            {
                tab.IsSelectedChanged -= Tab_IsSelectedChanged;
                tab.DoFinalize();
            }

            base.DoFinalize();
        }

        /// <summary>
        /// A group with no visible tab is always collapsed.
        /// </summary>
        protected override Visibility OnVisibilityChanging(Visibility newValue)
        {
            if (!Tabs.Any(t => t.Visibility != Visibility.Collapsed))
            {
                return Visibility.Collapsed;
            }

            return newValue;
        }

        private static void HasTabsPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((ToolBarContextualTabGroupAction)o).CoerceValue(VisibilityProperty);
        }

        private void OnTabCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SetValue(HasTabsPropertyKey, _tabs.Count > 0);

            if (e.OldItems != null)
            {
                foreach (ToolBarTabAction tab in e.OldItems)
                {
                    tab.IsSelectedChanged -= Tab_IsSelectedChanged;
                    tab.Parent = null;
                    foreach (RibbonContextualTabGroup group in VisualList.OfType<RibbonContextualTabGroup>())
                    {
                        for (int i = tab.VisualList.Count - 1; i >= 0; i--)
                        {
                            group.Tabs.Remove(tab.VisualList[i] as RibbonTab);
                        }
                    }
                }
            }

            if (e.NewItems != null)
            {
                foreach (ToolBarTabAction tab in e.NewItems)
                {
                    tab.Parent = this;
                    tab.IsSelectedChanged += Tab_IsSelectedChanged;
                    foreach (RibbonContextualTabGroup group in VisualList.OfType<RibbonContextualTabGroup>())
                    {
                        group.Tabs.Add(tab.GenerateRibbonElement() as RibbonTab);
                    }
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                foreach (RibbonContextualTabGroup group in VisualList.OfType<RibbonContextualTabGroup>())
                {
                    group.Tabs.Clear();
                }
            }

            CoerceValue(VisibilityProperty);
        }

        private void Tab_IsSelectedChanged(object sender, EventArgs e)
        {
            EventHandler handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
