/*
 * Group header expander used inside an ExtendedDataGrid. When its data context becomes a
 * CollectionViewGroup, it derives its nesting level and position flags. On Loaded it finds the
 * parent grid and runs Initialize. The first pass builds descriptions, a header/footer data
 * context, header and footer controls, and a weak registration with the grid. Later passes only
 * refresh these, and they re-enable what Unloaded disabled. Expansion is coerced against the
 * grid's stored per-group state. User changes are reported back to the grid. The horizontal scroll
 * position is reset to zero after expanding or collapsing if it was zero at the preceding click.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Themes;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Threading;
using System.Collections.Generic;

namespace Lanlavik.Windows.Controls
{
    public class ExtendedDataGridExpander : ExtendedExpander
    {
        /// <summary>
        /// Grid horizontal offset captured at the last unhandled left click on this expander. It
        /// starts at 0, so before any click, any non-zero offset is reset after expanding or
        /// collapsing.
        /// </summary>
        private double lastHorizontalOffsetValueInParentDataGrid;

        #region Dependency Properties

        /// <summary>
        /// The default brush is looked up once, when the type's static metadata is registered. It
        /// is then shared by every instance that does not set its own value.
        /// </summary>
        public static readonly DependencyProperty BackgroundMarginProperty = DependencyProperty.Register("BackgroundMargin",
                                                                                                          typeof(Brush),
                                                                                                          typeof(ExtendedDataGridExpander),
                                                                                                          new FrameworkPropertyMetadata(ThemeHelper.FindResource("ColorBrush89")));

        #region Advanced DP

        /// <summary>
        /// Nesting depth computed in the DataContextChanged handler. The IsFirstInGroup coerce
        /// callback reads it to choose border widths.
        /// </summary>
        public static DependencyProperty LevelProperty = DependencyProperty.Register("Level",
                                                                                     typeof(int),
                                                                                     typeof(ExtendedDataGridExpander),
                                                                                     new UIPropertyMetadata(0));

        /// <summary>
        /// The coerce callback is used for its side effect of setting BorderThickness. It returns
        /// the value unchanged.
        /// </summary>
        public static readonly DependencyProperty IsFirstInGroupProperty = DependencyProperty.Register("IsFirstInGroup",
                                                                                                       typeof(bool),
                                                                                                       typeof(ExtendedDataGridExpander),
                                                                                                       new UIPropertyMetadata(false, null, IsFirstInGroup_CoerceValue));

        /// <summary>
        /// True when this group's first item is not itself a group, which means the group holds
        /// data rows.
        /// </summary>
        public static readonly DependencyProperty IsLastGroupProperty = DependencyProperty.Register("IsLastGroup",
                                                                                                    typeof(bool),
                                                                                                    typeof(ExtendedDataGridExpander),
                                                                                                    new UIPropertyMetadata(false));

        public static readonly DependencyProperty HeaderHeightProperty = DependencyProperty.Register("HeaderHeight",
                                                                                                     typeof(int),
                                                                                                     typeof(ExtendedDataGridExpander),
                                                                                                     new UIPropertyMetadata(20));

        public static readonly DependencyProperty ButtonIconSourceProperty = DependencyProperty.Register("ButtonIconSource",
                                                                                                     typeof(object),
                                                                                                     typeof(ExtendedDataGridExpander),
                                                                                                     new FrameworkPropertyMetadata(ThemeHelper.FindResource("IconeReplierInterieurN1")));

        #endregion Advanced DP

        #endregion Dependency Properties

        #region Constructors

        static ExtendedDataGridExpander()
        {
            Type ownerType = typeof(ExtendedDataGridExpander);
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(ownerType));
            // Adds a coerce step to the inherited IsExpanded, so the grid's stored expansion state
            // can override a requested value.
            Expander.IsExpandedProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(null, IsExpandedProperty_Coerce));            
        }

        /// <summary>
        /// True while initialization code assigns IsExpanded. OnExpanded and OnCollapsed then skip
        /// reporting that change to the grid.
        /// </summary>
        private bool _isInitialising = false;
        public ExtendedDataGridExpander()
        {
            _isInitialized = false;
            DataContextChanged += new DependencyPropertyChangedEventHandler(ExtendedDataGridExpander_DataContextChanged);
            Loaded += new RoutedEventHandler(ExtendedDataGridExpander_Loaded);
            Unloaded += new RoutedEventHandler(ExtendedDataGridExpander_Unloaded);            
        }

        protected override void OnExpanded()
        {
            // GetType is called on DataContext, so DataContext must be non-null when expansion
            // changes. Contexts whose type is named NamedObject are not recorded. Neither are
            // changes made before Loaded has found the grid.
            if (!_isInitialising && !(DataContext.GetType().Name.Equals("NamedObject", StringComparison.Ordinal)) && IsLoaded && ParentDataGrid != null)
            {
                ParentDataGrid.RegisterItemExpandedState(DataContext, IsExpanded);               
            }
            // The wait status is shown before base.OnExpanded raises the Expanded event.
            // Collapsing does not show it.
            Lanlavik.Wait.ShowWaitStatus();
            base.OnExpanded();
            CheckHorizontalScrollOffset();
        }

        protected override void OnCollapsed()
        {
            if (!_isInitialising && !(DataContext.GetType().Name.Equals("NamedObject", StringComparison.Ordinal)) && IsLoaded && ParentDataGrid != null)
            {
                ParentDataGrid.RegisterItemExpandedState(DataContext, IsExpanded);               
            }
            base.OnCollapsed();
            CheckHorizontalScrollOffset();
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            // Records the offset only for clicks whose source is this expander and that no handler
            // has marked handled. ParentDataGrid is used unchecked, so it must already have been
            // found by Loaded.
            if((e != null) && !e.Handled && (e.Source == this))
            {
                lastHorizontalOffsetValueInParentDataGrid = ParentDataGrid.InternalScrollViewer.HorizontalOffset;
            }
        }

        /// <summary>
        /// Scrolls back to 0 only when the offset was 0 before the click and is non-zero now. If
        /// the user had already scrolled sideways, for example to 150, the offset is left alone.
        /// </summary>
        private void CheckHorizontalScrollOffset()
        {
            if ((lastHorizontalOffsetValueInParentDataGrid == 0.0) && (ParentDataGrid != null) && ParentDataGrid.InternalScrollViewer != null && (ParentDataGrid.InternalScrollViewer.HorizontalOffset != 0.0))
            {
                ParentDataGrid.InternalScrollViewer.ScrollToHorizontalOffset(0.0);               
            }
        }

        #region CoerceCallbacks

        private static object IsFirstInGroup_CoerceValue(DependencyObject obj, object value)
        {
            var expander = (ExtendedDataGridExpander)obj;
            var isFirstInGroup = (bool)value;
            // Example: Level 1 first in group gives left 0, top 0, right 1, bottom 2. Level 2 not
            // first gives left 1, top 0, right 1, bottom 1. Because Level is assigned before
            // IsFirstInGroup in DataContextChanged, this callback sees the new level.
            var border = new Thickness()
            {
                Left = expander.Level == 1 ? 0 : 1,
                Right = expander.Level == 1 ? 1 : 1,
                Bottom = expander.Level == 1 ? 2 : 1
            };
            if (isFirstInGroup)
            {
                border.Top = expander.Level == 1 ? 0 : 1;
            }
            expander.BorderThickness = border;
            return isFirstInGroup;
        }

        /// <summary>
        /// Before the grid is known, the requested value passes through. After that, the requested
        /// value wins only if it differs from the grid's stored state and the grid allows
        /// modification. Otherwise the stored state is returned. Example: stored true, a collapse
        /// request while modification is blocked keeps the group expanded.
        /// </summary>
        private static object IsExpandedProperty_Coerce(DependencyObject obj, object value)
        {
            var expander = (ExtendedDataGridExpander)obj;
            object expanded = value;

            if (expander.ParentDataGrid != null)
            {
                bool groupIsExpanded = expander.ParentDataGrid.IsGroupExpanded(expander, expander.IsExpanded);
                if (((bool)value) != groupIsExpanded && expander.ParentDataGrid.IsGroupsExpansionStateCanBeModified())
                {
                    expanded = value;
                }
                else
                {
                    expanded = groupIsExpanded;
                }

            }
            return expanded;
        }

        #endregion CoerceCallbacks

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Only group data contexts are handled. Other contexts leave Level and the flags as they
        /// were.
        /// </summary>
        private void ExtendedDataGridExpander_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            System.Windows.Data.CollectionViewGroup group = e.NewValue as CollectionViewGroup;
            if (group != null)
            {
                // The parent group is dereferenced without a check. Every group reaching here must
                // therefore have a parent, and its Items must be non-empty for the index lookups
                // below.
                CollectionViewGroup parentGroup = CollectionViewGroup.GetParent();
                _dataGroupDescription = parentGroup.GetGroupBy();
                int level = 0;
                CollectionViewGroup g;
                // Counts the parent and each of its ancestors. A group whose parent has no parent
                // gets Level 1. One nested a step deeper gets Level 2.
                for (g = parentGroup; g != null; g = g.GetParent())
                {
                    level++;
                }
                Level = level;
                IsFirstInGroup = parentGroup.Items[0] == this.CollectionViewGroup;
                IsLastGroup = !(this.CollectionViewGroup.Items[0] is System.Windows.Data.CollectionViewGroup);

                // A context switching from BindingOperations.DisconnectedSource to a group means
                // the container is being reused. Initialize reruns in that case if the grid is
                // already known.
                if ((e.OldValue != null) && (e.OldValue == BindingOperations.DisconnectedSource) && ParentDataGrid != null)
                {
                    Initialize();
                }                
            }
        }

        private void ExtendedDataGridExpander_Loaded(object sender, RoutedEventArgs e)
        {
            // The grid is searched among the visual ancestors of the event's original source. This
            // happens on every Loaded, so repeated loads reach Initialize's refresh branch.
            _parentDataGrid = UIHelper.FindVisualParent<ExtendedDataGrid>(e.OriginalSource as UIElement);
            if (ParentDataGrid != null)
            {
                try
                {
                    Initialize();
                }
                catch (Exception)
                {
                    // A failed first attempt is retried once at Loaded priority. An exception from
                    // the retry is not caught here.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {                        
                        Initialize();
                    }
                     ), DispatcherPriority.Loaded);
                }
            }
        }

        /// <summary>
        /// Counterpart to Initialize's refresh branch. The entity is unloaded and the footer and
        /// expander controls stop their events; a later Loaded reloads and re-enables them.
        /// </summary>
        private void ExtendedDataGridExpander_Unloaded(object sender, RoutedEventArgs e)
        {
            IGroupEntityView entity = _headerFooterDataContext as IGroupEntityView;
            if (entity != null)
            {
                entity.UnLoad();
            }

            if (_groupFooter != null)
            {
                _groupFooter.DisableEvents();
            }
            if (_groupExpander != null)
            {
                _groupExpander.DisableEvents();
            }
        }

        #region Calculated peoperties

        public Brush BackgroundMargin
        {
            get { return (Brush)GetValue(BackgroundMarginProperty); }
            set { SetValue(BackgroundMarginProperty, value); }
        }

        public int Level
        {
            get
            {
                object levelObject = GetValue(LevelProperty);
                return (int)levelObject;
            }
            set { SetValue(LevelProperty, value); }
        }

        public bool IsFirstInGroup
        {
            get { return (bool)GetValue(IsFirstInGroupProperty); }
            set { SetValue(IsFirstInGroupProperty, value); }
        }

        public bool IsLastGroup
        {
            get { return (bool)GetValue(IsLastGroupProperty); }
            set { SetValue(IsLastGroupProperty, value); }
        }

        public int HeaderHeight
        {
            get { return (int)GetValue(HeaderHeightProperty); }
            set { SetValue(HeaderHeightProperty, value); }
        }

        public Object ButtonIconSource
        {
            get { return GetValue(ButtonIconSourceProperty); }
            set { SetValue(ButtonIconSourceProperty, value); }
        }

        /// <summary>
        /// Whatever the visual group description produced for this group. It is unloaded and
        /// reloaded when it implements IGroupEntityView.
        /// </summary>
        public object HeaderFooterDataContext
        {
            get { return _headerFooterDataContext; }
        }

        private object _headerFooterDataContext = null;

        private ExtendedDataGrid _parentDataGrid = null;
        public ExtendedDataGrid ParentDataGrid
        {
            get { return _parentDataGrid; }
        }

        public ContentPresenter FooterContentPresenter
        {
            get { return _footerContentPresenter; }
        }

        public ContentPresenter ExpanderContentPresenter
        {
            get { return _expanderContentPresenter; }
        }

        /// <summary>
        /// Null when the parent's group-by is not a PropertyGroupDescription. Group-description
        /// setup, the view context, and the header and footer controls are then all skipped.
        /// </summary>
        public PropertyGroupDescription DataGroupDescription
        {
            get { return _dataGroupDescription as PropertyGroupDescription; }
        }

        public ExtendedDataGridGroupDescription VisualGroupDescription
        {
            get { return _visualGroupDescription; }
        }

        /// <summary>
        /// Null whenever DataContext is not a group, for example a NamedObject placeholder.
        /// </summary>
        public System.Windows.Data.CollectionViewGroup CollectionViewGroup
        {
            get { return DataContext as System.Windows.Data.CollectionViewGroup; }
        }

        #endregion Calculated peoperties        

        #region Initialization

        /// <summary>
        /// The first call builds everything. Later calls only refresh the group descriptions,
        /// rebuild the view context and header/footer controls, reload the entity and re-enable
        /// events.
        /// InitializeGroupDescriptions must run before InitializeViewContext and
        /// InitializeFootersHeaders on every pass, because both read VisualGroupDescription.
        /// </summary>
        protected virtual void Initialize()
        {
            if (!this._isInitialized)
            {                
                // InitializeVisual seeds IsExpanded from AutoExpandGroups.
                // InitializeGroupDescriptions then replaces it with the grid's stored state for
                // this group.
                InitializeVisual();
                InitializeGroupDescriptions();
                InitializeViewContext();
                // Needs VisualGroupDescription from the step above to decide whether the header
                // becomes a new content presenter.
                InitializeVisualContainers();
                InitializeFootersHeaders();
                // Runs only on the first pass, so the grid holds a single weak reference per
                // expander.
                InitializeInternalEvents();
                this._isInitialized = true;
            }
            else
            {
                InitializeGroupDescriptions();
                InitializeViewContext();
                InitializeFootersHeaders();                              

                IGroupEntityView entity = _headerFooterDataContext as IGroupEntityView;
                if (entity != null)
                {
                    entity.Load();
                }

                if (_groupFooter != null)
                {
                    _groupFooter.EnableEvents();
                }
                if (_groupExpander != null)
                {
                    _groupExpander.EnableEvents();
                }

                InitializeGroupDescriptions();                
            }
            // Runs on both passes, so the tooltip follows the current visual description.
            InitializeTooltip();
        }

        protected void InitializeVisual()
        {
            _isInitialising = true;
            try
            {
                // The coerce callback still applies to this assignment, so the grid's stored state
                // can override AutoExpandGroups.
                IsExpanded = ParentDataGrid.AutoExpandGroups;
                this.CoerceValue(Control.ForegroundProperty);                
            }
            finally
            {
                _isInitialising = false;
            }
        }

        protected void InitializeGroupDescriptions()
        {
            if (DataGroupDescription != null)
            {
                // The visual description is looked up by the grouped property's name. It may be
                // null when the grid has none for that property.
                _visualGroupDescription = ParentDataGrid.GroupDescriptions.GetGroupDescription(DataGroupDescription.PropertyName);                
                _isInitialising = true;
                try
                {
                    IsExpanded = ParentDataGrid.IsGroupExpanded(this, IsExpanded);
                }
                finally
                {
                    _isInitialising = false;
                }
            }
        }

        protected void InitializeViewContext()
        {
            if (VisualGroupDescription != null)
            {                
                // CollectionViewGroup is non-null here because a visual description can only be
                // found after a group context supplied the group-by.
                IList<object> getCriteriaForSQL = CollectionViewGroup.GetGroupCriterias();                
                _headerFooterDataContext = VisualGroupDescription.GetDataContextForGroup(DataGroupDescription, getCriteriaForSQL, CollectionViewGroup);                
            }
        }

        /// <summary>
        /// Each call creates new footer and expander controls bound to the current data context.
        /// These replace the instances held from the previous pass.
        /// </summary>
        private void InitializeFootersHeaders()
        {            
            if (VisualGroupDescription != null)
            {
                if (VisualGroupDescription.GroupFooterDescription != null)
                {
                    _groupFooter = new InternalExtendedDataGridGroupFooter(VisualGroupDescription.GroupFooterDescription, _headerFooterDataContext);
                    _groupFooter.ExpanderOwner = this;
                    _groupFooter.DataGridOwner = ParentDataGrid;
                }
                if (VisualGroupDescription.GroupExpanderDescription != null)
                {
                    _groupExpander = new InternalExtendedDataGridGroupExpander(VisualGroupDescription.GroupExpanderDescription, _headerFooterDataContext);
                    _groupExpander.ExpanderOwner = this;
                    _groupExpander.DataGridOwner = ParentDataGrid;
                }
            }            
        }

        private void InitializeTooltip()
        {
            if (VisualGroupDescription == null)
            {
                if (ExpanderButton != null)
                {
                    // Without a visual description, the button tooltip shows the Header text and
                    // follows the mouse.
                    ExpanderButton.SetBinding(ToolTipProperty, new Binding("Header") { Source = this });
                    ToolTipService.SetPlacement(ExpanderButton, PlacementMode.Mouse);                    
                }
            }
            else
            {                
                var presenter = Header as ContentPresenter;
                if(presenter != null)
                {
                    var panel = presenter.Content as StackPanel;
                    if (panel != null)
                    {
                        // Built later at Input priority. For each child part, every data row
                        // contributes at most one line: the text of the first visible column whose
                        // cell content is an ExtendedTextBlock, bound so it follows that cell.
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            var tooltipStackPanel = new StackPanel() { Orientation = Orientation.Vertical };
                            // The foreach cast requires every child of the header panel to be an
                            // ExtendedDataGridChildPart; any other child throws
                            // InvalidCastException.
                            foreach (ExtendedDataGridChildPart childPart in panel.Children)
                            {
                                StackPanel childStackPanel = new StackPanel() { Orientation = Orientation.Vertical };
                                tooltipStackPanel.Children.Add(childStackPanel);                                

                                foreach (var childData in childPart.ItemsSource)
                                {
                                    foreach (ExtendedDataGridSectionColumn column in childPart.Columns)
                                    {
                                        if (column.Visibility == Visibility.Visible)
                                        {
                                            ExtendedTextBlock currentCellPresenter = column.GetCellContent(childData) as ExtendedTextBlock;
                                            if (currentCellPresenter != null)
                                            {
                                                ExtendedTextBlock headerClone = new ExtendedTextBlock() { VerticalAlignment = VerticalAlignment.Center };
                                                headerClone.SetBinding(TextBlock.TextProperty, new Binding("Text") { Source = currentCellPresenter });
                                                childStackPanel.Children.Add(headerClone);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            ToolTipService.SetToolTip(ExpanderButton, tooltipStackPanel);
                            ToolTipService.SetPlacement(ExpanderButton, PlacementMode.Mouse);
                        }), DispatcherPriority.Input);                        
                    }
                }
            }
        }

        protected void InitializeVisualContainers()
        {
            // Relies on the current template's layout. Content must be a Grid whose second child
            // is a Grid whose second child is the footer ContentPresenter. Any other layout throws
            // NullReferenceException or ArgumentOutOfRangeException.
            Grid grid = this.Content as Grid;
            Grid subGrid = grid.Children[1] as Grid;
            _footerContentPresenter = subGrid.Children[1] as ContentPresenter;
            _footerContentPresenter.Content = null;

            if ((VisualGroupDescription != null) && (VisualGroupDescription.GroupExpanderDescription != null))
            {                
                _expanderContentPresenter = new ContentPresenter();
                // Only groups with an expander description get the advanced header template and a
                // fresh presenter as Header.
                HeaderTemplate = Application.Current.Resources["ExtendedDataGridAdvancedExpanderHeaderTemplate"] as DataTemplate;                                
                this.Header = _expanderContentPresenter;
            }            
                        
            this.Template = Application.Current.Resources["InternalExtendedExpanderWithHeaderTemplate"] as ControlTemplate;            
        }

        protected void InitializeInternalEvents()
        {
            if (ParentDataGrid != null)
            {
                // A weak reference lets the grid enumerate its expanders without keeping unloaded
                // ones alive.
                ParentDataGrid.Expanders.Add(new WeakReference(this));
            }
        }

        #endregion Initialization

        #region Method to call from ExtendedDataGrid

        /// <summary>
        /// Called by the grid for expand-all or collapse-all. The assignment goes through the
        /// IsExpanded coerce callback and, when the state changes, through OnExpanded or
        /// OnCollapsed, which report it back to the grid.
        /// </summary>
        internal void DoActionOnGroup(bool isExpand)
        {
            if (isExpand)
            {
                this.IsExpanded = isExpand;
            }
            else
            {
                this.IsExpanded = isExpand;
            }            
        }

        #endregion Method to call from ExtendedDataGrid        

        #endregion Methods

        #region Members

        private ContentPresenter _footerContentPresenter = null;
        private ContentPresenter _expanderContentPresenter = null;
        private GroupDescription _dataGroupDescription = null;
        private ExtendedDataGridGroupDescription _visualGroupDescription = null;        
        /// <summary>
        /// Selects Initialize's first-pass branch while false. Only Initialize sets it to true.
        /// </summary>
        private bool _isInitialized = false;

        private InternalExtendedDataGridGroupExpander _groupExpander = null;
        private InternalExtendedDataGridGroupFooter _groupFooter = null;

        #endregion Members
    }
}
