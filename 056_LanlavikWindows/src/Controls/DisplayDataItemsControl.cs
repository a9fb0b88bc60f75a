namespace Lanlavik.Windows.Controls
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading;
    using Lanlavik.ComponentModel;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Media;
    using Lanlavik.Windows.Themes;
    using Microsoft.Windows.Controls;
    using Action = System.Action;
    using DataGrid = Microsoft.Windows.Controls.DataGrid;
    using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;
    using DataGridSelectionMode = Microsoft.Windows.Controls.DataGridSelectionMode;

    /// <summary>
    /// Data grid that can also display its items as images through an internal list view.
    /// </summary>
    public class DisplayDataItemsControl : ExtendedDataGrid
    {
        /// <summary>
        /// the variable to check if the selection changed
        /// </summary>
        private bool _selectionChanging;
        private System.Windows.Controls.ToolTip _tooltip;
        /// <summary>
        /// the internal listview
        /// </summary>
        private ExtendedListView _internalListView;
        /// <summary>
        /// The item image binding
        /// </summary>
        private System.Windows.Data.Binding _imagePathBinding = null;
        /// <summary>
        /// The item image title binding
        /// </summary>
        private System.Windows.Data.Binding _imageTitleBinding = null;

        private System.Nullable<bool> _oldCanUserAddRows = null;

        /// <summary>
        /// data grid view mode is changing
        /// </summary>
        private bool _viewModeChanging = false;

        /// <summary>
        /// If the list view items source is connected or not.
        /// </summary>
        public static bool IsListViewItemsSourceConnected = false;

        /// <summary>
        /// Indicates whether the ItemsChanged event is occuring to reset (clear) the items (for Selection).
        /// </summary>
        private bool _itemsChangedReset = false;

        /// <summary>
        /// Indicates if the listview is loaded or not
        /// </summary>
        private bool _isListViewLoaded = false;

        /// <summary>
        /// The is selected attached property
        /// </summary>
        public static readonly DependencyProperty IsMultipleSelectedItemProperty = DependencyProperty.RegisterAttached(
            "IsMultipleSelectedItem",
            typeof(bool),
            typeof(DisplayDataItemsControl),
            new FrameworkPropertyMetadata(false));

        /// <summary>
        /// The path of the item visibility
        /// </summary>
        private string _visibleItemPath;

        /// <summary>
        /// Dispatcher operation used to scroll into selected item
        /// </summary>
        private DispatcherOperation _scrollIntoSelectedItemDispatcher;

        /// <summary>
        /// The list view item under the mouse when the left button is pressed.
        /// </summary>
        private static System.Windows.Controls.ListViewItem _listViewItemOver;

        // init : instanciate resources
        #region Init & new property

        /// <summary>
        /// Initializes static members of the DisplayDataItemsControl class.
        /// </summary>
        static DisplayDataItemsControl()
        {
            System.Type ddictype = typeof(DisplayDataItemsControl);

            ExtendedDataGrid.ViewModeProperty.OverrideMetadata(ddictype, new FrameworkPropertyMetadata(ViewMode_Changed));

            //// changes the default selection mode for a listview
            DataGrid.SelectionModeProperty.OverrideMetadata(ddictype, new FrameworkPropertyMetadata(System.Windows.Controls.DataGridSelectionMode.Extended));
        }

        /// <summary>
        /// Initializes a new instance of the DisplayDataItemsControl class.
        /// </summary>
        public DisplayDataItemsControl()
        {
            this.Loaded += new RoutedEventHandler(this.DisplayDataItemsControl_Loaded);
        }


        private void DisplayDataItemsControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.ChangeGroupStyle();
        }

        // Methods

        /// <summary>
        /// When the mouse wheel is used, updates the anchor of the list view if the selected item has a container.
        /// </summary>
        /// <param name="e">
        /// instance containing the event data
        /// </param>
        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            Requires.NotNull(e, "e");
            base.OnPreviewMouseWheel(e);
            if (this.SelectedItem != null && e.Handled == false)
            {
                // The anchor is updated only when the selected item has a generated container,
                // since virtualized items may not have one.
                ListBoxItem item = this.InternalListView.ItemContainerGenerator.ContainerFromItem(this.SelectedItem) as ListBoxItem;
                if (item != null)
                {
                    this.InternalListView.UpdateAnchor();
                }
            }
        }

        /// <summary>
        /// In image view mode, moves the keyboard focus to the selected item of the list view.
        /// </summary>
        /// <param name="e">
        /// event args concerning the focus change
        /// </param>
        protected override void OnGotKeyboardFocusInternal(KeyboardFocusChangedEventArgs e)
        {
            if (IsImageViewMode(this.ViewMode))
            {
                if (this.SelectedItem != null)
                {
                    // Bring the selection into the viewable area.
                    ListBoxItem selectedIcon = this.InternalListView.ItemContainerGenerator.ContainerFromItem(this.SelectedItem) as ListBoxItem;
                    if (selectedIcon != null)
                    {
                        selectedIcon.BringIntoView();
                        this.InternalListView.UpdateAnchor();
                        selectedIcon.Focus();
                    }
                    else
                    {
                        // When the container is not generated yet, the focus move is retried at
                        // Loaded priority; if it is still missing then, nothing happens.
                        this.Dispatcher.BeginInvoke(
                            new Action(() =>
                            {
                                selectedIcon = this.InternalListView.ItemContainerGenerator.ContainerFromItem(this.SelectedItem) as ListBoxItem;

                                if (selectedIcon != null)
                                {
                                    selectedIcon.BringIntoView();
                                    this.InternalListView.UpdateAnchor();
                                    selectedIcon.Focus();
                                }
                            }),
                            DispatcherPriority.Loaded);
                    }
                }
            }
            else
            {
                base.OnGotKeyboardFocusInternal(e);
            }
        }

        /// <summary>
        /// Adds an item on the selected items.
        /// </summary>
        /// <param name="item">value to add</param>
        /// <param name="needRefreshAll">indicating if the selected items need to complete refresh</param>
        /// <returns>a value that indicates if the item has added. maybe no because the item is already exists in selected items collection.</returns>
        protected sealed override bool RealSelectedItemsAdd(object item, bool needRefreshAll = true)
        {
            bool res = base.RealSelectedItemsAdd(item, needRefreshAll);

            // The attached flag is set only on existing containers, so an item whose container is
            // generated later keeps the flag's default value of false.
            if (res && IsImageViewMode(this.ViewMode) && item != null)
            {
                System.Windows.DependencyObject container = this.InternalListView.ItemContainerGenerator.ContainerFromItem(item);
                if (container != null)
                {
                    SetIsMultipleSelectedItem(container, true);
                }
            }

            return res;
        }

        /// <summary>
        /// Remove an item from selecteditems
        /// </summary>
        /// <param name="item">value to remove</param>
        /// <returns>indicating if remove is done</returns>
        protected sealed override bool RealSelectedItemsRemove(object item)
        {
            bool res = base.RealSelectedItemsRemove(item);
            if (res && IsImageViewMode(this.ViewMode) && item != null)
            {
                // The container is found by index here rather than by item, so an item no longer
                // in Items has no container to update.
                int index = this.Items.IndexOf(item);
                if (index != -1)
                {
                    System.Windows.DependencyObject container = this.InternalListView.ItemContainerGenerator.ContainerFromIndex(index);
                    if (container != null)
                    {
                        SetIsMultipleSelectedItem(container, false);
                    }
                }
            }

            return res;
        }

        #endregion

        #region Image

        /// <summary>
        /// Gets the content image
        /// </summary>
        public System.Windows.Controls.Image ContentImage
        {
            get
            {
                // A new Image is built on each read, all sharing the same tooltip instance; the
                // source binding is added only when ImagePathBinding is set.
                System.Windows.Controls.Image image = new System.Windows.Controls.Image() { ToolTip = this._tooltip };
                if (this._imagePathBinding != null)
                {
                    image.SetBinding(System.Windows.Controls.Image.SourceProperty, this._imagePathBinding);
                }
                return image;
            }
        }

        /// <summary>
        /// Gets the content title image
        /// </summary>
        public FrameworkElement ContentTitleImage
        {
            get
            {
                ExtendedTextBlock textblock = new ExtendedTextBlock() { TextAlignment = TextAlignment.Left, TextWrapping = TextWrapping.WrapWithOverflow, TextTrimming = TextTrimming.CharacterEllipsis };

                // The title height is capped for each image size; in Touch or any other mode it
                // has no cap.
                if (string.Equals(this.ViewMode.Id, "ImageWithSmallSize", StringComparison.Ordinal))
                {
                    textblock.MaxHeight = 30;
                }
                else if (string.Equals(this.ViewMode.Id, "ImageWithNormalSize", StringComparison.Ordinal))
                {
                    textblock.MaxHeight = 36;
                }
                else if (string.Equals(this.ViewMode.Id, "ImageWithLargeSize", StringComparison.Ordinal))
                {
                    textblock.MaxHeight = 44;
                }

                if (this._imageTitleBinding != null)
                {
                    textblock.SetBinding(System.Windows.Controls.TextBlock.TextProperty, this._imageTitleBinding);
                }
                return textblock;
            }
        }

        /// <summary>
        /// Gets the <see cref="InternalListView"/>.
        /// </summary>
        internal ExtendedListView InternalListView
        {
            get
            {
                // The list view is resolved lazily from the template, so this can still return
                // null before the template and its scroll viewer exist.
                if (this._internalListView == null)
                {
                    this.InitializeFromTemplate();
                }
                return this._internalListView;
            }
        }

        /// <summary>
        /// Initializes based on the template.
        /// </summary>
        private void InitializeFromTemplate()
        {
            if (this.Template != null)
            {
                if (this.InternalScrollViewer != null)
                {
                    this.InitializeFromTemplateScrollViewer();
                }
            }
        }

        /// <summary>
        /// Initialize from template scroll viewer.
        /// </summary>
        private void InitializeFromTemplateScrollViewer()
        {
            this._internalListView = this.InternalScrollViewer.Template.FindName("PART_ListView", this.InternalScrollViewer) as ExtendedListView;

            // If the part is missing and the scroll viewer has not loaded yet, the lookup is
            // retried once it loads; otherwise the list view is assumed to be present.
            if (this._internalListView == null && !this.InternalScrollViewer.IsLoaded)
            {
                this.InternalScrollViewer.Loaded += new RoutedEventHandler(this.scrollViewer_Loaded);
            }
            else
            {
                if (!DesignModeHelper.IsInDesignMode)
                {
                    // desallocate event
                    this._internalListView.MouseDoubleClick -= new MouseButtonEventHandler(this.listView_MouseDoubleClick);

                    // allocate event
                    this._internalListView.MouseDoubleClick += new MouseButtonEventHandler(this.listView_MouseDoubleClick);
                }

                if (IsImageViewMode(this.ViewMode))
                {
                    this.LoadListView();
                    this.SynchronizeSelectedItems();
                }
            }
        }

        /// <summary>
        /// Synchronize selected items of list view with selected items of datagrid.
        /// </summary>
        private void SynchronizeSelectedItems()
        {
            // Whichever side already has a selection wins: a grid selection is pushed to the list
            // view, otherwise the list view selection is pulled into the grid.
            if (this.SelectedItems.Count > 0)
            {
                this.SynchronizeSelectedItemsToListView();
            }
            else
            {
                this.SynchronizeSelectedItemsToDataGrid();
            }
        }

        /// <summary>
        /// scroll viewer loaded.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">args</param>
        private void scrollViewer_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler detaches itself, so the lookup runs once for each load it waits on.
            this.InternalScrollViewer.Loaded -= new RoutedEventHandler(this.scrollViewer_Loaded);

            this.InitializeFromTemplateScrollViewer();
        }

        #endregion

        /// <summary>
        /// Occurs when the internal listview has a double click
        /// </summary>
        public event EventHandler ImageDoubleClick;

        /// <summary>
        /// Images double click.
        /// </summary>
        /// <param name="e">
        /// the instance containing the event data
        /// </param>
        protected void OnImageDoubleClick(EventArgs e)
        {
            if (this.ImageDoubleClick != null)
            {
                this.ImageDoubleClick(this, e);
            }
        }

        /// <summary>
        /// list view mouse double click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">args</param>
        private void listView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ExtendedListView listView = (ExtendedListView)sender;

            // A double click counts only on an image and not on a BulletChrome under the pointer,
            // so clicks on the check bullet do not raise ImageDoubleClick.
            if (e.MouseDevice.Target is System.Windows.Controls.Image && !(listView.InputHitTest(e.GetPosition(listView)) is Microsoft.Windows.Themes.BulletChrome))
            {
                this.OnImageDoubleClick(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Occurs when the plus of the internal listview is clicked
        /// </summary>
        public event EventHandler AddingItemClick;

        /// <summary>
        /// Adding item click
        /// </summary>
        /// <param name="e">
        /// the instance containing the event data
        /// </param>
        protected void OnAddingItemClick(EventArgs e)
        {
            if (this.AddingItemClick != null)
            {
                this.AddingItemClick(this, e);
            }
        }

        /// <summary>
        /// Raises the System.Windows.Controls.ItemsControl.ItemsChanged event.
        /// </summary>
        /// <param name="e">Holds information about the changed items.</param>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            Requires.NotNull(e, "e");
            // The flag is cleared in finally, so a failing base call cannot leave later selection
            // changes wrongly treated as part of a reset.
            this._itemsChangedReset = true;
            try
            {
                base.OnItemsChanged(e);
            }
            finally
            {
                this._itemsChangedReset = false;
            }
            // An added item in an image mode raises AddingItemClick, but only after load and once
            // a view mode is set.
            if (this.IsLoaded && this.ViewMode != null)
            {
                if (e.Action == NotifyCollectionChangedAction.Add && IsImageViewMode(this.ViewMode))
                {
                    this.OnAddingItemClick(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the View mode. Use this mode with predefinied style, for example: ImageWithSmallSize, ImageWithNormalSize, ImageWithLargeSize. You can add templates to you style.
        /// </summary>
        public DisplayDataMode ViewMode
        {
            get { return (DisplayDataMode)this.GetValue(ViewModeProperty); }
            set { this.SetValue(ViewModeProperty, value); }
        }

        /// <summary>
        /// Handles changing of the View mode.
        /// </summary>
        /// <param name="sender">
        /// The <see cref="DependencyObject"/> that triggered this event.
        /// </param>
        /// <param name="e">
        /// Arguments associated with this event.
        /// </param>
        private static void ViewMode_Changed(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            DisplayDataItemsControl ddic = (DisplayDataItemsControl)sender;
            DisplayDataMode NewViewMode = (DisplayDataMode)e.NewValue;
            DisplayDataMode OldViewMode = (DisplayDataMode)e.OldValue;

            // View mode activated, our own events must no be raised
            ddic._viewModeChanging = true;

            try
            {
                ExtendedListView listView = ddic.InternalListView;

                if (listView != null)
                {
                    // Any pending add or edit is cancelled before the views are swapped, so an
                    // open row edit does not outlive the view that started it.
                    IEditableCollectionView cv = ddic.Items;
                    if (cv.IsAddingNew)
                    {
                        cv.CancelNew();
                    }
                    if (cv.IsEditingItem)
                    {
                        cv.CancelEdit();
                    }
                }

                // changing to an image mode
                if (IsImageViewMode(NewViewMode))
                {
                    // The list view is loaded and CanUserAddRows is saved only when coming from a
                    // non-image mode; switching between two image sizes must not overwrite the
                    // saved value with the forced false.
                    if (!IsImageViewMode(OldViewMode))
                    {
                        // loading the listview : it will be set as it is synchronized with the collection view
                        ddic.LoadListView();
                        ddic._oldCanUserAddRows = ddic.CanUserAddRows;
                    }

                    if (listView != null)
                    {
                        // NB : if we load listView, we consider it as new Synchronized selected items when load listview
                        // so synchronization to listview is done twice : it's not problem because the algorithm ensures
                        // correct synchronization
                        ddic.SynchronizeSelectedItemsToListView();
                    }

                    // when showing images, the selected item is separately handled
                    ddic.IsSynchronizedWithCurrentItem = false;

                    ddic.CanUserAddRows = false;

                    // hide footer
                    if (ddic.FooterDescription != null)
                    {
                        ddic.FooterDescription.Visibility = Visibility.Collapsed;
                    }

                    // Bring the selection into the viewable area.
                    ddic.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            if (ddic.SelectedItem != null)
                            {
                                ddic.InternalListView.ScrollIntoView(ddic.SelectedItem);
                            }
                        }),
                        DispatcherPriority.Loaded);
                }
                else
                {
                    // The selection handler is detached before the bindings are cleared below, so
                    // clearing ItemsSource cannot push an empty selection into the grid.
                    ddic.UnloadListView();

                    ddic.IsSynchronizedWithCurrentItem = true;
                    ddic.SynchronizeSelectedItemsToDataGrid();

                    // CanUserAddRows is restored only if an image mode saved it earlier, so a
                    // first switch that never entered an image mode keeps the current value.
                    if (ddic._oldCanUserAddRows != null)
                    {
                        ddic.CanUserAddRows = ddic._oldCanUserAddRows.Value;
                    }

                    // show footer
                    if (ddic.FooterDescription != null)
                    {
                        ddic.FooterDescription.Visibility = Visibility.Visible;
                    }

                    // Clear the ItemsSource & set the SelectionMode
                    // reset values to default values for saving useless RAM
                    if (listView != null)
                    {
                        listView.ClearValue(System.Windows.Controls.ItemsControl.ItemsSourceProperty);
                        listView.ClearValue(System.Windows.Controls.ListBox.SelectionModeProperty);
                    }

                    if (ddic.SelectedItem != null)
                    {
                        ddic.ScrollIntoSelectedItem();
                    }
                }

                // reload group style as changed
                if (ddic.IsLoaded)
                {
                    ddic.ChangeGroupStyle();
                }
            }
            finally
            {
                ddic._viewModeChanging = false;
            }
        }

        /// <summary>
        /// Sets the selected items from the listview selected items
        /// </summary>
        private void SynchronizeSelectedItemsToDataGrid()
        {
            if (this._internalListView != null)
            {
                bool callerSelectedItemsUpdating = this.IsUpdatingSelectedItems;
                if (!callerSelectedItemsUpdating)
                {
                    this.BeginUpdateSelectedItems();
                }
                try
                {
                    // add new selected items
                    foreach (object item in this._internalListView.SelectedItems)
                    {
                        // This only adds items and never removes them, so any grid selections the
                        // list view lacks are kept.
                        if (!this.SelectedItems.Contains(item))
                        {
                            this.SelectedItems.Add(item);
                        }
                    }
                }
                finally
                {
                    if (!callerSelectedItemsUpdating)
                    {
                        this.EndUpdateSelectedItemsInternal();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the selected items from the datagrid selected items
        /// </summary>
        private void SynchronizeSelectedItemsToListView()
        {
            if (this._internalListView != null)
            {
                // SelectedItem is set first so that in single mode the list view matches the grid;
                // the loop below then adds and removes items for multi-selection.
                this._internalListView.SelectedItem = this.SelectedItem;

                // Add and remove items in the InternalListView selection to match the DataGrid selection
                foreach (object value in this.Items)
                {
                    if (!this._internalListView.SelectedItems.Contains(value) && this.SelectedItems.Contains(value))
                    {
                        this._internalListView.SelectedItems.Add(value);
                    }

                    if (this._internalListView.SelectedItems.Contains(value) && !this.SelectedItems.Contains(value))
                    {
                        this._internalListView.SelectedItems.Remove(value);
                    }
                }
            }
        }

        /// <summary>
        /// Load listview
        /// </summary>
        private void LoadListView()
        {
            if (!this._isListViewLoaded && this._internalListView != null)
            {
                // don't put it AFTER ItemsSource & SelectionMode affectation,
                // otherwise selection event will be called and can modify Selected[Item|Items] values and data
                this._isListViewLoaded = true;

                this._internalListView.SelectionChanged += new SelectionChangedEventHandler(this.ListView_SelectionChanged);

                // The list view selection mode follows the grid's mode through the converter, so
                // changing the grid mode updates the image view as well.
                Binding b = new Binding(DataGrid.SelectionModeProperty.Name) { Source = this, Converter = new DisplayDataItemsControlSelectionModeConverter() };
                this._internalListView.SetBinding(System.Windows.Controls.ListBox.SelectionModeProperty, b);
                b = new Binding(System.Windows.Controls.ItemsControl.ItemsSourceProperty.Name) { Source = this };
                this._internalListView.SetBinding(System.Windows.Controls.ItemsControl.ItemsSourceProperty, b);
            }
        }

        /// <summary>
        /// Unload listview
        /// </summary>
        private void UnloadListView()
        {
            // Only the handler is detached; the bindings stay until ViewMode_Changed clears them.
            if (this._isListViewLoaded && this._internalListView != null)
            {
                // don't put it BEFORE ItemsSource & SelectionMode desallocation,
                // otherwise selection event will be called and can modify Selected[Item|Items] values and data
                this._internalListView.SelectionChanged -= new SelectionChangedEventHandler(this.ListView_SelectionChanged);

                this._isListViewLoaded = false;
            }
        }

        /// <summary>
        /// Gets or sets the image path binding
        /// </summary>
        public Binding ImagePathBinding
        {
            get { return this._imagePathBinding; }
            set
            {
                if (this._imagePathBinding != value)
                {
                    if (value != null)
                    {
                        // Any converter already on the assigned binding is replaced, so the path
                        // is always converted to an image source.
                        value.Converter = new ImageSourceConverter();
                    }

                    this._imagePathBinding = value;
                }
            }
        }

        /// <summary>
        /// Reads the attached property IsMultipleSelectedItem from the given DependencyObject.
        /// </summary>
        /// <param name="obj">The DependencyObject to read the attached property from.</param>
        /// <returns>The value of the attached property filter.</returns>
        public static bool GetIsMultipleSelectedItem(DependencyObject obj)
        {
            Requires.NotNull(obj, "obj");
            return (bool)obj.GetValue(IsMultipleSelectedItemProperty);
        }

        /// <summary>
        /// Writes the attached property IsMultipleSelectedItem to the given DependencyObject
        /// </summary>
        /// <param name="obj">The DependencyObject to write the the attached property IsMultipleSelectedItem to</param>
        /// <param name="value">IsMultipleSelectedItem value to set</param>
        public static void SetIsMultipleSelectedItem(DependencyObject obj, bool value)
        {
            Requires.NotNull(obj, "obj");
            obj.SetValue(IsMultipleSelectedItemProperty, value);
        }

        /// <summary>
        /// Gets or sets the path of the property (eg : IsVisible)(type of the propertie : Visibility or bool) to hide or show the item in the datagrid.
        /// </summary>
        public string VisibleItemPath
        {
            get
            {
                return this._visibleItemPath;
            }

            set
            {
                if (value == null)
                {
                    // Null is rejected; an empty string is accepted and shows every item, as
                    // FilterContains returns true for it.
                    throw new NullReferenceException("VisibleItemPath is null");
                }

                if (this._visibleItemPath != value)
                {
                    this._visibleItemPath = value;
                    IVisibleItemPathSource vpsource = this.ItemsSource as IVisibleItemPathSource;
                    if (vpsource != null)
                    {
                        // A changed path attaches the filter delegate to the current source and
                        // refreshes it.
                        vpsource.VisibilityFilter = this.FilterContains;
                        vpsource.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="T:System.Windows.Controls.ItemsControl.ItemsSourceChanged"/> event.
        /// </summary>
        /// <param name="oldValue">Information about the previous collection.</param>
        /// <param name="newValue">Information about the new collection.</param>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);

            IVisibleItemPathSource source = oldValue as IVisibleItemPathSource;
            if (source != null)
            {
                // The filter is detached from the old source, so it no longer calls back into this
                // control.
                source.VisibilityFilter = null;
                source.Refresh();
            }

            source = newValue as IVisibleItemPathSource;
            if (source != null)
            {
                // only if the VisiblePath is set
                if (!string.IsNullOrEmpty(this.VisibleItemPath))
                {
                    source.VisibilityFilter = this.FilterContains;
                    source.Refresh();
                }
            }
        }

        /// <summary>
        /// Gets or sets the image title binding.
        /// </summary>
        public System.Windows.Data.Binding ImageTitleBinding
        {
            get { return this._imageTitleBinding; }
            set { this._imageTitleBinding = value; }
        }

        internal static bool IsImageViewMode(DisplayDataMode viewMode)
        {
            // A null mode counts as row view, and only these four ids count as image modes; the
            // ids are compared case-sensitively.
            return viewMode != null &&
                (string.Equals(viewMode.Id, "ImageWithSmallSize", StringComparison.Ordinal) ||
                string.Equals(viewMode.Id, "ImageWithNormalSize", StringComparison.Ordinal) ||
                string.Equals(viewMode.Id, "ImageWithLargeSize", StringComparison.Ordinal) ||
                string.Equals(viewMode.Id, "Touch", StringComparison.Ordinal));
        }

        /// <summary>
        /// Processes Right, Left, Up and Down keys for navigation during KeyDown.
        /// </summary>
        /// <param name="e">
        /// State information and event source associated with a keyboard event related to KeyDown or KeyUp.
        /// </param>
        protected internal override void OnNavigateKeyDown(KeyEventArgs e)
        {
            // In image modes arrow navigation is left to the list view and the grid does none.
            if (!IsImageViewMode(this.ViewMode))
            {
                base.OnNavigateKeyDown(e);
            }
        }

        /// <summary>
        /// Handles instances where the style of this element changes; updates input bindings as needed.
        /// </summary>
        /// <param name="oldStyle">
        /// The previous style setting of this element.
        /// </param>
        /// <param name="newStyle">
        /// The new style setting of this element.
        /// </param>
        protected override void OnStyleChanged(Style oldStyle, Style newStyle)
        {
            // A new style brings a new template, so the old list view is unhooked and forgotten;
            // the next InternalListView read resolves it again.
            if (this._internalListView != null)
            {
                this._internalListView.MouseDoubleClick -= new MouseButtonEventHandler(this.listView_MouseDoubleClick);

                this.UnloadListView();

                this._internalListView = null;
            }

            base.OnStyleChanged(oldStyle, newStyle);
        }

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.InitializeFromTemplate();
            // The tooltip is built only when tooltips are enabled at template time; if not,
            // Columns_CollectionChanged finds no tooltip and adds no rows.
            if (System.Windows.Controls.ToolTipService.GetIsEnabled(this))
            {
                this.BuildToolTip();
            }

            // The handler is added on every template application, so applying the template again
            // adds another subscription.
            this.Columns.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(this.Columns_CollectionChanged);
        }

        /// <summary>
        /// Raises the System.Windows.Controls.Primitives.Selector.SelectionChanged
        /// event
        /// </summary>
        /// <param name="e">
        /// System.Windows.Controls.SelectionChangedEventArgs holding
        /// information about what changed in the selection
        /// </param>
        protected override void OnSelectionChanged(System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Requires.NotNull(e, "e");
            base.OnSelectionChanged(e);
            if (!this._selectionChanging && IsImageViewMode(this.ViewMode))
            {
                // The list view selection handler is detached while the list view is brought in
                // line with the grid, so these edits do not flow back into the grid; the finally
                // block always reattaches it, even on exceptions.
                this.UnloadListView();
                try
                {
                    switch (this.SelectionMode)
                    {
                        case DataGridSelectionMode.Extended:
                            // During a collection reset the grid's removed and added items are not
                            // copied to the list view; OnItemsChanged raises this flag around the
                            // base call.
                            if (!this._itemsChangedReset)
                            {
                                // remove from list view
                                foreach (object removed in e.RemovedItems)
                                {
                                    this.InternalListView.SelectedItems.Remove(removed);
                                }

                                // add to list view
                                foreach (object added in e.AddedItems)
                                {
                                    if (!this.InternalListView.SelectedItems.Contains(added))
                                    {
                                        this.InternalListView.SelectedItems.Add(added);
                                    }
                                }
                            }

                            break;

                        case DataGridSelectionMode.Single:
                            if (e.AddedItems.Count > 0)
                            {
                                this.InternalListView.SelectedItem = e.AddedItems[0];
                            }
                            else if (e.RemovedItems.Count > 0 && this.InternalListView.SelectedItem == e.RemovedItems[0])
                            {
                                this.InternalListView.SelectedItem = null;
                            }

                            break;

                        default:
                            // Any selection mode other than Extended or Single is rejected here so
                            // that a new mode cannot pass through silently unsynchronized.
                            throw new InvalidOperationException("New mode has been added to DataGridSelectionMode and should be managed !");
                    }
                }
                finally
                {
                    this.LoadListView();
                }
            }
        }

        /// <summary>
        /// Internal method used to scroll into the selected item
        /// </summary>
        protected override void ScrollIntoSelectedItemInternal()
        {
            if (!IsImageViewMode(this.ViewMode))
            {
                base.ScrollIntoSelectedItemInternal();
            }
            else if (IsImageViewMode(this.ViewMode) && this.InternalListView.IsLoaded && this.InternalListView.IsVisible)
            {
                // When the selected container already exists, the list view scrolls at once;
                // otherwise the scroll is deferred.
                ListViewItem selectedIconOld = this.SelectedIndex >= 0 ? (ListViewItem)this.InternalListView.ItemContainerGenerator.ContainerFromIndex(this.SelectedIndex) : null;

                if (selectedIconOld != null)
                {
                    this.InternalListView.ScrollIntoView(this.SelectedItem);
                }
                else
                {
                    if (this._scrollIntoSelectedItemDispatcher != null)
                    {
                        // Only the latest deferred scroll is kept; any pending one is aborted
                        // first, so rapid changes scroll once.
                        this._scrollIntoSelectedItemDispatcher.Abort();
                    }
                    this._scrollIntoSelectedItemDispatcher = this.Dispatcher.BeginInvoke(
                        new Action(() =>
                            {
                                this._scrollIntoSelectedItemDispatcher = null;

                                // The deferred scroll runs only if a vertical scroll bar is shown
                                // and the control is still visible when it executes.
                                if (this.InternalScrollHost != null && this.InternalScrollHost.ComputedVerticalScrollBarVisibility == Visibility.Visible && this.SelectedItem != null && this.IsVisible)
                                {
                                    this.InternalListView.ScrollIntoView(this.SelectedItem);
                                }
                            }),
                        DispatcherPriority.Background);
                }
            }
        }


        /// <summary>
        /// Remembers the list view item under the mouse before the left button press is processed.
        /// </summary>
        /// <param name="e">the instance containing the event data</param>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            Requires.NotNull(e, "e");
            if (IsImageViewMode(this.ViewMode))
            {
                // The ListViewItem under the pointer is found by walking up the visual tree, and
                // UpdateSelectedItem uses it to pick the clicked item as SelectedItem.
                DependencyObject original = (DependencyObject)e.OriginalSource;
                DisplayDataItemsControl._listViewItemOver = original as ListViewItem;
                // Only visuals are walked, since VisualTreeHelper.GetParent accepts Visual or
                // Visual3D elements.
                if (original is Visual)
                {
                    while (original != null && _listViewItemOver == null)
                    {
                        original = System.Windows.Media.VisualTreeHelper.GetParent(original);
                        if (DisplayDataItemsControl._listViewItemOver == null)
                        {
                            DisplayDataItemsControl._listViewItemOver = original as ListViewItem;
                        }
                    }
                }
            }

            base.OnPreviewMouseLeftButtonDown(e);
            if (e.Handled)
            {
                // A press handled lower down is not a selection click, so the remembered item is
                // dropped.
                DisplayDataItemsControl._listViewItemOver = null;
            }
        }


        /// <summary>
        /// Forgets the list view item under the mouse when the left button is released.
        /// </summary>
        /// <param name="e">the instance containing the event data</param>
        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            DisplayDataItemsControl._listViewItemOver = null;
        }

        /// <summary>
        /// Protected method with check arguments.
        /// </summary>
        /// <param name="e">the instance containing the event data</param>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // Manage navigation keys in image view mode.
            if (IsImageViewMode(this.ViewMode))
            {
                // Touch mode skips the custom navigation; only Delete is swallowed and everything
                // else goes to the base handling.
                if (this.ViewMode != null && string.Equals(this.ViewMode.Id, "Touch", StringComparison.Ordinal))
                {
                    // In touch mode the Delete key is marked as handled
                    if (e.Key == Key.Delete)
                    {
                        e.Handled = true;
                    }

                    base.OnPreviewKeyDown(e);

                    return;
                }

                this.NavigateTo(e);
            }

            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Navigate to a specific item (selection + bring in view)
        /// </summary>
        /// <param name="e">
        /// the instance containing the event data
        /// </param>
        private void NavigateTo(KeyEventArgs e)
        {
            ListBoxItem listViewItem = null;
            // The focused ListBoxItem is found by walking up from the key source; when there is
            // none, the key is not handled here.
            for (DependencyObject originalSource = e.OriginalSource as DependencyObject; listViewItem == null && originalSource != null; originalSource = System.Windows.Media.VisualTreeHelper.GetParent(originalSource))
            {
                listViewItem = originalSource as ListBoxItem;
            }

            if (listViewItem != null)
            {
                switch (e.Key)
                {
                    case Key.Left:

                        // if the item is the first of a line, select the end of the upper line
                        if (this.InternalListView.IsLeftmostItem(listViewItem))
                        {
                            if (!this.InternalListView.IsTopmostItem(listViewItem))
                            {
                                ListBoxItem nextItem = listViewItem.PredictFocus(FocusNavigationDirection.Up) as ListBoxItem;
                                this.InternalListView.MoveSelectionToLineEnd(nextItem);
                                e.Handled = true;
                            }
                        }

                        break;
                    case Key.Right:

                        // if the item is the last of a line, select the start of the under line
                        if (this.InternalListView.IsRightmostItem(listViewItem))
                        {
                            if (!this.InternalListView.IsBottommostItem(listViewItem))
                            {
                                ListBoxItem nextItem = listViewItem.PredictFocus(FocusNavigationDirection.Down) as ListBoxItem;
                                this.InternalListView.MoveSelectionToLineStart(nextItem);
                                e.Handled = true;
                            }
                            else
                            {
                                // prevent selecting addingitem item then last item instead of last item ...
                                e.Handled = true;
                            }
                        }
                        else if (this.InternalListView.ItemContainerGenerator.IndexFromContainer(listViewItem) == this.Items.Count - 1)
                        {
                            // prevent selecting addingitem item then last item instead of last item ...
                            e.Handled = true;
                        }

                        break;
                    case Key.Home:

                        // select the first item
                        if ((e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                        {
                            // Ctrl+Home focuses the item of index 0, bringing it into view first
                            // when it has no container yet.
                            this.FocusItemAt(0);

                            // Set the anchor (selection start point) only if Shift is not pressed.
                            if ((e.KeyboardDevice.Modifiers & ModifierKeys.Shift) != ModifierKeys.Shift)
                            {
                                // Without Shift the anchor and current item move, so the jump
                                // starts a new selection; with Shift the old anchor is kept so the
                                // range extends.
                                this.InternalListView.UpdateAnchor();

                                // MoveCurrentToFirst() will trigger SelectedItem binding update
                                this.Items.MoveCurrentToFirst();
                            }

                            e.Handled = true;
                        }
                        else
                        {
                            // select the item on the left.
                            this.InternalListView.MoveSelectionToLineStart(listViewItem);
                            e.Handled = true;
                        }

                        break;
                    case Key.End:

                        // select the last item
                        if ((e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                        {
                            // Ctrl+End does the same with the last index, which is -1 on an empty
                            // list.
                            this.FocusItemAt(this.Items.Count - 1);

                            // Set the anchor (selection start point) only if Shift is not pressed.
                            if ((e.KeyboardDevice.Modifiers & ModifierKeys.Shift) != ModifierKeys.Shift)
                            {
                                this.InternalListView.UpdateAnchor();

                                // MoveCurrentToLast() will trigger SelectedItem binding update
                                this.Items.MoveCurrentToLast();
                            }

                            e.Handled = true;
                        }
                        else
                        {
                            // select the item on the right.
                            this.InternalListView.MoveSelectionToLineEnd(listViewItem);
                            e.Handled = true;
                        }

                        break;
                    case Key.PageUp:
                        this.FocusItemAt(0);
                        e.Handled = true;
                        break;
                    case Key.PageDown:
                        this.FocusItemAt(this.Items.Count - 1);
                        e.Handled = true;
                        break;
                    case Key.Delete:
                        e.Handled = true;
                        break;
                    case Key.Up:
                        break;
                }
            }
        }

        /// <summary>
        /// Focuses the list view item at the given index, bringing it into view when needed.
        /// </summary>
        /// <param name="index">index of the item</param>
        private void FocusItemAt(int index)
        {
            if (index < 0 || index >= this.Items.Count)
            {
                return;
            }

            ListBoxItem item = this.InternalListView.ItemContainerGenerator.ContainerFromIndex(index) as ListBoxItem;
            if (item == null)
            {
                this.InternalListView.ScrollIntoView(this.Items[index]);
                this.InternalListView.UpdateLayout();
                item = this.InternalListView.ItemContainerGenerator.ContainerFromIndex(index) as ListBoxItem;
            }

            if (item != null)
            {
                item.Focus();
            }
        }

        /// <summary>
        /// Retrieves the updated SelectedItem after the event
        /// </summary>
        /// <param name="e">Event argument</param>
        /// <param name="selectedItemsCountOld">Old selected items count to update anchor item</param>
        /// <returns>SelectedItem to affect</returns>
        protected override object UpdateSelectedItem(System.Windows.Controls.SelectionChangedEventArgs e, int selectedItemsCountOld)
        {
            Requires.NotNull(e, "e");
            object selectedItem = null;
            if (IsImageViewMode(this.ViewMode))
            {
                if (e.AddedItems.Count > 0)
                {
                    if (this.IsExtendedSelectionOnSelectedItem)
                    {
                        // On an extended selection the clicked item becomes SelectedItem when it
                        // is among the added items. Otherwise, with several items selected, the
                        // last added item is used; if neither applies, the base rule decides.
                        if (DisplayDataItemsControl._listViewItemOver != null && e.AddedItems.Contains(((System.Windows.Controls.ContentControl)DisplayDataItemsControl._listViewItemOver).Content))
                        {
                            selectedItem = ((System.Windows.Controls.ContentControl)DisplayDataItemsControl._listViewItemOver).Content;
                        }
                        else if (this.SelectedItems.Count > 1)
                        {
                            // keep previous selected item in selected item (and anchor/pivot)
                            // the selected item is not the by user (only used internally for current item)
                            selectedItem = e.AddedItems[e.AddedItems.Count - 1];
                        }
                    }
                }
            }

            if (selectedItem == null)
            {
                selectedItem = base.UpdateSelectedItem(e, selectedItemsCountOld);
            }

            return selectedItem;
        }

        #region Tooltip

        /// <summary>
        /// Identifies the <see cref="ToolTipLabelColumnWidth"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ToolTipLabelColumnWidthProperty =
            DependencyProperty.Register(
            "ToolTipLabelColumnWidth",
            typeof(int),
            typeof(DisplayDataItemsControl),
            new UIPropertyMetadata(180));

        /// <summary>
        /// Gets or sets a Label column width setting.
        /// </summary>
        public int ToolTipLabelColumnWidth
        {
            get { return (int)this.GetValue(ToolTipLabelColumnWidthProperty); }
            set { this.SetValue(ToolTipLabelColumnWidthProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="ToolTipInformationColumnWidth"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ToolTipInformationColumnWidthProperty =
            DependencyProperty.Register(
            "ToolTipInformationColumnWidth",
            typeof(int),
            typeof(DisplayDataItemsControl),
            new UIPropertyMetadata(150));

        /// <summary>
        /// Gets or sets a Information column width setting.
        /// </summary>
        public int ToolTipInformationColumnWidth
        {
            get { return (int)this.GetValue(ToolTipInformationColumnWidthProperty); }
            set { this.SetValue(ToolTipInformationColumnWidthProperty, value); }
        }

        /// <summary>
        /// Build tool tip
        /// </summary>
        private void BuildToolTip()
        {
            this._tooltip = new System.Windows.Controls.ToolTip();
            TablePanel tablePanel = new TablePanel() { VerticalMargin = 0 };

            // The tooltip has one label and one value column; their widths are read once here, so
            // later changes to the width properties do not resize an existing tooltip.
            tablePanel.TableColumnDefinitions.Add(new TableColumnDefinition() { Width = this.ToolTipLabelColumnWidth });
            tablePanel.TableColumnDefinitions.Add(new TableColumnDefinition() { Width = this.ToolTipInformationColumnWidth, HorizontalAlignment = HorizontalAlignment.Left });
            foreach (DataGridColumn column in this.Columns)
            {
                TableRowForDataGridColumnHelper.AddTableRowAssociatedToTheColumnInTablePanel(column, tablePanel);
            }

            // Content is set inside BeginInit and EndInit so the tooltip initializes once with its
            // table in place.
            this._tooltip.BeginInit();
            this._tooltip.Content = tablePanel;
            this._tooltip.EndInit();
        }

        #endregion

        /// <summary>
        /// Change group style
        /// </summary>
        private void ChangeGroupStyle()
        {
            if (this.InternalListView != null)
            {
                if (this.ViewMode == null || !string.Equals(this.ViewMode.Id, "Touch", StringComparison.Ordinal))
                {
                    this.InternalListView.ClearValue(FrameworkElement.StyleProperty);

                    if (this.BottomGridForDataGridHeader != null)
                    {
                        this.BottomGridForDataGridHeader.ClearValue(UIElement.VisibilityProperty);
                    }

                    if (this.LeftGridForDataGridHeader != null)
                    {
                        this.LeftGridForDataGridHeader.ClearValue(UIElement.VisibilityProperty);
                    }

                    if (this.InternalColumnHeadersPresenter != null)
                    {
                        this.InternalColumnHeadersPresenter.ClearValue(UIElement.VisibilityProperty);
                    }
                }

                if (IsImageViewMode(this.ViewMode))
                {
                    // The group style moves between the grid and the list view, so grouping
                    // headers appear in only one of them at a time.
                    this.GroupStyle.Clear();
                    GroupStyle groupStyle = (GroupStyle)ThemeHelper.FindResource("DataGridGroupDescriptionsHeaderStyle");
                    this.InternalListView.GroupStyle.Add(groupStyle);
                    this.InternalListView.Visibility = Visibility.Visible;
                    this.InternalScrollContentPresenterForDataGridItems.Visibility = Visibility.Collapsed;
                    if (this.VerticalScrollBarBorderContainer != null)
                    {
                        this.VerticalScrollBarBorderContainer.Visibility = Visibility.Collapsed;
                    }

                    if (this.InternalScrollContentBorder != null)
                    {
                        this.InternalScrollContentBorder.Visibility = Visibility.Collapsed;
                    }

                    if (string.Equals(this.ViewMode.Id, "ImageWithSmallSize", StringComparison.Ordinal))
                    {
                        this.InternalListView.ItemTemplate = (DataTemplate)ThemeHelper.FindResource("TemplateSmallIcone");
                    }
                    else if (string.Equals(this.ViewMode.Id, "ImageWithNormalSize", StringComparison.Ordinal))
                    {
                        this.InternalListView.ItemTemplate = (DataTemplate)ThemeHelper.FindResource("TemplateNormalIcone");
                    }
                    else if (string.Equals(this.ViewMode.Id, "ImageWithLargeSize", StringComparison.Ordinal))
                    {
                        this.InternalListView.ItemTemplate = (DataTemplate)ThemeHelper.FindResource("TemplateLargeIcone");
                    }
                    else if (string.Equals(this.ViewMode.Id, "Touch", StringComparison.Ordinal))
                    {
                        // Touch mode replaces the list view style instead of the item template,
                        // and switches the header grids and the column headers around it.
                        this.InternalListView.Style = (Style)ThemeHelper.FindResource("ViewTouch");

                        if (this.BottomGridForDataGridHeader != null)
                        {
                            this.BottomGridForDataGridHeader.Visibility = Visibility.Visible;
                        }

                        this.InternalScrollViewer.CanContentScroll = true;
                        if (this.LeftGridForDataGridHeader != null)
                        {
                            this.LeftGridForDataGridHeader.Visibility = Visibility.Visible;
                        }

                        if (this.InternalColumnHeadersPresenter != null)
                        {
                            this.InternalColumnHeadersPresenter.Visibility = Visibility.Collapsed;
                        }
                    }
                }
                else
                {
                    GroupStyle groupStyle = (GroupStyle)ThemeHelper.FindResource("DataGridGroupDescriptionsHeaderStyle");
                    // The style is moved back only when the grid lacks it, so repeated row-view
                    // calls do not add duplicates.
                    if (!this.GroupStyle.Contains(groupStyle))
                    {
                        this.InternalListView.GroupStyle.Clear();
                        this.GroupStyle.Add(groupStyle);
                    }

                    this.InternalListView.Visibility = Visibility.Collapsed;
                    this.InternalScrollContentPresenterForDataGridItems.Visibility = Visibility.Visible;

                    if (this.VerticalScrollBarBorderContainer != null)
                    {
                        this.VerticalScrollBarBorderContainer.Visibility = Visibility.Visible;
                    }

                    if (this.InternalScrollContentBorder != null)
                    {
                        this.InternalScrollContentBorder.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Filter contains.
        /// </summary>
        /// <param name="de">dataitem</param>
        /// <returns>contains or not</returns>
        private bool FilterContains(object de)
        {
            if (string.IsNullOrEmpty(this._visibleItemPath))
            {
                return true;
            }

            // find the method
            object val = de.GetType().GetProperty(this._visibleItemPath).GetValue(de, null);

            // if the property is null
            if (val == null)
            {
                // A null property value is rejected here rather than being treated as hidden.
                throw new NullReferenceException(this._visibleItemPath + " does not exist.");
            }

            // Only bool or Visibility values are accepted: true or Visible shows the item, and
            // Hidden and Collapsed both hide it.
            if (val is bool)
            {
                return (bool)val;
            }
            else if (val is Visibility)
            {
                return (Visibility)val == Visibility.Visible;
            }
            else
            {
                throw new NullReferenceException("The type of " + this._visibleItemPath + " is not correct (bool or Visibility is expected.");
            }
        }

        /// <summary>
        /// Selection changed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">args</param>
        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // the listview selection is only applied when the view mode is not changing
            // and when the selection is not already being synchronized
            if (!this._viewModeChanging && !this._selectionChanging)
            {
                // Set before any selection is pushed back to the data grid, so OnSelectionChanged
                // skips mirroring it into the list view and this handler is not re-entered through
                // its own changes.
                this._selectionChanging = true;
                try
                {
                    if (this.SelectionMode == DataGridSelectionMode.Single)
                    {
                        this.SelectedItem = this.InternalListView.SelectedItem;
                    }
                    else
                    {
                        // begin sync = signal external updating of selected items
                        bool callerSelectedItemsUpdating = this.IsUpdatingSelectedItems;
                        // Only the outermost caller opens and closes a selected-items update
                        // batch, so a nested call never ends a batch it did not start.
                        if (!callerSelectedItemsUpdating)
                        {
                            this.BeginUpdateSelectedItems();
                        }

                        int newIndex;
                        try
                        {
                            bool selectedItemsReversed = false;
                            if (e.AddedItems.Count > 1)
                            {
                                int ifromplace = this.Items.IndexOf(e.AddedItems[0]);
                                // A multi-item addition whose first item lies above the current
                                // selected index is treated as a bottom-to-top selection, so the
                                // items are added in reverse to keep the data grid order matching
                                // the visual order.
                                selectedItemsReversed = ifromplace < this.SelectedIndex;
                            }

                            // Imagine you select your items from bottom to top, then DataGrid.SelectedItems won't have its items in the same order.
                            if (selectedItemsReversed)
                            {
                                for (int i = e.AddedItems.Count - 1; i >= 0; i--)
                                {
                                    object dd = e.AddedItems[i];
                                    if (!this.SelectedItems.Contains(dd))
                                    {
                                        this.SelectedItems.Add(dd);
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < e.AddedItems.Count; i++)
                                {
                                    object dd = e.AddedItems[i];
                                    if (!this.SelectedItems.Contains(dd))
                                    {
                                        this.SelectedItems.Add(dd);
                                    }
                                }
                            }

                            // Removed items are dropped from the data grid selection unless the
                            // list view has no current item while Control is held; in that case
                            // the removal is ignored and the grid keeps those items selected.
                            if (this.InternalListView.Items.CurrentItem != null || (System.Windows.Input.Keyboard.Modifiers & ModifierKeys.Control) != ModifierKeys.Control)
                            {
                                foreach (object dd in e.RemovedItems)
                                {
                                    this.SelectedItems.Remove(dd);
                                }
                            }
                        }
                        finally
                        {
                            if (!callerSelectedItemsUpdating)
                            {
                                this.EndUpdateSelectedItemsInternal();
                            }
                        }

                        // replace the ListView.SelectedItems biding by a less strong solution
                        newIndex = 0;
                        for (int i = 0; i < this.SelectedItems.Count; i++)
                        {
                            object dd = this.SelectedItems[i];
                            if (!this.InternalListView.SelectedItems.Contains(dd))
                            {
                                this.InternalListView.SelectedItems.Insert(newIndex, dd);
                                newIndex++;
                            }
                        }
                    }
                }
                finally
                {
                    this._selectionChanging = false;
                }
            }
        }

        /// <summary>
        /// Columns the collection changed
        /// </summary>
        /// <param name="sender">
        /// the sender
        /// </param>
        /// <param name="e">
        /// the instance containing the event data
        /// </param>
        private void Columns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                TablePanel tablePanel = null;
                // New columns get tooltip rows only if a tooltip was built; removed or moved
                // columns leave their rows unchanged.
                if (this._tooltip != null && this._tooltip.Content != null)
                {
                    tablePanel = (TablePanel)this._tooltip.Content;
                }

                for (int i = 0; i < e.NewItems.Count; i++)
                {
                    DataGridColumn newColumn = (DataGridColumn)e.NewItems[i];
                    if (this._tooltip != null && this._tooltip.Content != null)
                    {
                        TableRowForDataGridColumnHelper.AddTableRowAssociatedToTheColumnInTablePanel(newColumn, tablePanel);
                    }
                }
            }
        }
    }
}
