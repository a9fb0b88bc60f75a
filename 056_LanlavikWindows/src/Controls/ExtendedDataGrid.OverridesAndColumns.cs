namespace Lanlavik.Windows.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Media;
    using System.Windows.Threading;

    using Microsoft.Windows.Controls;
    using Microsoft.Windows.Controls.Primitives;

    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Media;
    using Lanlavik.Windows.Rights;

    using CheckBox = System.Windows.Controls.CheckBox;
    using IEditableObject = Lanlavik.Data.IEditableObject;
    using Thumb = System.Windows.Controls.Primitives.Thumb;
    using ToggleButton = System.Windows.Controls.Primitives.ToggleButton;
    using Action = System.Action;

    /// <summary>
    /// Enhanced version of DataGrid control.
    /// This control, fully compatible with standard DataGrid, adds features to support MWC framework.
    /// </summary>
    [DebuggerDisplay("{GetType().Name} : Name={Name} - ItemsSource=[{Items.Count}] {ItemsSource?.GetType().FullName}")]
    public partial class ExtendedDataGrid : DataGrid, IExtendedWPFToolkitDataGrid, IComponentFunction, ICommandSourceList, IContextMenuInternal
    {
        #region Override

        /// <summary>
        /// This members is used to initalize the LocalizedResourceManager attached to columns
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (Columns.Count >= 1)
            {
                // Only the first column is checked. A context on column 0 is taken to mean all
                // columns already have one, so only LongHeader is refreshed.
                if (LocalizedResourceManager.GetResourceContext(Columns[0]) == null)
                {
                    foreach (var column in Columns)
                    {
                        // Every column inherits the grid's resource context, then its Header and
                        // LongHeader strings are re-resolved against it.
                        LocalizedResourceManager.SetResourceContext(column, LocalizedResourceManager.GetResourceContext(column.DataGridOwner));
                        LocalizedResourceManager.RefreshResourceStringFrom(column, DataGridColumn.HeaderProperty.Name);
                        LocalizedResourceManager.RefreshResourceStringFrom(column, "LongHeader");
                    }
                }
                else
                {
                    foreach (var column in Columns)
                    {
                        LocalizedResourceManager.RefreshResourceStringFrom(column, "LongHeader");
                    }
                }
            }

            // RowHeaderWidth is coerced again because its coercion may depend on template parts
            // that have just been applied.
            this.CoerceValue(DataGrid.RowHeaderWidthProperty);

            // Cached template parts are dropped so they are looked up again in the new template.
            _internalScrollViewer = null;

            _groupExpanderButtonColumn = null;

            // Cell selection is refreshed after the template is applied. The cells may not have
            // existed when the flag was set.
            ForceUpdateCellsSelected();

            DeferLoadingDefaultItems();
        }

        private void ForceUpdateCellsSelected()
        {
            // This does nothing until columns exist. The flag stays set until a call finds at
            // least one column, for example after auto-generation.
            if (_needForceUpdateCellsSelected && Columns.Count > 0)
            {
                if (SelectedItem != null)
                {
                    // The current SelectedItem is reselected as a full row so its cells show the
                    // selected state.
                    MakeFullRowSelection(SelectedItem, true, true);
                }
                _needForceUpdateCellsSelected = false;
            }
        }

        internal void ExtendedNotifyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e, NotificationTarget target)
        {
            // This holds only when target has no flag other than Columns. Any other flag set makes
            // the OR differ from Columns, and the notification is ignored here.
            if ((target | NotificationTarget.Columns) == NotificationTarget.Columns)
            {
                if (e.Property == ExtendedDataGridHelper.NameProperty)
                {
                    String oldName = e.OldValue as String;
                    String newName = e.NewValue as String;

                    if (!string.IsNullOrEmpty(oldName))
                    {
                        // The old name is removed before the new one is added, so renaming a
                        // column moves its index entry instead of leaving a stale key behind.
                        _columnsByName.Remove(oldName);
                    }

                    if (!string.IsNullOrEmpty(newName))
                    {
                        // The sender is assumed to be a DataGridColumn whenever the Name property
                        // changes with a Columns target.
                        _columnsByName.Add(newName, (DataGridColumn)d);
                    }
                }
            }
        }

        private void Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    {
                        // Every added item is treated as a DataGridColumn. A non-column item would
                        // throw InvalidCastException on the cast.
                        int count = e.NewItems.Count;
                        for (int i = 0; i < count; i++)
                        {
                            DataGridColumn column = (DataGridColumn)e.NewItems[i];

                            IExtendedDataGridColumn extendedDataGridColumn = column as IExtendedDataGridColumn;

                            if (extendedDataGridColumn != null)
                            {
                                if (!string.IsNullOrEmpty(extendedDataGridColumn.Name))
                                {
                                    // Only named extended columns are indexed. Unnamed ones cannot
                                    // be found through the name lookup.
                                    _columnsByName.Add(extendedDataGridColumn.Name, column);
                                }
                            }

                            // Columns are not in the visual tree, so they do not inherit the
                            // grid's DataContext. It is pushed onto them explicitly so column
                            // bindings resolve.
                            column.SetValue(DataContextProperty, DataContext);

                            // An empty context counts as unset, just like null. In that case the
                            // grid's context is applied and all three localized strings are
                            // resolved.
                            if (string.IsNullOrEmpty(LocalizedResourceManager.GetResourceContext(column)))
                            {
                                LocalizedResourceManager.SetResourceContext(column, LocalizedResourceManager.GetResourceContext(column.DataGridOwner));
                                LocalizedResourceManager.RefreshResourceStringFrom(column, DataGridColumn.HeaderProperty.Name);
                                LocalizedResourceManager.RefreshResourceStringFrom(column, "LongHeader");
                                LocalizedResourceManager.RefreshResourceStringFrom(column, UIFormatStateManager.SettingsColumnDisplayNameProperty.Name);
                            }
                            else
                            {
                                // Do not change column header context, it is set by an upper-scope component (maybe same as DataGrid one, or a specific header one)
                                LocalizedResourceManager.RefreshResourceStringFrom(column, "LongHeader");
                            }

                            // A column that already carries a sort direction keeps it. Otherwise
                            // it picks up any sort already in the view's SortDescriptions.
                            if (column.SortDirection == null)
                            {
                                ApplySortDescription(Items.SortDescriptions, column);
                            }

                            UpdateIsReadOnlyStateWithNewColumn(column);

                            // The method is called with null for columns without parameters, so it
                            // must tolerate a null argument.
                            InitializeColumnParam(column as IExtendedDataGridColumnWithParam);
                        }
                        break;
                    }
                case NotifyCollectionChangedAction.Remove:
                    for (int i = 0; i < e.OldItems.Count; i++)
                    {
                        DataGridColumn column = (DataGridColumn)e.OldItems[i];

                        // The visibility handler is detached first so a removed column can no
                        // longer coerce this grid's read-only state.
                        UpdateIsReadOnlyStateWithRemovedColumn(column);

                        // Clearing DataContext and SortDirection leaves the removed column neutral
                        // if it is added to another grid.
                        column.SetValue(DataContextProperty, null);

                        column.SortDirection = null;

                        IExtendedDataGridColumn extendedDataGridColumn = column as IExtendedDataGridColumn;
                        if (extendedDataGridColumn != null)
                        {
                            if (!string.IsNullOrEmpty(extendedDataGridColumn.Name))
                            {
                                _columnsByName.Remove(extendedDataGridColumn.Name);
                            }
                        }

                        InitializeColumnParam(column as IExtendedDataGridColumnWithParam);
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Reset carries no item lists, so the name index is rebuilt from the current
                    // Columns contents. Visibility handlers are not touched here.
                    _columnsByName.Clear();
                    foreach (DataGridColumn column in this.Columns)
                    {
                        IExtendedDataGridColumn extendedDataGridColumn = column as IExtendedDataGridColumn;

                        if (extendedDataGridColumn != null)
                        {
                            if (!string.IsNullOrEmpty(extendedDataGridColumn.Name))
                            {
                                _columnsByName.Add(extendedDataGridColumn.Name, column);
                            }
                        }

                        InitializeColumnParam(column as IExtendedDataGridColumnWithParam);
                    }
                    break;
                default:
                    break;
            }

            // Each column group receives the raw change so it can keep its own column membership
            // in step with the grid's.
            if (this.ColumnGroups.Count > 0)
            {
                foreach (ExtendedDataGridColumnGroup columnGroup in this.ColumnGroups)
                {
                    columnGroup.ColumnsCollectionChanged(e);
                }
            }
        }

        private void UpdateIsReadOnlyStateWithNewColumn(DataGridColumn column)
        {
            IInternalExtendedDataGridColumn internalExDataGridColumn = column as IInternalExtendedDataGridColumn;

            if (internalExDataGridColumn != null)
            {
                internalExDataGridColumn.VisibilityChanged += InternalExtendedDataGridColumn_VisibilityChanged;
            }

            // UpdateRightsOnAddedColumn is virtual, so derived grids can change how a new column
            // affects the function rights.
            UpdateRightsOnAddedColumn(column);
        }

        /// <summary>
        /// Called when column is added in column collection of datagrid - Edit rights on colum is impacted the rights of component.
        /// </summary>
        /// <param name="column">Colum added.</param>
        protected virtual void UpdateRightsOnAddedColumn(DataGridColumn column)
        {
            // Raising a function change lets the rights system re-evaluate edit rights now that
            // this column belongs to the component.
            FunctionManager.RaiseFunctionChange(column);
        }

        private void UpdateIsReadOnlyStateWithRemovedColumn(DataGridColumn column)
        {
            IInternalExtendedDataGridColumn internalExDataGridColumn = column as IInternalExtendedDataGridColumn;

            if (internalExDataGridColumn != null)
            {
                internalExDataGridColumn.VisibilityChanged -= InternalExtendedDataGridColumn_VisibilityChanged;
            }
        }

        private void InternalExtendedDataGridColumn_VisibilityChanged(object sender, ColumnVisibilityChangedEventArgs e)
        {
            DataGridColumn column = (DataGridColumn)sender;

            EvaluateIsReadOnlyForDataGrid(column);
        }

        /// <summary>
        /// Coerces the read-only state of the datagrid when the visibility of a column no longer matches it.
        /// </summary>
        /// <param name="column">Column whose visibility changed.</param>
        private void EvaluateIsReadOnlyForDataGrid(DataGridColumn column)
        {
            bool isColumnVisible = column.Visibility == Visibility.Visible;

            // A coercion is requested only when a visible column meets a read-only grid, or a
            // hidden column meets an editable one. Other combinations cannot change the coerced
            // result.
            if ((IsReadOnly && isColumnVisible) || (!IsReadOnly && !isColumnVisible))
            {
                this.CoerceValue(DataGrid.IsReadOnlyProperty);
            }
        }

        #region Code used to shunt datagrid from default KeyDown implementation (and when Enter key is pressed)

        /// <summary>
        /// This method is a preview input method.
        /// It is used to intercept keyboard stroke and transform it as mouse one.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private static void Current_PreProcessInput(object sender, PreProcessInputEventArgs e)
        {
            // This reads the raw Win32 message because the filter runs before WPF has translated
            // it into a routed key event.
            MSG currentMsg = ComponentDispatcher.CurrentKeyboardMessage;

            if (currentMsg.message == WM_KEYDOWN)
            {
                Key key = KeyInterop.KeyFromVirtualKey((int)currentMsg.wParam);

                if (key == Key.Enter)
                {
                    DependencyObject focusedElement = e.InputManager.PrimaryKeyboardDevice.FocusedElement as DependencyObject;

                    if (focusedElement != null)
                    {
                        // searching the first parent container as a call to ExtendedVisualTreeHelper.GetRealComponent may returns something different from a cell or a row,
                        // and therefore not related to a datagrid
                        DataGridCell cell = focusedElement as DataGridCell;
                        // This walks up the visual tree until a DataGridCell is found or the root
                        // is passed. A focused element outside any cell leaves cell null, and
                        // Enter is then left alone.
                        while (focusedElement != null && cell == null)
                        {
                            focusedElement = VisualTreeHelper.GetParent(focusedElement);
                            cell = focusedElement as DataGridCell;
                        }

                        if (cell != null)
                        {
                            if (e.StagingItem.Input.Device is KeyboardDevice)
                            {
                                if (e.StagingItem.Input.RoutedEvent == Keyboard.PreviewKeyDownEvent)
                                {
                                    // verifing that event is about a datagrid
                                    ExtendedDataGrid parentDataGrid = cell.DataGridOwner as ExtendedDataGrid;

                                    // This filter is static and sees all input, so it acts only
                                    // when the owning grid is an ExtendedDataGrid with
                                    // EnterLikeTab enabled.
                                    if (parentDataGrid != null && parentDataGrid.EnterLikeTab)
                                    {
                                        // verifiying that the focused element is not a combo or a comboextend box that accepts pressing enter key
                                        IExtendedTextBoxBase twoWaysEditor = cell.EditingElement as IExtendedTextBoxBase;
                                        // Editors that accept Return keep the Enter key so they
                                        // can insert new lines. Returning here leaves the input
                                        // unhandled.
                                        if (twoWaysEditor != null && twoWaysEditor.AcceptReturn)
                                        {
                                            return;
                                        }

                                        // The key stroke is marked handled in preprocessing,
                                        // before the grid sees it. This suppresses the default
                                        // Enter behaviour (commit and move down), and SimulateTab
                                        // then substitutes Tab navigation.
                                        e.StagingItem.Input.Handled = true;

                                        // shunting datagrid keydown & adding simulated tab key navigation
                                        SimulateTab();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion Code used to shunt datagrid from default KeyDown implementation (and when Enter key is pressed)

        #endregion

        #region Dependency objects

        /// <summary>
        /// GroupDescription will be displayed even if there is no items. This property is only available for simple datagrid (no header, no indents).
        /// </summary>
        /// <value>
        /// True if preview mode is enabled, false otherwise.
        /// </value>
        public bool IsGroupDescriptionPreviewEnabled
        {
            get
            {
                return (bool)GetValue(IsGroupDescriptionPreviewEnabledProperty);
            }
            set
            {
                SetValue(IsGroupDescriptionPreviewEnabledProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets is EnterLikeTab is enabled.
        /// If EnterLikeTab is true then we can use Enter keyboard input as a simulated Tab navigation.
        /// </summary>
        /// <value>
        /// True if EnterLikeTab is enabled, false otherwise.
        /// </value>
        public bool EnterLikeTab
        {
            get
            {
                return (bool)GetValue(EnterLikeTabProperty);
            }
            set
            {
                SetValue(EnterLikeTabProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets whether the columns headers can be navigated.
        /// </summary>
        /// <value>
        /// True if the columns headers can be navigated, false otherwise.
        /// </value>
        public bool CanNavigateColumnsHeaders
        {
            get
            {
                return (bool)GetValue(CanNavigateColumnsHeadersProperty);
            }
            set
            {
                SetValue(CanNavigateColumnsHeadersProperty, value);
            }
        }

        #endregion

        #region DataGrid events

        /// <summary>
        /// Raised when columns are generated based on the automatic creation.
        /// </summary>
        /// <param name="e"> The EventArgs for the event. </param>
        protected override void OnAutoGeneratingColumn(DataGridAutoGeneratingColumnEventArgs e)
        {
            bool generate = true;
            string resourceHeader = null;
            PropertyDescriptor propertyDescriptor = e.PropertyDescriptor as PropertyDescriptor;

            if (propertyDescriptor != null)
            {
                // When a view type is known, only properties declared on a subclass of the view type
                // (EntityViewBase<T>), or on the entity type or its subclasses, produce columns.
                if (this._itemsViewType != null)
                {
                    Type componentType = propertyDescriptor.ComponentType;

                    // In case of ItemsView and EntityProperties display
                    // generate automatically the columns only from an ItemViews
                    // not from Entity otherwise
                    if (!(
                            (componentType.IsSubclassOf(this._itemsViewType)) ||
                            (componentType.Equals(this._itemsEntityType)) ||
                            (componentType.IsSubclassOf(this._itemsEntityType))
                      ))
                    {
                        generate = false;
                    }
                    else
                    {
                        // the property can be from both entity/view type
                        // one from the EntityView and another from entity (base object)
                        // it is dangerous to generate two columns for the same property

                        // first we check the PropertyInfo in order to avoid dupe columns
                        PropertyInfo pi = componentType.GetProperty(e.PropertyName);

                        // A virtual property may be overridden on the view as well as declared on
                        // the entity. If the view also exposes it, the entity copy is skipped so
                        // the same property does not get two columns. GetAccessors()[0] assumes
                        // the property has at least one public accessor.
                        if (pi != null && pi.GetAccessors()[0].IsVirtual)
                        {
                            // then checking it in view
                            if (this._itemsViewType.GetProperty(e.PropertyName) != null)
                            {
                                generate = false;
                            }
                        }
                    }
                }
                else if (this.Items != null
                    && this.Items.SourceCollection is IListPrimitiveViewInternal)
                {
                    // Generate a column only if the property was implemented by the view (fixes filter bug) #118337
                    generate = typeof(IPrimitiveViewInternal).IsAssignableFrom(propertyDescriptor.ComponentType);
                }

                // The header resource attribute is read only through FastPropertyDescriptor,
                // because it exposes the underlying PropertyInfo. Other descriptors keep the
                // default header.
                FastPropertyDescriptor fastPropertyDescriptor = propertyDescriptor as FastPropertyDescriptor;

                if (fastPropertyDescriptor != null)
                {
                    PropertyInfo pi = fastPropertyDescriptor.PropertyInfo;

                    if (pi != null)
                    {
                        object[] attributes = pi.GetCustomAttributes(
                            typeof(ColumnHeaderResourceAttribute), false);

                        if (attributes != null && attributes.Length > 0)
                        {
                            ColumnHeaderResourceAttribute resourceAttribute =
                                (ColumnHeaderResourceAttribute)(attributes[0]);

                            // Any other resource source leaves resourceHeader null, and the
                            // generated header is kept.
                            switch (resourceAttribute.HeaderResourceSource)
                            {
                                case Lanlavik.Resources.ResourcesSource.Application:
                                    resourceHeader = ApplicationResources.Instance.GetString(resourceAttribute.HeaderResource);
                                    break;

                                case Lanlavik.Resources.ResourcesSource.Framework:
                                    resourceHeader = FrameworkResources.Instance.GetString(resourceAttribute.HeaderResource);
                                    break;
                            }
                        }
                    }
                }
            }

            if (generate)
            {
                #region Code duplicated from DataGrid.OnAutoGeneratingColumn due to unavailability of protected APIs

                ItemPropertyInfo propInfo = new ItemPropertyInfo(e.PropertyName, e.PropertyType, e.PropertyDescriptor);
                e.Column = ExtendedDataGridUtils.CreateDefaultColumn(propInfo, this);

                if (e.Column != null)
                {
                    // Note that this must be a call to the protected base implementation
                    // (which will raise an event to allow a user to make changes to the column)
                    base.OnAutoGeneratingColumn(e);

                    if (resourceHeader != null)
                    {
                        // The localized header is applied after user handlers, so it overrides any
                        // header they set.
                        e.Column.Header = resourceHeader;
                    }
                }
                else
                {
                    // Cancelling when no column could be built keeps the base grid from adding a
                    // null column.
                    e.Cancel = true;
                }

                #endregion Code duplicated from DataGrid.OnAutoGeneratingColumn due to unavailability of protected APIs
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Raised when columns are generated based on items.
        /// </summary>
        /// <param name="e">The EventArgs for the event.</param>
        protected override void OnAutoGeneratedColumns(EventArgs e)
        {
            base.OnAutoGeneratedColumns(e);
            ForceUpdateCellsSelected();
        }

        #endregion

        #region functions used to manage information rows

        /// <summary>
        /// collection of all managed information rows
        /// </summary>
        internal List<WeakReference> InformationRows
        {
            // The list is created lazily. It holds weak references, so information rows that are
            // no longer used can be collected.
            get
            {
                if (_informationRows == null)
                {
                    _informationRows = new List<WeakReference>();
                }

                return _informationRows;
            }
        }

        /// <summary>
        /// rebuild all informationRows
        /// because the columns have been reordered
        /// </summary>
        /// <param name="e">event args</param>
        protected internal override void OnColumnDisplayIndexChanged(DataGridColumnEventArgs e)
        {
            base.OnColumnDisplayIndexChanged(e);
            // Information rows follow column display order, so every reorder rebuilds them.
            ExtendedDataGridUtils.RefreshInformationRows(this);
        }

        #endregion

        #region methods overridden for managing dragging/shift selection

        /// <summary>
        /// Called before the MouseMove event occurs
        /// and manage the dragging selection.
        /// </summary>
        /// <param name="e">Mouse event data.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // When selection is locked, base mouse-move handling, which extends a drag selection,
            // is skipped. Drag state tracking still runs.
            if (!IsSelectionLocked)
            {
                base.OnMouseMove(e);
            }

            ManageDraggingSelectionMouse();
        }

        /// <summary>
        /// Called when MouseUp event occurs.
        /// Ensure that we reinitialize IsDraggingSelection.
        /// </summary>
        /// <param name="e">Mouse event data.</param>
        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);

            ManageDraggingSelectionMouse();
        }

        /// <summary>
        /// This method is used to handle the dragging selection of rows and fix the UI bug of buttons (add and new) which appeared in the middle
        /// of the dragging selection.
        /// </summary>
        private void ManageDraggingSelectionMouse()
        {
            // The condition comes down to "already dragging, or new rows are allowed". Without
            // CanUserAddRows there is no placeholder to manage, so nothing happens.
            if (_isDraggingSelectionInternal || (!_isDraggingSelectionInternal && CanUserAddRows))
            {
                if (!_isDraggingSelectionInternal
                    && IsDraggingSelection
                    && SelectedItems.Count > 1
                    && Mouse.LeftButton == MouseButtonState.Pressed)
                {
                    // While a new item is being added, the placeholder is only pulled out of a
                    // multi-row drag selection. The drag flag stays unset, so this is checked
                    // again on the next move.
                    if (ItemsSourceAsListCollectionView != null
                        && ItemsSourceAsListCollectionView.IsAddingNew)
                    {
                        // only remove the NewItemPlaceholder from SelectedItems collection if we are in an "IsAddingNew" mode, because if we are in an "IsModifying" mode
                        // the NewItemPlaceholder is displayed in edition mode and must not be removed from SelectedItems collection.
                        SelectedItems.Remove(CollectionView.NewItemPlaceholder);
                        return;
                    }

                    _isDraggingSelectionInternal = true;
                }
                else if (_isDraggingSelectionInternal && !IsDraggingSelection)
                {
                    // The internal flag follows the base flag and is cleared once the base grid
                    // ends its drag selection, usually on mouse up.
                    _isDraggingSelectionInternal = false;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the user is in dragging selection of rows with mouse.
        /// </summary>
        private bool IsDraggingSelection
        {
            get
            {
                if (_fiIsDraggingSelection == null)
                {
                    // The getter reads a private field of the base DataGrid by name through
                    // reflection. It depends on that field existing under exactly this name. The
                    // FieldInfo is cached after the first lookup, so the reflection search runs
                    // once per grid instance.
                    _fiIsDraggingSelection = typeof(DataGrid).GetField("_isDraggingSelection", BindingFlags.Instance | BindingFlags.NonPublic);
                }

                return (bool)_fiIsDraggingSelection.GetValue(this);
            }
        }

        internal bool IsSelectedCheckBoxHeaderClickDown
        {
            get
            {
                return _isSelectedCheckBoxHeaderClickDown;
            }

            set
            {
                _isSelectedCheckBoxHeaderClickDown = value;
            }
        }

        internal bool IsCellToggleButtonPressed
        {
            get
            {
                return _isCellToggleButtonPressed;
            }
            set
            {
                _isCellToggleButtonPressed = value;
            }
        }

        /// <summary>
        /// Only unselect after the dragging, not between the move event.
        /// </summary>
        /// <param name="e">Parameters.</param>
        private void OnTogglePreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // not handled in case of CTRL or SHIFT pressed
            if ((Keyboard.Modifiers & ModifierKeys.Control) != ModifierKeys.Control
                && (Keyboard.Modifiers & ModifierKeys.Shift) != ModifierKeys.Shift)
            {
                FrameworkElement realOriginalSource = ExtendedVisualTreeHelper.GetRealComponent(e.OriginalSource as IFrameworkInputElement);
                DataGridCell cell = FindCell(realOriginalSource);

                if (cell != null
                    && (this.Equals(cell.DataGridOwner))
                    && !cell.IsEditing
                    && !ExtendedDataGridUtils.IsCellReadOnly(cell.RowDataItem, cell.Column))
                {
                    // This acts only when the click landed inside a ToggleButton of an editable
                    // cell that is not yet editing and is owned by this grid.
                    ToggleButton togglebuttonOriginalSource = ExtendedVisualTreeHelper.GetParentByType<ToggleButton>(realOriginalSource);

                    if (togglebuttonOriginalSource != null)
                    {
                        // in case of newitemplaceholder, no selection, no edition
                        if (cell.RowDataItem == CollectionView.NewItemPlaceholder)
                        {
                            return;
                        }

                        // The flag marks the selection and BeginEdit below as caused by a toggle
                        // press. The finally block resets it even if selection or BeginEdit
                        // throws.
                        IsCellToggleButtonPressed = true;
                        try
                        {
                            SelectedItem = cell.RowDataItem;
                            FocusedCell = cell;

                            if (!cell.IsEditing)
                            {
                                cell.BeginEdit(e);
                            }
                        }
                        finally
                        {
                            IsCellToggleButtonPressed = false;
                        }

                        // The click is handled so the toggle's own press does not also run on top
                        // of the BeginEdit that was just started.
                        e.Handled = true;
                    }
                }
            }
        }

        #endregion

        #region method overridden for special selection management in Extended DataGrid

        /// <summary>
        /// Invoked when an unhandled PreviewMouseLeftButtonDown routed event reaches an element in its route
        /// that is derived from this class. Implement this method to add class handling
        /// for this event.
        /// </summary>
        /// <param name="e">Contains event data information.</param>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // This flag is set for the whole handler and cleared in finally, so other code can
            // tell this handler is running even when it returns early.
            _inPreviewMouseLeftButtonDown = true;
            try
            {
                if (IsSelectionLocked
                    && ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift
                      || (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
                {
                    // With selection locked, Shift or Ctrl clicks are handled, which blocks
                    // multi-selection. Processing continues so the rest of the click behaves
                    // normally.
                    e.Handled = true;
                }

                // The flag is reset on every click and is only raised again below when a row click
                // leaves a selection in place.
                _canPersistedSelection = false;

                DependencyObject originalSource = (DependencyObject)e.OriginalSource;

                // A click on the empty part of the cells presenter is swallowed while the grid has
                // focus, so it neither moves focus nor clears the selection.
                if (this.IsKeyboardFocusWithin && originalSource is DataGridCellsPresenter)
                {
                    e.Handled = true;
                    return;
                }

                DataGridCell cell = originalSource as DataGridCell;
                DataGridRow row = originalSource as DataGridRow;
                DataGridRowHeader rowHeader = null;

                _isSelectedCheckBoxHeaderClickDown = false;

                // get the real component under the mouse (not the internal DataGrid visual)
                if (originalSource is FrameworkContentElement)
                {
                    // Content elements such as Run are not Visuals. They are mapped to their host
                    // element so the visual-tree walk below can start.
                    originalSource = ExtendedVisualTreeHelper.GetRealComponent(originalSource as IFrameworkInputElement);
                }

                if (originalSource is Visual)
                {
                    DataGridColumnHeader columnHeader = null;
                    CheckBox siblingCheckBox = null;
                    ExtendedDataGridIsSelectedCheckBoxBase isSelectedCheckBox = originalSource as ExtendedDataGridIsSelectedCheckBoxBase;

                    // The walk stops at the first row, row header, column header, header resize
                    // thumb or select-all check box. The stop point decides which branches below
                    // apply.
                    while (originalSource != null && row == null)
                    {
                        originalSource = VisualTreeHelper.GetParent(originalSource);

                        if (isSelectedCheckBox == null)
                        {
                            isSelectedCheckBox = originalSource as ExtendedDataGridIsSelectedCheckBoxBase;
                            if (isSelectedCheckBox != null)
                            {
                                _isSelectedCheckBoxHeaderClickDown = true;
                                // A check box found on the way is remembered, and the walk goes on
                                // so its row is still found.
                                continue;
                            }
                        }

                        siblingCheckBox = originalSource as CheckBox;
                        if (siblingCheckBox != null)
                        {
                            if (string.Equals(siblingCheckBox.Name, CheckBoxSelectAllInTemplate, StringComparison.Ordinal))
                            {
                                break;
                            }

                            siblingCheckBox = null;
                        }

                        rowHeader = originalSource as DataGridRowHeader;
                        if (rowHeader != null)
                        {
                            // if we're in a multicolumn GroupStyle datagrid, we have to retrieve the parent row
                            // via this way, otherwise, the e.OriginalSource is a DataGridRow.
                            row = rowHeader.ParentRow;
                            // For a row header, the row is taken from ParentRow. With multicolumn
                            // group styles, the header may not be under the row in the visual
                            // tree.
                            break;
                        }

                        if (cell == null)
                        {
                            cell = originalSource as DataGridCell;
                        }

                        Thumb columnHeaderThumb = originalSource as Thumb;
                        if (columnHeaderThumb != null)
                        {
                            break;
                        }

                        columnHeader = originalSource as DataGridColumnHeader;
                        if (columnHeader != null)
                        {
                            break;
                        }

                        row = originalSource as DataGridRow;
                    }

                    // manage if each parent datagrid has his own row template
                    if (RowDetailsTemplate != null && row != null && !this.Equals(row.DataGridOwner))
                    {
                        base.OnPreviewMouseLeftButtonDown(e);
                        return;
                    }

                    // Check box clicks never start a row drag.
                    if (!_isSelectedCheckBoxHeaderClickDown && siblingCheckBox == null)
                    {
                        OnDragAndDrop(e, row);
                        if (e.Handled)
                        {
                            return;
                        }
                    }

                    // Leaving a row that is still being edited (through the select-all box or
                    // another row's header) is allowed only if the current item can be released.
                    // The field check keeps this from being scheduled twice.
                    if (_dispatcherOnPreviewMouseLeftButtonDown == null
                          && CurrentCellContainerFromBase != null
                          && CurrentCellContainerFromBase.RowOwner != null
                          && CurrentCellContainerFromBase.RowOwner.IsEditing
                          && (siblingCheckBox != null
                            || (rowHeader != null && rowHeader.ParentRow.Item != CurrentCellContainerFromBase.RowDataItem)))
                    {
                        if (CurrentCell.Item is IEditableObject == false
                            || ((IEditableObject)CurrentCell.Item).IsEditing)
                        {
                            // cancel editing the current item when revert is available to avoid
                            // exception when we change the current item in OKToChangeCurrent
                            UpdatableObjectBase selection = this.SelectedItem as UpdatableObjectBase;
                            if (selection != null
                                && selection.IsAdding

                                // In some cases the call of CancelEdit() causes an exception if the item is RecordInEdition,
                                // for example if we are in BatchUpdateMode, so we make sure that the CancelEdit() call is not
                                // performed in this case.
                                && !selection.IsRecordable)
                            {
                                selection.CancelEdit();
                            }

                            // A refused change of current item cancels the whole click.
                            if (!OKToChangeCurrent())
                            {
                                e.Handled = true;
                                return;
                            }

                            if (rowHeader != null && _isSelectedCheckBoxHeaderClickDown)
                            {
                                // IsSelected mechanism is used to change the current cell (like the click-down on a defaut typed column).
                                // It is also used to set the IsSelected property programmatically.
                                // As this mechanism is a bit complex, we need to handle this event to short-circuit the one of hierarchical
                                // datagrid.
                                e.Handled = true;
                            }

                            // The commit and reselection are deferred to Loaded priority so they
                            // run after the current mouse routing and the base selection logic
                            // have finished. The field stays non-null until the callback runs,
                            // which keeps a second click from queuing another one.
                            _dispatcherOnPreviewMouseLeftButtonDown = Dispatcher.BeginInvoke(
                                (Action)(() =>
                                {
                                    // The field is cleared first so a click handled during the
                                    // callback can schedule a new deferred operation.
                                    _dispatcherOnPreviewMouseLeftButtonDown = null;

                                    // we need to commit the edit manually because setting the SeletedItem may not happened (if the item is already selected
                                    // for example) and the base method of DataGrid (DataGrid.OnCopy/OnPaste) failed because the current cell is still in edition and not
                                    // commited.
                                    if (CurrentCellContainerFromBase != null
                                        && CurrentCellContainerFromBase.IsEditing)
                                    {
                                        CurrentCellContainerFromBase.CommitEdit();
                                    }

                                    if (rowHeader != null)
                                    {
                                        object rowHeaderRowItem = rowHeader.ParentRow.Item;

                                        if (!_isSelectedCheckBoxHeaderClickDown)
                                        {
                                            SelectedItem = rowHeaderRowItem;
                                        }
                                        else
                                        {
                                            // This is only reached when the click started on an
                                            // IsSelected check box, so isSelectedCheckBox is
                                            // non-null here and its Item is expected to be an
                                            // ISelectableObject.
                                            ForceSelectionItem((ISelectableObject)isSelectedCheckBox.Item);
                                        }
                                    }
                                }),
                                DispatcherPriority.Loaded);
                        }
                    }

                    if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control
                        && row != null)
                    {
                        // With several rows selected, Ctrl+click toggles the item's selection
                        // through ISelectableObject instead of the base logic. Items that are not
                        // ISelectableObject fall through to the default path.
                        if (SelectedItems.Count > 1)
                        {
                            // Only handle it when the row is selectable
                            // Use preview method to honor any overrides on selectability
                            // Otherwise, going through the default DataGridRow code path is fine
                            ISelectableObject item = row.Item as ISelectableObject;

                            if (item != null)
                            {
                                ForceSelectionItem(item);
                                e.Handled = true;
                                SynchronizeCurrentCell();
                                return;
                            }
                        }
                        else if (SelectedItems.Count == 1
                            && row.Item == SelectedItem)
                        {
                            if (SelectionMode == DataGridSelectionMode.Extended)
                            {
                                if (!this.RealSelectedItems.Contains(SelectedItem))
                                {
                                    ISelectableObject item = SelectedItem as ISelectableObject;

                                    if (item != null)
                                    {
                                        ForceSelectionItem(item);
                                    }
                                }
                                else
                                {
                                    ISelectableObject item = SelectedItem as ISelectableObject;

                                    if (item != null)
                                    {
                                        ForceSelectionItem(item);
                                    }
                                }
                            }

                            e.Handled = true;
                            return;
                        }
                    }

                    // Column header clicks are ignored when selection is locked, so a sort cannot
                    // change the current item.
                    if (IsSelectionLocked && columnHeader != null)
                    {
                        return;
                    }

                    // This block runs when the click targets a row or row header other than the
                    // selected item, or any column header. The focused editor's value is pushed to
                    // the source first, then the item must agree to lose currency.
                    if (!((row == null || row.Item == SelectedItem)
                        && (rowHeader == null || rowHeader.ParentRow.Item == SelectedItem))
                        || columnHeader != null)
                    {

                        // The click itself positions the row, so the automatic scroll into view is
                        // turned off.
                        _needScrollIntoView = false;

                        IUpdatableObject selection = this.SelectedItem as IUpdatableObject;
                        if (!UpdateSourceFromFocusedElement())
                        {
                            e.Handled = true;
                            return;
                        }

                        // An item that is being added and is not being modified skips the
                        // OKToChangeCurrent check, so a new row can be left without being asked.
                        if (selection != null
                            && selection.IsAdding
                            && !selection.IsModifying)
                        {
                        }
                        else if (!OKToChangeCurrent())
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }

                base.OnPreviewMouseLeftButtonDown(e);

                // Button-down state is recorded only for unhandled clicks on a row or row header.
                // A handled click clears the remembered row.
                _isMouseLeftButtonDown = (row != null || rowHeader != null) && !e.Handled;
                _mouseLeftButtonDownRow = (row == null && rowHeader == null) || e.Handled ? null : row;

                // Once set, the flag stays true for the rest of the click. It becomes true when a
                // row click starts with items already selected.
                _canPersistedSelection = _canPersistedSelection || (_isMouseLeftButtonDown && (RealSelectedItems.Count > 0));

                if (cell != null
                    && (this.Equals(cell.DataGridOwner)))
                {
                    // We handle the call to Focus for cells at the PreviewMouseLeftButtonDown
                    // routed event.
                    //
                    // What this ends up doing is make sure that the record is under the cursor
                    // is put into focus as the current record before the commit initializes.
                    bool cellHasKeyboardFocus = cell.IsKeyboardFocusWithin;
                    bool controlKeyDown = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;

                    // Focus is moved by hand only for a plain click on a cell that does not have
                    // focus and is not editing. Ctrl clicks are left to the base handling.
                    if (!cellHasKeyboardFocus && !controlKeyDown && !e.Handled && !cell.IsEditing)
                    {
                        // Validate the current record before changing to the new value.
                        bool currentRecordSelected = cell.RowDataItem.Equals(SelectedItem);

                        // This flag tells other handlers that focus is moving because of this
                        // click. It is reset in finally, including on early return.
                        _previewMouseLeftButtonDownCellFocusing = true;
                        
                        try
                        {
                            if (currentRecordSelected == false)
                            {
                                // cancel editing the current item when revert is available to avoid
                                // exception when we change the current item
                                UpdatableObjectBase selection = this.SelectedItem as UpdatableObjectBase;
                                if (selection != null
                                    && selection.IsAdding

                                    // In some cases the call of CancelEdit() causes an exception if the item is RecordInEdition,
                                    // for example if we are in BatchUpdateMode, so we make sure that the CancelEdit() call is not
                                    // performed in this case.
                                    && !selection.IsRecordable)
                                {
                                    selection.CancelEdit();
                                }

                                // If the view refuses to move to the clicked row, the click is
                                // cancelled. The new item placeholder is never treated as a
                                // refusal.
                                if (!Items.MoveCurrentTo(cell.RowDataItem)

                                    // never fail for the new item placeholder
                                    && cell.RowDataItem != CollectionView.NewItemPlaceholder)
                                {
                                    e.Handled = true;
                                    return;
                                }

                                // A released button here means the click is complete, so base
                                // handling is suppressed.
                                if (e.ButtonState == MouseButtonState.Released)
                                {
                                    // No drag initiated, or click was simple: we're done
                                    e.Handled = true;
                                }
                            }

                            // A cell that cannot take focus stops the click, so no selection
                            // follows.
                            if (cell.Focus() == false)
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                        finally
                        {
                            _previewMouseLeftButtonDownCellFocusing = false;
                        }

                        // Handle select row of details grid if embedded in details template
                        if (cell.DataGridOwner != null)
                        {
                            DataGridDetailsPresenter parentPresenter = cell.DataGridOwner.TemplatedParent as DataGridDetailsPresenter;

                            // If this grid is inside a parent grid's row details, the parent row
                            // is selected too, with the same commit and currency checks as for
                            // this grid.
                            if (parentPresenter != null)
                            {
                                DataGridRow parentRow = parentPresenter.DataGridRowOwner;
                                ExtendedDataGrid parentGrid = parentRow != null ? parentRow.DataGridOwner as ExtendedDataGrid : null;

                                if (parentGrid != null && parentRow != null && !parentRow.IsSelected)
                                {
                                    _needScrollIntoView = false;

                                    IUpdatableObject selection = parentGrid.SelectedItem as IUpdatableObject;
                                    if (!UpdateSourceFromFocusedElement())
                                    {
                                        e.Handled = true;
                                        return;
                                    }

                                    if (selection != null
                                        && selection.IsAdding
                                        && !selection.IsModifying)
                                    {
                                    }
                                    else if (!parentGrid.OKToChangeCurrent())
                                    {
                                        e.Handled = true;
                                        return;
                                    }

                                    // ensure parent row is visible before we select it
                                    if (!ReferenceEquals(parentGrid.CurrentCell.Item, parentRow.Item))
                                    {
                                        // The parent row is scrolled into view before it is
                                        // selected, unless it is already the current item.
                                        parentGrid.ScrollIntoView(parentRow.Item, parentGrid.ColumnFromDisplayIndex(0));
                                    }
                                    parentGrid.HandleSelectionForRowHeaderAndDetailsInput(parentRow, Mouse.Captured == null);
                                }
                            }
                        }

                        // The selection is applied with the internal cell-input logic. Drag
                        // extension is allowed only when no element has mouse capture.
                        base.HandleSelectionForCellInput(cell, Mouse.Captured == null, true, true);
                    }
                }
            }
            finally
            {
                _inPreviewMouseLeftButtonDown = false;
            }

            // The toggle handling runs after the flag is cleared, and even when the logic above
            // returned early, so toggle clicks still start editing.
            OnTogglePreviewMouseLeftButtonDown(e);
        }

        /// <summary>
        /// Make a call on the method of DataGrid.
        /// </summary>
        /// <param name="dataItem">Data item corresponding to the row.</param>
        /// <param name="allowsExtendSelect">Indicates that can extend selection.</param>
        /// <param name="allowsMinimalSelect">Indicates that can make minimal selection.</param>
        private void MakeFullRowSelection(object dataItem, bool allowsExtendSelect, bool allowsMinimalSelect)
        {
            if (_miMakeFullRowSelection == null)
            {
                // This calls a non-public base DataGrid method by name, so it depends on that
                // signature: an item and two booleans. The MethodInfo is cached after the first
                // lookup.
                _miMakeFullRowSelection = typeof(DataGrid).GetMethod("MakeFullRowSelection", BindingFlags.Instance | BindingFlags.NonPublic);
            }

            // The arguments must be in the order the base method declares: item, extend-select
            // flag, minimal-select flag.
            _miMakeFullRowSelection.Invoke(this, new object[] { dataItem, allowsExtendSelect, allowsMinimalSelect });
        }
        #endregion

        #region Drag & drop events

        /// <summary>
        /// Occurs when the user wants to move the row to another place (for reordering for example).
        /// </summary>
        public event EventHandler<ExtendedDragEventArgs> DragRows;

        /// <summary>
        /// Method called on row single preview clicked on. Initializes the Drag and Drop.
        /// </summary>
        /// <param name="e">The MouseButtonEventArgs.</param>
        /// <param name="rowOver">The DatagridRow over the mouse when event raised.</param>
        private void OnDragAndDrop(MouseButtonEventArgs e, DataGridRow rowOver)
        {
            // A drag starts only with a DragRows subscriber, the left button pressed, and a click
            // on a row that belongs to the multi-row selection.
            if (rowOver != null && DragRows != null && e.LeftButton == MouseButtonState.Pressed)
            {
                // If the record is multiselected
                bool selected = (bool)rowOver.GetValue(IsMultipleSelectedRowProperty);
                if (selected)
                {
                    // The selected items are copied into a list, so changes to the selection
                    // during the drag do not affect the payload.
                    ExtendedDragEventArgs eArgs = new ExtendedDragEventArgs(this.RealSelectedItems.ToList());

                    DragRows(this, eArgs);

                    // Subscribers opt in by setting AllowedEffects. Leaving None lets the click
                    // continue as a normal selection click.
                    if (eArgs.AllowedEffects != DragDropEffects.None)
                    {
                        e.Handled = true;
                        // The payload is wrapped in a WeakReference, so drop targets must unwrap
                        // it and allow for the data having been collected.
                        DataObject dataObject = new DataObject(new WeakReference(eArgs.Data));
                        // DoDragDrop blocks until the drop ends. The click was already handled, so
                        // the selection stays as it was.
                        DragDrop.DoDragDrop(this, dataObject, eArgs.AllowedEffects);
                    }
                }
            }
        }

        #endregion
    }
}
