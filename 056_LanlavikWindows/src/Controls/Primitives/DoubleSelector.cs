using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Input;
using System.Windows.Threading;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Media;

namespace Lanlavik.Windows.Controls.Primitives
{
    /// <summary>
    /// Abstract two-pane control. All items live in this control's own Items collection, and each
    /// pane shows a filtered view of it. An item's pane is its attached Selector value, so moving
    /// an item changes that value rather than the collection. Subclasses create Primary, Secondary
    /// and DefaultSelector.
    /// </summary>
    public abstract class DoubleSelector : ItemsControl
    {

        #region Constructor

        /// <summary>
        /// Visibility applied to an item whenever it is placed in Primary by Add or Swap.
        /// </summary>
        private readonly Visibility primaryVisibility = Visibility.Visible;
        /// <summary>
        /// Visibility applied to an item whenever it is placed in Secondary by Add or Swap.
        /// </summary>
        private readonly Visibility secondaryVisibility = Visibility.Visible;

        /// <summary>
        /// Re-entry guard for SelectorGotFocus. Setting ActiveSwapper there raises
        /// ActiveItemChanged, and handlers may move focus again.
        /// </summary>
        bool _isChangingFocus = false;
        /// <summary>
        /// Read once, in the constructor, after the Initialize methods run. A subclass that wants
        /// unfiltered views must clear it inside one of those methods; setting it later does not
        /// change the views.
        /// </summary>
        bool _canFilter = true;

        private ListCollectionView _primaryView;
        private ListCollectionView _secondaryView;

        static DoubleSelector()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DoubleSelector), new FrameworkPropertyMetadata(typeof(DoubleSelector)));
        }

        public DoubleSelector()
        {
            // The abstract initializers run before any derived constructor body, so they can rely
            // only on derived field initializers.
            InitializePrimary();
            InitializeSecondary();
            InitializeDefaultSelector();

            // This matches the registered default, so no ActiveItemChanged is raised during
            // construction.
            ActiveSwapper = SwapperSelector.Primary;
            // Subscribes to all three selectors without null checks, so the Initialize methods
            // must have created Primary, Secondary and DefaultSelector before this line.
            InitializeEvent();

            if (Primary != null)
            {
                Primary.ItemsSource = Items;

                // Each pane gets its own view over the same Items, so the two filters work
                // independently of each other.
                _primaryView = new ListCollectionView(Items);
                Binding b = new Binding();
                b.Source = _primaryView;
                Primary.SetBinding(ItemsControl.ItemsSourceProperty, b);

                // Without the filter, the view shows every item regardless of its attached
                // Selector.
                if (CanFilter)
                    _primaryView.Filter = PrimaryFilter;                
            }

            if (Secondary != null)
            {
                Secondary.ItemsSource = Items;
                _secondaryView = new ListCollectionView(Items);
                Binding b = new Binding();
                b.Source = _secondaryView;
                Secondary.SetBinding(ItemsControl.ItemsSourceProperty, b);

                if (CanFilter)
                    Secondary.Items.Filter = SecondaryFilter;
            }
        }

        /// <summary>
        /// Creates the Primary <see cref="System.Windows.Controls.Primitives.Selector">Selector</see>.
        /// </summary>
        protected abstract void InitializePrimary();

        /// <summary>
        /// Creates the Secondary <see cref="System.Windows.Controls.Primitives.Selector">Selector</see>.
        /// </summary>
        protected abstract void InitializeSecondary();

        /// <summary>
        /// Creates the default <see cref="System.Windows.Controls.Primitives.Selector">Selector</see>.
        /// </summary>
        protected abstract void InitializeDefaultSelector();

        /// <summary>
        /// Gets or sets whether the Primary and Secondary views are filtered.
        /// </summary>
        protected bool CanFilter
        {
            get { return _canFilter; }
            set { _canFilter = value; }
        }

        #endregion

        #region Dependency Property

        #region Primary Property

        public static readonly DependencyProperty PrimaryProperty = DependencyProperty.Register("Primary", typeof(System.Windows.Controls.Primitives.Selector), typeof(DoubleSelector), new UIPropertyMetadata(null));

        public Selector Primary
        {
            get { return (Selector)GetValue(PrimaryProperty); }
            set { SetValue(PrimaryProperty, value); }
        }

        #endregion

        #region Secondary Property

        public static readonly DependencyProperty SecondaryProperty = DependencyProperty.Register("Secondary", typeof(System.Windows.Controls.Primitives.Selector), typeof(DoubleSelector), new UIPropertyMetadata(null));

        public Selector Secondary
        {
            get { return (Selector)GetValue(SecondaryProperty); }
            set { SetValue(SecondaryProperty, value); }
        }

        #endregion

        #region DefaultSelector Property

        public static readonly DependencyProperty DefaultSelectorProperty = DependencyProperty.Register("DefaultSelector", typeof(Selector), typeof(ItemsSwapper), new FrameworkPropertyMetadata(null));

        public Selector DefaultSelector
        {
            get { return (Selector)GetValue(DefaultSelectorProperty); }
            set { SetValue(DefaultSelectorProperty, value); }
        }

        #endregion

        #region Orientation Property

        /// <summary>
        /// Defaults to Vertical. A change raises OrientationChanged first and then calls the
        /// virtual hook.
        /// </summary>
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(DoubleSelector), new UIPropertyMetadata(Orientation.Vertical, OnOrientationChanged));

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public event ValueChangedEventHandler OrientationChanged;

        private static void OnOrientationChanged(DependencyObject component, DependencyPropertyChangedEventArgs e)
        {
            if (component is DoubleSelector)
            {
                // Subscribers are notified before the subclass hook runs.
                ValueChangedEventHandler eh = ((DoubleSelector)component).OrientationChanged;
                if (eh != null)
                {
                    eh((DoubleSelector)component, new ValueChangedEventArgs(e.OldValue, e.NewValue));
                }

                Orientation oldOrientation = Orientation.Horizontal;
                Orientation newOrientation = Orientation.Horizontal;
                if (e.OldValue != null)
                {
                    oldOrientation = (Orientation)e.OldValue;
                }

                if (e.NewValue != null)
                {
                    newOrientation = (Orientation)e.NewValue;
                }

                ((DoubleSelector)component).OnOrientationChanged(oldOrientation, newOrientation);
            }
        }

        /// <summary>
        /// Override point for layout changes on orientation switch; the base implementation does
        /// nothing.
        /// </summary>
        protected virtual void OnOrientationChanged(Orientation oldOrientation, Orientation newOrientation)
        {
        }
        #endregion

        #region ActiveSwapper Property

        /// <summary>
        /// The coerce callback never stores Current. The change callback raises ActiveItemChanged.
        /// </summary>
        public static readonly DependencyProperty ActiveSwapperProperty = DependencyProperty.Register("ActiveSwapper", typeof(SwapperSelector), typeof(DoubleSelector), new UIPropertyMetadata(SwapperSelector.Primary, new PropertyChangedCallback(ActiveSwapperPropertyChanged), new CoerceValueCallback(ActiveSwapperCoerceValue)));


        /// <summary>
        /// Selected swapper (Primary or Secondary).
        /// </summary>
        public SwapperSelector ActiveSwapper
        {
            get { return (SwapperSelector)GetValue(ActiveSwapperProperty); }
            set { SetValue(ActiveSwapperProperty, value); }
        }

        #endregion

        #region PrimarySize Property

        /// <summary>
        /// Both panes default to 2*, so they start at a 2:2 split, that is, half each. Any change
        /// calls OnSizeChanged.
        /// </summary>
        public static readonly DependencyProperty PrimarySizeProperty = DependencyProperty.Register("PrimarySize", typeof(GridLength), typeof(DoubleSelector), new UIPropertyMetadata(new GridLength(2, GridUnitType.Star), new PropertyChangedCallback(SizePropertyChanged)));


        /// <summary>
        /// Size of the Primary element.
        /// </summary>
        public GridLength PrimarySize
        {
            get { return (GridLength)GetValue(PrimarySizeProperty); }
            set { SetValue(PrimarySizeProperty, value); }
        }

        #endregion

        #region SecondarySize Property

        public static readonly DependencyProperty SecondarySizeProperty = DependencyProperty.Register("SecondarySize", typeof(GridLength), typeof(DoubleSelector), new UIPropertyMetadata(new GridLength(2, GridUnitType.Star), new PropertyChangedCallback(SizePropertyChanged)));


        /// <summary>
        /// Size of the Secondary element.
        /// </summary>
        public GridLength SecondarySize
        {
            get { return (GridLength)GetValue(SecondarySizeProperty); }
            set { SetValue(SecondarySizeProperty, value); }
        }

        #endregion

        #region ActiveItem Property

        /// <summary>
        /// Gets or sets the currently selected item in the element which is currently selected in <see cref="DoubleSelector">DoubleSelector</see>.
        /// </summary>
        /// <value>
        /// Type: object<br />
        /// Currently selected item in the active <see cref="DoubleSelector">DoubleSelector</see> element.<br />
        /// Value returned if the property was successful. This function does not return errors.
        /// </value>
        public DependencyObject ActiveItem
        {
            get
            {
                // Returns null when nothing is selected or when the selection is not a
                // DependencyObject.
                return GetInternalSelector(ActiveSwapper).SelectedItem as DependencyObject;
            }
            set
            {
                // The target pane comes from the value's attached Selector, not from where it is
                // currently shown.
                SwapperSelector swapper = GetSelector(value);
                Selector selector = GetInternalSelector(swapper);
                // The toggle is only between Primary and Secondary: any active value other than
                // Primary becomes Primary.
                if (!GetIsActive(swapper))
                    ActiveSwapper = ActiveSwapper == SwapperSelector.Primary ? SwapperSelector.Secondary : SwapperSelector.Primary;
                // The item is selected only when the pane's filtered Items contains it; otherwise
                // the selection is left as it was.
                if (selector != null && selector.Items.Contains(value))
                {
                    selector.SelectedItem = value;
                }

                // Items with no Window ancestor skip activation. A window that is already active
                // is not re-activated.
                Window window = Lanlavik.Windows.Media.ExtendedVisualTreeHelper.GetParentByType<Window>(value);
                if (window != null && !window.IsActive)
                    window.Activate();
            }
        }

        #endregion

        #region ActiveItem Event

        /// <summary>
        /// Bubbles, so ancestors of the control also receive it.
        /// </summary>
        public static readonly RoutedEvent ActiveItemChangedEvent = EventManager.RegisterRoutedEvent("ActiveItemChanged", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(DoubleSelector));

        /// <summary>
        /// Occurs when the current selection for the active <see cref="Lanlavik.Windows.Controls.Primitives.DoubleSelector">DoubleSelector</see> element changes.
        /// </summary>
        /// <remarks>
        /// <para>
        /// When the <see cref="Lanlavik.Windows.Controls.Primitives.DoubleSelector">DoubleSelector</see> element restores its contents i.e.: when it is swapped the
        /// ActiveItemChanged event is raised.
        /// </para>
        /// <code>
        /// <![CDATA[
        /// <!-- In Xaml.-->
        /// <xc:DoubleSelector x:Name="ds" ActiveItemChanged="ds_ActiveItemChanged">>
        /// </xc:DoubleSelector>
        /// ]]>
        /// </code>
        /// </remarks>
        public event SelectionChangedEventHandler ActiveItemChanged
        {
            add { AddHandler(ActiveItemChangedEvent, value); }
            remove { RemoveHandler(ActiveItemChangedEvent, value); }
        }

        #endregion

        #region Selector Attached Property

        /// <summary>
        /// Items that were never assigned a pane read as Current. Every change goes through
        /// StaticDefineSelector.
        /// </summary>
        private static readonly PropertyMetadata pmMetaSelector = new PropertyMetadata(SwapperSelector.Current, StaticDefineSelector, null);

        public static readonly DependencyProperty SelectorProperty = DependencyProperty.RegisterAttached("Selector", typeof(SwapperSelector), typeof(DoubleSelector), pmMetaSelector);

        public static SwapperSelector GetSelector(DependencyObject obj)
        {
            return (SwapperSelector)obj.GetValue(SelectorProperty);
        }

        public static void SetSelector(DependencyObject obj, SwapperSelector value)
        {
            obj.SetValue(SelectorProperty, value);
        }
        #endregion

        #endregion

        #region Command
        /// <summary>
        /// Created lazily and cached, so every binding to SwapCommand shares one instance.
        /// </summary>
        private DelegateCommand<DependencyObject> _swapCommand = null;
        /// <summary>
        /// Gets the command that swaps the given item, or the active selected item, to the other selector.
        /// </summary>
        public DelegateCommand<DependencyObject> SwapCommand
        {
            get
            {
                if (_swapCommand == null)
                {
                    _swapCommand = new DelegateCommand<DependencyObject>(this.SwapCommandExecute);
                }
                return _swapCommand;
            }
        }

        private void SwapCommandExecute(DependencyObject parameter)
        {
            // A null parameter moves the active pane's selected item.
            if (parameter == null)
                Swap();
            else
                Swap(parameter);
        }

        private DelegateCommand _horizontalCommand = null;
        /// <summary>
        /// Gets the command that sets the horizontal orientation, or centers the panels when already horizontal.
        /// </summary>
        public DelegateCommand HorizontalCommand
        {
            get
            {
                if (_horizontalCommand == null)
                {
                    _horizontalCommand = new DelegateCommand(this.HorizontalCommandExecute);
                }
                return _horizontalCommand;
            }
        }

        private void HorizontalCommandExecute(object parameter)
        {
            // When the orientation is already horizontal, the command resets the panes to an equal
            // split instead.
            if (Orientation == Orientation.Horizontal)
                CenterPanel();
            else
                Orientation = Orientation.Horizontal;
        }

        private DelegateCommand _verticalCommand = null;
        /// <summary>
        /// Gets the command that sets the vertical orientation, or centers the panels when already vertical.
        /// </summary>
        public DelegateCommand VerticalCommand
        {
            get
            {
                if (_verticalCommand == null)
                {
                    _verticalCommand = new DelegateCommand(this.VerticalCommandExecute);
                }
                return _verticalCommand;
            }
        }

        private void VerticalCommandExecute(object parameter)
        {
            if (Orientation == Orientation.Vertical)
                CenterPanel();
            else
                Orientation = Orientation.Vertical;
        }

        /// <summary>
        /// Routed-command counterpart of VerticalCommandExecute; it is always enabled and has the
        /// same effect.
        /// </summary>
        private void VerticalCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void VerticalCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (Orientation == Orientation.Vertical)
                CenterPanel();
            else
                Orientation = Orientation.Vertical;
        }

        private DelegateCommand _maximizeCommand = null;
        /// <summary>
        /// Gets the command that maximizes the active selector.
        /// </summary>
        public DelegateCommand MaximizeCommand
        {
            get
            {
                if (_maximizeCommand == null)
                {
                    _maximizeCommand = new DelegateCommand(this.MaximizeCommandExecute);
                }
                return _maximizeCommand;
            }
        }

        private void MaximizeCommandExecute(object parameter)
        {
            // When DefaultSelector is active, Maximize matches no case and the sizes stay
            // unchanged.
            Maximize(ActiveSwapper);
        }

        private void MaximizeCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void MaximizeCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Maximize(ActiveSwapper);
        }

        private DelegateCommand _minimizeCommand = null;
        /// <summary>
        /// Gets the command that minimizes the active selector.
        /// </summary>
        public DelegateCommand MinimizeCommand
        {
            get
            {
                if (_minimizeCommand == null)
                {
                    _minimizeCommand = new DelegateCommand(this.MinimizeCommandExecute);
                }
                return _minimizeCommand;
            }
        }

        private void MinimizeCommandExecute(object parameter)
        {
            // Any value other than Primary, including DefaultSelector, maximizes Primary.
            Minimize(ActiveSwapper);
        }

        private void MinimizeCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void MinimizeCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Minimize(ActiveSwapper);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Adds an element in Primary <see cref="System.Windows.Controls.Primitives.Selector">Selector</see>.
        /// </summary>
        /// <param name="o">DependencyObject.</param>
        public void Add(DependencyObject o)
        {
            Add(o, SwapperSelector.Primary);
        }

        /// <summary>
        /// Adds an element in the desired <see cref="System.Windows.Controls.Primitives.Selector">Selector</see>.
        /// </summary>
        /// <param name="o">DependencyObject.</param>
        /// <param name="swapper">Selector.</param>
        public virtual void Add(DependencyObject o, SwapperSelector swapper)
        {
            // Current resolves to the active pane and DefaultSelector falls back to Primary, so an
            // added item always lands in one of the two filtered panes.
            swapper = CurrentToActive(swapper);
            if (swapper == SwapperSelector.DefaultSelector)
                swapper = SwapperSelector.Primary;

            // Must precede Items.Add. OnItemsChanged then sees Primary or Secondary and keeps it
            // instead of forcing Primary, and the filters place the item in the right view.
            SetSelector(o, swapper);
            Items.Add(o);
            Selector selector = GetInternalSelector(swapper);
            if (selector != null)
                selector.SelectedItem = o;

            UIElement uiItem = o as UIElement;
            // Deferred at Render priority, so it runs after the add has been processed. The
            // closure uses the resolved swapper.
            Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    if (uiItem != null)
                        uiItem.Visibility = swapper == SwapperSelector.Primary ? primaryVisibility : secondaryVisibility;
                }), DispatcherPriority.Render);
        }

        /// <summary>
        /// Deletes the element selected in the active <see cref="Lanlavik.Windows.Controls.Primitives.DoubleSelector">DoubleSelector</see> element.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method will fail if the active <see cref="System.Windows.Controls.Primitives.Selector">Selector</see> is empty. 
        /// </para>
        /// <code>
        /// <![CDATA[
        /// <!-- In Xaml.-->
        /// <xc:DoubleSelector x:Name="ds">
        ///     <Rectangle Fill="Red" Height="20" Width="20"/>
        ///     <Rectangle Fill="Blue" Height="20" Width="20"/>
        /// </xc:DoubleSelector>
        /// 
        /// <-- In Code-Behind -->
        /// ds.Remove();
        /// ]]>
        /// </code>
        /// </remarks>
        public void Remove()
        {
            Remove(ActiveSwapper);
        }

        /// <summary>
        /// Deletes the object selected in the selected <see cref="Lanlavik.Windows.Controls.Primitives.DoubleSelector">DoubleSelector</see> element.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method will fail if the selected <see cref="System.Windows.Controls.Primitives.Selector">Selector</see> is empty. 
        /// </para>
        /// </remarks>
        /// <param name="swapper">SwapperSelector.</param>
        public void Remove(SwapperSelector swapper)
        {
            swapper = CurrentToActive(swapper);

            Selector selector = GetInternalSelector(swapper);
            // With nothing selected the collection is left unchanged. A selection that is not a
            // DependencyObject throws InvalidCastException here.
            DependencyObject o = (DependencyObject)selector.SelectedItem;
            if (o != null)
            {
                Remove(o);
            }
        }

        /// <summary>
        /// Deletes the given element from the <see cref="Lanlavik.Windows.Controls.Primitives.DoubleSelector">DoubleSelector</see> element.
        /// </summary>
        /// <param name="o">DependencyObject.</param>
        public void Remove(DependencyObject o)
        {
            // Remembers the removed item's index so the selection can stay at the same position.
            // For example, with three items and index 2 selected and removed, index 1 gets
            // selected. Removing the only item sets SelectedIndex to -1.
            int selectedIndex = -1;
            Selector selector = GetInternalSelector(GetSelector(o));
            // The selection is restored only when the removed item was the selection in its own
            // pane.
            if (selector != null && selector.SelectedItem == o)
            {
                selectedIndex = selector.SelectedIndex;
            }

            // An item not in Items is ignored.
            if (Items.Contains(o))
            {
                Items.RemoveAt(Items.IndexOf(o));
            }
            if (selector != null && selectedIndex != -1)
            {
                if(selector.Items.Count <= selectedIndex)
                    selector.SelectedIndex = selector.Items.Count - 1;
                else
                    selector.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// Gets the <see cref="System.Windows.Controls.Primitives.Selector">Selector</see> in which the specified item is selected.
        /// </summary>
        /// <param name="o">DependencyObject</param>
        /// <returns>Selector</returns>
        public Nullable<SwapperSelector> GetIsSelected(DependencyObject o)
        {
            // DefaultSelector is not checked. Returns null when neither Primary nor Secondary has
            // the item selected.
            if (Primary.SelectedItem == o)
            {
                return SwapperSelector.Primary;
            }
            else if (Secondary.SelectedItem == o)
            {
                return SwapperSelector.Secondary;
            }
            return null;
        }

        public bool GetIsActive(SwapperSelector swapper)
        {
            // ActiveSwapper is never Current, so GetIsActive(Current) is always false.
            return swapper == ActiveSwapper;
        }

        /// <summary>
        /// Gets the item selected in the given <see cref="System.Windows.Controls.Primitives.Selector">Selector</see>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method will fail if the selected <see cref="System.Windows.Controls.Primitives.Selector">Selector</see> is empty. 
        /// </para>
        /// </remarks>
        /// <param name="swapper">SwapperSelector</param>
        public DependencyObject GetSelectedItem(SwapperSelector swapper)
        {
            swapper = CurrentToActive(swapper);
            return (DependencyObject)GetInternalSelector(swapper).SelectedItem;
        }

        /// <summary>
        /// Swap the items between the two <see cref="System.Windows.Controls.Primitives.Selector">Selector</see> using the Selected Element. 
        /// </summary>
        /// <returns>SwapperSelector</returns>
        public SwapperSelector Swap()
        {
            // Uses whichever pane is active, including DefaultSelector. When nothing is selected,
            // it returns the active pane unchanged.
            Selector selector = GetInternalSelector(ActiveSwapper);
            DependencyObject o = (DependencyObject)selector.SelectedItem;
            if (o != null)
            {
                return Swap(o);
            }
            return ActiveSwapper;
        }

        /// <summary>
        /// Swap the items between the two <see cref="System.Windows.Controls.Primitives.Selector">Selector</see> using a given <see cref="System.Windows.DependencyObject">DependencyObject</see>. 
        /// </summary>
        /// <param name="item">The element which is to be swapped.</param>
        /// <returns>SwapperSelector</returns>
        public virtual SwapperSelector Swap(DependencyObject item)
        {
            SwapperSelector sourceSelector = GetSelector(item);
            SwapperSelector targetSelector = ActiveSwapper;

            // Current and DefaultSelector match no case, so the target stays the active pane.
            switch (sourceSelector)
            {
                case SwapperSelector.Primary:
                    targetSelector = SwapperSelector.Secondary;
                    break;
                case SwapperSelector.Secondary:
                    targetSelector = SwapperSelector.Primary;
                    break;
            }

            // ActiveSwapper changes before the item moves, so ActiveItemChanged reports the
            // selections as they were before the swap.
            ActiveSwapper = targetSelector;
            // For an item in Items this goes through StaticDefineSelector and refreshes both
            // views. The item appears in the target view only after that, so selecting it must
            // come next.
            SetSelector(item, targetSelector);

            GetInternalSelector(targetSelector).SelectedItem = item;

            UIElement uiItem = item as UIElement;
            if (uiItem != null)
                uiItem.Visibility = targetSelector == SwapperSelector.Primary ? primaryVisibility : secondaryVisibility;
            // Returns the pane the item now belongs to.
            return GetSelector(item);
        }

        /// <summary>
        /// Gets the <see cref="System.Windows.Controls.ItemCollection">ItemCollection</see> which is associated to the <see cref="System.Windows.Controls.Primitives.Selector">Selector</see> element.
        /// </summary>
        /// <param name="swapper">Selector element.</param>
        /// <returns>Collection of the elements in the selected element.</returns>
        public ItemCollection GetSwapperList(SwapperSelector swapper)
        {
            return GetInternalSelector(swapper).Items;
        }

        /// <summary>
        /// Updates the orientation of the DoubleSelector element.
        /// </summary>
        /// <returns>Updated orientation of the <see cref="Lanlavik.Windows.Controls.Primitives.DoubleSelector">DoubleSelector</see> element.</returns>
        public Orientation ChangeOrientation()
        {
            if (Orientation == Orientation.Horizontal)
                Orientation = Orientation.Vertical;
            else
                Orientation = Orientation.Horizontal;
            return Orientation;
        }

        /// <summary>
        /// Sets the size of Primary and Secondary <see cref="System.Windows.Controls.Primitives.Selector">Selector</see> element to 1 resulting in both Primary and Secondary selector taking up equal space.
        /// </summary>
        public void CenterPanel()
        {
            // A 1*:1* ratio gives each pane half the space.
            PrimarySize = new GridLength(1, GridUnitType.Star);
            SecondarySize = new GridLength(1, GridUnitType.Star);
        }

        /// <summary>
        /// Sets the size of the selected <see cref="System.Windows.Controls.Primitives.Selector">Selector</see> to largest size.
        /// </summary>
        /// <param name="swapper">Selector.</param>
        public void Maximize(SwapperSelector swapper)
        {
            switch (swapper)
            {
                case SwapperSelector.Primary:
                    // At 100000* against 0*, the first pane takes 100000/100000 of the star space
                    // and the other pane collapses.
                    PrimarySize = new GridLength(100000, GridUnitType.Star);
                    SecondarySize = new GridLength(0, GridUnitType.Star);
                    break;
                case SwapperSelector.Secondary:
                    PrimarySize = new GridLength(0, GridUnitType.Star);
                    SecondarySize = new GridLength(100000, GridUnitType.Star);
                    break;
            }
        }

        /// <summary>
        /// Sets the other element to the largest size.
        /// </summary>
        /// <param name="swapper">Selector.</param>
        public void Minimize(SwapperSelector swapper)
        {
            if (swapper == SwapperSelector.Primary)
                Maximize(SwapperSelector.Secondary);
            else
                Maximize(SwapperSelector.Primary);
        }

        /// <summary>
        /// Event method which occurs when the current ActiveItem changes.
        /// </summary>
        /// <param name="e">SelectionChangedEventArgs.</param>
        protected virtual void OnActiveItemChanged(SelectionChangedEventArgs e)
        {
            RaiseEvent(e);
        }

        protected void InternalActiveItemChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores SelectionChanged bubbling up from selectors nested inside items. Only the
            // pane's own selection is re-raised, as ActiveItemChanged with this control as Source.
            if (sender == e.OriginalSource)
            {
                SelectionChangedEventArgs newSc = new SelectionChangedEventArgs(DoubleSelector.ActiveItemChangedEvent, e.RemovedItems, e.AddedItems);
                newSc.Source = this;
                OnActiveItemChanged(newSc);
            }
        }

        /// <summary>
        /// Occurs when the elements in this control changes.
        /// </summary>
        /// <param name="e">NotifyCollectionChangedEventArgs.</param>
        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    FrameworkElement frElem;
                    // Every added item must be a FrameworkElement; any other type throws
                    // InvalidCastException here.
                    for (int i = 0; i < e.NewItems.Count; i++)
                    {
                        frElem = (FrameworkElement)e.NewItems[i];
                        // Items added without an explicit pane, for example declared in XAML, read
                        // Current and are put in Primary.
                        if (GetSelector(frElem) != SwapperSelector.Primary && GetSelector(frElem) != SwapperSelector.Secondary)
                        {
                            SetSelector(frElem, SwapperSelector.Primary);
                        }
                        DefineSelector(frElem, true);
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    break;
                // Other changes, such as Reset, Replace or Move, re-run both filters.
                default:
                    if (_primaryView != null)
                        _primaryView.Refresh();

                    if (_secondaryView != null)
                        _secondaryView.Refresh();
                    break;
            }
        }

        /// <summary>
        /// Returns an internal <b>public</b> accessor for the internal <see cref="System.Windows.Controls.Primitives.Selector">Selector</see>.
        /// </summary>
        /// <param name="swapper">Selector to access.</param>
        /// <returns>Selector.</returns>
        protected virtual Selector GetInternalSelector(SwapperSelector swapper)
        {
            // Current resolves to the active pane. Values matching no case return null.
            swapper = CurrentToActive(swapper);
            switch (swapper)
            {
                case SwapperSelector.Primary:
                    return Primary;
                case SwapperSelector.Secondary:
                    return Secondary;
                case SwapperSelector.DefaultSelector:
                    return DefaultSelector;
            }
            return null;
        }

        /// <summary>
        /// Defines the selector in which the given <see cref="System.Windows.DependencyObject">DependencyObject</see> should be placed.
        /// </summary>
        /// <param name="o">DependencyObject.</param>
        protected virtual void DefineSelector(DependencyObject o, bool itemAdd)
        {
            // After a pane change the views must be refreshed so each filter re-evaluates the
            // item's attached Selector.
            if (!itemAdd)
            {
                //Triggers the re-evaluate of properties Primary and Secondary
                _primaryView.Refresh();
                _secondaryView.Refresh();
            }

            // On add, a pane that reports no items selects index 0. After a move, a pane left with
            // exactly one item selects it.
            if ((Primary.Items.Count == 0 & itemAdd) || (Primary.Items.Count == 1 && !itemAdd))
            {
                Primary.SelectedIndex = 0;
            }

            if ((Secondary.Items.Count == 0 & itemAdd) || (Secondary.Items.Count == 1 && !itemAdd))
            {
                Secondary.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Initializes the events.
        /// </summary>
        protected void InitializeEvent()
        {
            // Both mouse-down and focus on any selector set ActiveSwapper through
            // SelectorGotFocus. All three selectors must already exist.
            Primary.MouseLeftButtonDown += new MouseButtonEventHandler(SelectorGotFocus);
            Primary.GotFocus += new RoutedEventHandler(SelectorGotFocus);

            Secondary.MouseLeftButtonDown += new MouseButtonEventHandler(SelectorGotFocus);
            Secondary.GotFocus += new RoutedEventHandler(SelectorGotFocus);

            DefaultSelector.MouseLeftButtonDown += new MouseButtonEventHandler(SelectorGotFocus);
            DefaultSelector.GotFocus += new RoutedEventHandler(SelectorGotFocus);

            // Clicks on the control itself are resolved through the logical tree from the original
            // source.
            MouseLeftButtonDown += new MouseButtonEventHandler(SelectorGotFocus);
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// The value defense to the CoerceValueCallBack.
        /// </summary>
        /// <param name="d">DependencyProperty</param>
        /// <param name="value">Value</param>
        /// <returns>object</returns>
        private static object ActiveSwapperCoerceValue(DependencyObject d, object value)
        {
            // Current is not a pane. Requesting it keeps the existing value.
            SwapperSelector actualSelector = (SwapperSelector)value;
            if (actualSelector != SwapperSelector.Current )
            {
                return value;
            }
            else
                //keep the old value. new swapper can not be Current.
                return (SwapperSelector)d.GetValue(ActiveSwapperProperty);
        }

        /// <summary>
        /// Defines what information should be returned when event is triggered.
        /// </summary>
        /// <param name="d">DependencyProperty</param>
        /// <param name="e">DependancyPropertyChangedEventArgs</param>
        private static void ActiveSwapperPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DoubleSelector component = d as DoubleSelector;
            if (component != null)
            {
                object newSelectedItem = null;
                object oldSelectedItem = null;
                // RemovedItems holds the other pane's selection rather than that of the previous
                // ActiveSwapper value. Primary pairs with Secondary, DefaultSelector pairs with
                // Secondary, and Secondary pairs with Primary. Each list holds exactly one entry,
                // even when that entry is null.
                if ((SwapperSelector)e.NewValue == SwapperSelector.Primary)
                {
                    newSelectedItem = component.Primary.SelectedItem;
                    oldSelectedItem = component.Secondary.SelectedItem;
                }
                else
                {
                    if ((SwapperSelector)e.NewValue == SwapperSelector.DefaultSelector)
                    {
                        newSelectedItem = component.DefaultSelector.SelectedItem;
                        oldSelectedItem = component.Secondary.SelectedItem;
                    }
                    else
                    {
                        newSelectedItem = component.Secondary.SelectedItem;
                        oldSelectedItem = component.Primary.SelectedItem;
                    }
                }

                SelectionChangedEventArgs newSc = new SelectionChangedEventArgs(ActiveItemChangedEvent, new List<object> { oldSelectedItem }, new List<object> { newSelectedItem });
                newSc.Source = component;
                component.OnActiveItemChanged(newSc);
            }
        }


        /// <summary>
        /// Method called when the size (primary or secondary) properties are changed. Calls the OnSizeChanged method.
        /// </summary>
        /// <param name="d">DependencyObject</param>
        /// <param name="e">DependancyPropertyChangedEventArgs</param>
        private static void SizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback is registered only on DoubleSelector properties, so the cast always
            // succeeds.
            DoubleSelector component = (DoubleSelector)d;
            component.OnSizeChanged();
        }

        /// <summary>
        /// Method called when the size (primary or secondary) properties are changed.
        /// </summary>
        abstract protected void OnSizeChanged();

        /// <summary>
        /// Static method that defines which <see cref="System.Windows.Controls.Primitives.Selector">Selector</see> the given element should use.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Calls the DefineSelector method if the <see cref="System.Windows.DependencyObject">DependencyObject</see> was a child of the class.
        /// </para>
        /// </remarks>
        /// <param name="d">DependencyObject containing the value.</param>
        /// <param name="e">DependancyPropertyChangedEventArgs.</param>
        private static void StaticDefineSelector(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Items that are not logical children of a DoubleSelector, such as items not yet
            // added, are ignored.
            DependencyObject parent = LogicalTreeHelper.GetParent(d);
            DoubleSelector dSelector = parent as DoubleSelector;
            if (dSelector != null && e.NewValue != e.OldValue)
            {
                dSelector.DefineSelector(d, e.OldValue == null); //If e.Old value == null, we added an item and not modified it's selector.
            }
        }

        #region Filters

        /// <summary>
        /// Filter used to create the view for the primary <see cref="System.Windows.Controls.Primitives.Selector">Selector</see>.
        /// </summary>
        /// <param name="o">Object.</param>
        /// <returns>bool</returns>
        protected bool PrimaryFilter(object o)
        {
            // Items that are not DependencyObjects, and items whose Selector is Current or
            // DefaultSelector, appear in neither pane.
            DependencyObject d = o as DependencyObject;
            return (d != null) && (GetSelector(d) == SwapperSelector.Primary);
        }

        /// <summary>
        /// Filter used to create the view for the secondary <see cref="System.Windows.Controls.Primitives.Selector">Selector</see>.
        /// </summary>
        /// <param name="o">Object.</param>
        /// <returns>bool</returns>
        protected bool SecondaryFilter(object o)
        {
            DependencyObject d = o as DependencyObject;
            return (d != null) && (GetSelector(d) == SwapperSelector.Secondary);
        }

        /// <summary>
        /// Filter deciding whether an item should be in the ItemsSource (nothing) or not.
        /// </summary>
        /// <param name="o">Object.</param>
        /// <returns>bool</returns>
        protected bool NoItemFilter(object o)
        {
            return false;
        }

        /// <summary>
        /// Filter deciding whether an item should be in the ItemsSource.
        /// </summary>
        /// <param name="o">Object.</param>
        /// <returns>bool</returns>
        protected bool AllItemFilter(object o)
        {
            return true;
        }

        #endregion

        #endregion
        
        #region Event Handlers

        /// <summary>
        /// First matches e.Source against the three selectors, then searches the logical tree from
        /// OriginalSource. The second step can set ActiveSwapper again. The guard keeps focus
        /// events raised during either step from re-entering.
        /// </summary>
        private void SelectorGotFocus(object sender, RoutedEventArgs e)
        {
            if (!this._isChangingFocus)
            {
                this._isChangingFocus = true;
                try
                {
                    if (e.Source == Primary)
                    {
                        PrimaryGotFocus(sender, e);
                    }
                    else if (e.Source == Secondary)
                    {
                        SecondaryGotFocus(sender, e);
                    }
                    else if (e.Source == DefaultSelector)
                    {
                        DefaultGotFocus(sender, e);
                    }

                    FrameworkElement fEl = e.OriginalSource as FrameworkElement;
                    if (fEl != null)
                    {
                        if (IsLogicalAncestorOf(fEl, Primary))
                        {
                            PrimaryGotFocus(sender, e);
                        }
                        else if (IsLogicalAncestorOf(fEl, Secondary))
                        {
                            SecondaryGotFocus(sender, e);
                        }
                        else if (IsLogicalAncestorOf(fEl, DefaultSelector))
                        {
                            DefaultGotFocus(sender, e);
                        }
                    }
                }
                finally
                {
                    this._isChangingFocus = false;
                }
            }
        }

        /// <summary>
        /// Depth-first search over the logical children of ancestor. Returns true when child is
        /// found anywhere below it, and visits every node even after a match.
        /// </summary>
        private bool IsLogicalAncestorOf(FrameworkElement ancestor, FrameworkElement child)
        {
            bool rslt = false;
            System.Collections.IEnumerable oEnum = LogicalTreeHelper.GetChildren(ancestor);
            foreach (Object obj in oEnum)
            {
                if (obj == child)
                {
                    rslt = true;
                }
                else
                {
                    FrameworkElement fEl = obj as FrameworkElement;
                    if (fEl != null)
                    {
                        rslt = rslt || IsLogicalAncestorOf(fEl, child);
                    }
                }
            }

            return rslt;
        }

        private void PrimaryGotFocus(object sender, RoutedEventArgs e)
        {
        	ActiveSwapper = SwapperSelector.Primary;
        }

        private void SecondaryGotFocus(object sender, RoutedEventArgs e)
        {
        	ActiveSwapper = SwapperSelector.Secondary;
        }

        private void DefaultGotFocus(object sender, RoutedEventArgs e)
        {
            ActiveSwapper = SwapperSelector.DefaultSelector;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Convert the Swapper Current to Active.
        /// </summary>
        /// <param name="swapper">Selector</param>
        /// <returns>Selector</returns>
        private SwapperSelector CurrentToActive(SwapperSelector swapper)
        {
            // ActiveSwapper is coerced never to be Current, so the result is never Current.
            if (swapper == SwapperSelector.Current)
                return ActiveSwapper;
            else
                return swapper;
        }

        #endregion
    }
}
