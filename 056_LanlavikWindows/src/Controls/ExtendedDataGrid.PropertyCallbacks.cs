/*
 * Dependency-property callbacks for an extended toolkit DataGrid: coercion and change handlers
 * that keep selection, read-only state, the new-row placeholder, row header width, the debug
 * column and the column-settings actions consistent with each other. The constructor wires
 * handlers for column, sort and group collection changes, and runs the SelectionMode callback once
 * by hand so the SelectionMode-dependent style is applied from the start. Several callbacks chain.
 * A SelectionMode change re-coerces RowHeaderWidth on this grid and on its master grid. An
 * IsSelectionLocked change re-coerces IsReadOnly, and an IsSettingsColumnFormVisible change
 * re-coerces ColumnsSettingsVisibility, whose change rebuilds the internal actions. Instance flags
 * such as _isLoadingItem and _isTryingToUpdateLayoutInError change what the coercions below
 * return.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shell;
using System.Windows.Threading;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Themes;
using Microsoft.Windows.Controls;
using DataGrid = Microsoft.Windows.Controls.DataGrid;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;
using DataGridRow = Microsoft.Windows.Controls.DataGridRow;
using DataGridSelectionMode = Microsoft.Windows.Controls.DataGridSelectionMode;
using DataGridEditingUnit = Microsoft.Windows.Controls.DataGridEditingUnit;
using DataGridTemplateColumn = Microsoft.Windows.Controls.DataGridTemplateColumn;

namespace Lanlavik.Windows.Controls
{
    // Summary:
    //     Represents Microsoft.Windows.Controls.DataGrid control, extended for using
    //     with `ZALNETRO.Windows` Framework.
    [DebuggerDisplay("{GetType().Name} : Name={Name} - ItemsSource=[{Items.Count}] {ItemsSource?.GetType().FullName}")]
    public partial class ExtendedDataGrid : DataGrid, IExtendedWPFToolkitDataGrid, IComponentFunction, ICommandSourceList, IContextMenuInternal
    {
        #region Fields

        /// <summary>
        /// Cache filled by TypeOfBoundElement; it stays null when no generic argument is found, so
        /// the type walk is repeated on each later read.
        /// </summary>
        private Type _typeOfBoundElement;

        /// <summary>
        /// Readonly, so it can only be created in the constructor, where it is bound to
        /// OpenSettingCommand_Executed.
        /// </summary>
        private readonly DelegateCommand _openSettingCommand;

        private bool _isDataGridReloadingToApplyNewSettingsColumnFormat = false;

        /// <summary>
        /// Row-detail elements whose override right type IsReadOnlyPropertyChangedCallback switches
        /// between ReadOnly and Update whenever the grid's read-only state changes; the set keeps
        /// each element once.
        /// </summary>
        private readonly HashSet<FrameworkElement> _rowDetailsLoaded = new HashSet<FrameworkElement>();
        private bool _isDraggingSelectionInternal = false;
        private DispatcherOperation _dispatcherOnPreviewMouseLeftButtonDown;
        private bool _allowUpdateSourceFromFocusedElement = true;
        private object _lastHandledRightClicSource;
        private bool _isReversingAll = false;
        private object _selectedItemToRestore;
        private bool _inItemsSourceCoerce = false;
        private readonly List<INotifyPropertyChanged> _itemsPropertyChanged = new List<INotifyPropertyChanged>();
        private bool _eventNotifySelectableListPluged = false;
        private bool _eventNotifyRefreshBegins = false;
        /// <summary>
        /// While true, IsRowSelectable skips evaluating IsSelectionRowReadOnlyBinding and reports
        /// every non-null row as selectable.
        /// </summary>
        private bool _isLoadingItem = false;
        private bool _onItemsChangingResetAction = false;
        private bool _onItemsChangingBase = false;
        private bool _isCellValidating = false;
        private int _onBeginingEdit = 0;
        private bool _inLoadingNewItem = false;
        private bool _needScrollIntoView = true;
        private double verticalOffset = -1d;
        private int _nbSelectedItemsResetAction = 0;
        private readonly Dictionary<string, DataGridColumn> _columnsByName = new Dictionary<string, DataGridColumn>();
        private readonly ExtendedDataGrid.BeginEditCellStateKeeper _beginEditStateKeeper = new ExtendedDataGrid.BeginEditCellStateKeeper();
        private bool _hasEditableCollectionViewAddNewItem = false;
        private bool _needAddNew = false;
        /// <summary>
        /// While true, CanUserAddRows_PropertyCoerce returns true whatever the base coercion
        /// decides.
        /// </summary>
        private bool _isTryingToUpdateLayoutInError = false;
        private DispatcherOperation _updateLayoutTask;
        private DateTime? _startNavigateTime;
        private readonly HashSet<object> _realSelectedItems = new HashSet<object>();
        private DispatcherOperation _navigatetoOperation;
        private ScrollingStepMode _scrollingStepMode = ScrollingStepMode.Normal;
        private int _lastSec = 0;
        private int _step = 1;
        private bool _isSynchronisingCurrentPosition = false;
        private bool _isSynchronisingSortDescriptions = false;
        private readonly Dictionary<object, ExpandedUnitAction> _specificStatesOfGroups = new Dictionary<object, ExpandedUnitAction>();
        private ExpandedMassAction _massGroupAction;
        private bool isMassActionExecuting = false;
        private bool _isInitialising = false;
        private bool _isApplyingColumnParamFilter = false;
        private readonly ContextualMenuBuilder _contextualMenuBuilder = new ContextualMenuBuilder();
        private DispatcherOperation _invalidateRowsDispatcher;
        private bool _needFocusInFirstCell = false;
        private Lanlavik.Windows.Input.Action _settingAction;
        private Lanlavik.Windows.Input.Action _captionAction;
        private DelegateCommand _openCaptionCommand;
        private Lanlavik.Windows.Input.Action _clearUserFiltersAction;
        private DelegateCommand _openClearUserFiltersCommand;
        private DelegateCommand _exportToClipboardCommand;
        private DelegateCommand _exportToNotepadCommand;
        private DelegateCommand _exportToExcelCommand;
        private readonly Dictionary<DataGridTemplateColumn, DataGridErrorInfo> _templateColumnWithViolation = new Dictionary<DataGridTemplateColumn, DataGridErrorInfo>();

        #endregion Fields

        #region Constructors & Destructor

        /// <summary>
        /// Order matters here: the SelectionMode callback is invoked directly with the default
        /// value as both old and new, so it runs without any real property change. The handlers are
        /// attached next, and the synchronisation flags are cleared before the group-description
        /// and column-group collections are built with this grid as owner. SortDescriptions are
        /// cast to INotifyCollectionChanged because that collection implements its
        /// CollectionChanged event explicitly.
        /// </summary>
        public ExtendedDataGrid()
        {
            // Make Update : WORKAROUND FOR A CONTROL TEMPLATE BUG
            // In Normal CTor, the value of the SelectionMode property is initialized and set the style of the
            // CheckBox column or Internal RowHeader. In the Whole of control, this value is defined as default
            // for a new DataGrid. The style is associated only if the value of the property is change.
            // So, we must simulate a change on this property to apply the style on inner properties
            SelectionModePropertyMetadata.PropertyChangedCallback(this,
                new DependencyPropertyChangedEventArgs(SelectionModeProperty, SelectionModeProperty.DefaultMetadata.DefaultValue, SelectionModeProperty.GetMetadata(this).DefaultValue));

            _openSettingCommand = new DelegateCommand(OpenSettingCommand_Executed);

            // Application.Current is dereferenced without a check, so a running Application is
            // required, and the looked-up resource must be a GroupStyle or the cast throws.
            GroupStyle.Add((GroupStyle)System.Windows.Application.Current.Resources["DataGridGroupDescriptionsHeaderStyle"]);
            Columns.CollectionChanged += Columns_CollectionChanged;

            // Disabled for avoid loop
            _isColumnSynchronisationEnabled = false;
            _isScrollSynchronisationEnabled = false;
            _isCollectionViewSynchronisationEnabled = false;

            _groupDescriptions = new ExtendedDataGridGroupDescriptionCollection(this);
            _columnGroups = new ExtendedDataGridColumnGroupCollection(this);

            // Loaded and Unloaded are attached once per instance here; the handlers themselves are
            // not shown in this part of the class.
            Loaded += ExtendedDataGrid_Loaded;
            Unloaded += ExtendedDataGrid_Unloaded;

            ((INotifyCollectionChanged)Items.SortDescriptions).CollectionChanged += SortDescription_CollectionChanged;
            Items.GroupDescriptions.CollectionChanged += GroupDescriptions_CollectionChanged;

            // Force load the CoerceValue of RowHeaderWidth
            CoerceValue(RowHeaderWidthProperty);
        }

        #endregion Constructors & Destructor

        #region Methods


        /// <summary>
        /// Only the transition to false, when format-state loading has finished, refreshes the
        /// information rows; a change to true does nothing.
        /// </summary>
        private static void IsLoadingFormatStateChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var dataGrid = (ExtendedDataGrid)obj;
            if (!(bool)e.NewValue)
            {
                ExtendedDataGridUtils.RefreshInformationRows(dataGrid);
            }
        }

        /// <summary>
        /// Returns the default collection view only when it is an ExtendedListCollectionView; any
        /// other view type, or a null ItemsSource, gives null.
        /// </summary>
        private ExtendedListCollectionView ItemsSourceAsListCollectionView
        {
            get
            {
                if (ItemsSource != null)
                {
                    return CollectionViewSource.GetDefaultView(ItemsSource) as ExtendedListCollectionView;
                }
                return null;
            }
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Occurs when the Mouse button was double clicked over the DataGrid
        /// </summary>
        public new event MouseButtonEventHandler MouseDoubleClick;

        /// <summary>
        /// Static handler attached to cells. A first click (ClickCount 1) stores the cell, and a
        /// second click (ClickCount 2) raises the grid's MouseDoubleClick only if it lands on that
        /// same cell. Example: click cell A, then double-click on cell B, and no event is raised.
        /// Nothing is tracked while the grid has no subscriber.
        /// </summary>
        private static void HandleDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DataGridCell cell = (DataGridCell)sender;

            ExtendedDataGrid dataGrid = cell.DataGridOwner as ExtendedDataGrid;
            if (dataGrid != null && dataGrid.MouseDoubleClick != null)
            {
                if (e.ClickCount == 1)
                {
                    // Kept in a static field shared by every grid; the weak reference keeps this
                    // field from holding a discarded cell alive.
                    _lastCellClick = new WeakReference(sender);
                }
                else if (e.ClickCount == 2)
                {
                    if (_lastCellClick != null && Object.Equals(cell, _lastCellClick.Target))
                    {
                        // Creates a new event
                        MouseButtonEventArgs newArgs = new MouseButtonEventArgs(e.MouseDevice, e.Timestamp, e.ChangedButton, e.StylusDevice);
                        //  Defines a routed event
                        newArgs.RoutedEvent = ExtendedDataGrid.MouseDoubleClickEvent;
                        // The event is associated at the correct Source
                        newArgs.Source = e.OriginalSource;
                        // For Old Event, pass the real DataGrid instance in parameter source instead of System.Object
                        Lanlavik.Windows.RoutedEventArgsHelper.SetOverrideSource(newArgs, dataGrid);
                        // Invokes all subscribers of OldEventArgs
                        dataGrid.MouseDoubleClick(dataGrid, newArgs);
                    }

                    // Cleared after any second click, matched or not, so the next double click
                    // needs a fresh first click; ClickCount 3 and above reach neither branch.
                    _lastCellClick = null;
                }
            }
        }

        #endregion Events

        public bool IsDataGridInRowDetailAndParentShareCommonBehavior
        {
            get { return (bool)GetValue(IsDataGridInRowDetailAndParentShareCommonBehaviorProperty); }
            set { SetValue(IsDataGridInRowDetailAndParentShareCommonBehaviorProperty, value); }
        }

        #region ContextMenu Internal

        /// <summary>
        /// Lazily loads the menu from theme resources and adds the grid's own actions once. If the
        /// resource is missing or is not a ContextMenu, the field stays null and both the lookup
        /// and the build run again on the next access.
        /// </summary>
        internal ContextMenu ContextMenuInternal
        {
            get
            {
                if (this._contextMenuInternal == null)
                {
                    this._contextMenuInternal = ThemeHelper.FindResource("ExtendedDataGridContextMenu") as ContextMenu;
                    BuildContextualActionsOfMyOwn();
                }
                return _contextMenuInternal;
            }
        }

#pragma warning disable 3218
        /// <summary>
        /// Routes the interface member through the same lazy getter, so both access paths share one
        /// menu instance.
        /// </summary>
        ContextMenu IContextMenuInternal.ContextMenuInternal { get { return this.ContextMenuInternal; } }
#pragma warning restore 3218

        #endregion ContextMenu Internal

        #region TypeOfBoundElement

        /// <summary>
        /// Get the official type of the bound element. For example if the binding is a list of Person this getter
        /// returns the type Person (an implementation of INamed in this Assembly)
        /// </summary>
        internal Type TypeOfBoundElement
        {
            // Walks from the runtime type of the source collection up its base types and keeps the
            // first generic argument it finds. Example: for class Persons : List<Person>, Persons
            // has no generic arguments, so the walk moves to List<Person> and yields Person. A
            // Dictionary<string, Person> yields string, and a non-generic ArrayList yields null.
            get
            {
                if (this._typeOfBoundElement == null)
                {
                    // Avoid the crash when the item source is null, as a list of person
                    if (this.Items.SourceCollection != null)
                    {
                        Type boundClass = this.Items.SourceCollection.GetType();

                        do
                        {
                            Type[] generics = boundClass.GetGenericArguments();
                            if (generics.Length > 0)
                            {
                                this._typeOfBoundElement = generics[0];
                                break;
                            }
                            boundClass = boundClass.BaseType;
                        } while (boundClass != null);
                    }
                }
                return this._typeOfBoundElement;
            }
        }

        #endregion TypeOfBoundElement

        #region Development mode

        /// <summary>
        /// Copies the dev-mode value into DebugMode, whose change handler adds or removes the debug
        /// column, then redraws the grid.
        /// </summary>
        private static void OnIsDevModePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ExtendedDataGrid eDataGrid = sender as ExtendedDataGrid;

            if (eDataGrid != null)
            {
                eDataGrid.DebugMode = (bool)e.NewValue;
                eDataGrid.InvalidateVisual();
            }
        }

        #endregion Development mode

        #region RowHeader

        /// <summary>
        /// Read from theme resources on every access; if the key is missing, unboxing null to
        /// double throws.
        /// </summary>
        internal static double RowHeaderWidthCheckBoxColumn
        {
            get
            {
                return (double)ThemeHelper.FindResource("RowHeaderWidthCheckBoxColumn");
            }
        }

        internal static double RowHeaderWidthInSelectionSingle
        {
            get
            {
                return (double)ThemeHelper.FindResource("RowHeaderWidthInSelectionSingle");
            }
        }

        /// <summary>
        /// Extended width is the single-selection width plus the checkbox column width; for
        /// example, 20 and 24 give 44.
        /// </summary>
        internal static double RowHeaderWidthInSelectionExtended
        {
            get
            {
                return RowHeaderWidthInSelectionSingle + RowHeaderWidthCheckBoxColumn;
            }
        }
        private bool _isFirstTimeLoaded = true;

        /// <summary>
        /// Ignores the requested value entirely, so RowHeaderWidth is always derived. Single
        /// selection uses the single width, and every other mode uses the extended width; the
        /// complement is then added. Example: single width 20 with a complement of 10 gives 30.
        /// SelectionMode changes re-coerce this value, and the constructor forces one coercion.
        /// </summary>
        private static object RowHeaderWidth_Coerce(DependencyObject obj, object value)
        {
            var dataGrid = (ExtendedDataGrid)obj;

            double defaultRowHeaderWidth = (dataGrid.SelectionMode == DataGridSelectionMode.Single) ?
                ExtendedDataGrid.RowHeaderWidthInSelectionSingle : ExtendedDataGrid.RowHeaderWidthInSelectionExtended;

            double complementWidth = GetComplementWidthForDataGridSynchronizedWithLowestGroup(dataGrid);
            defaultRowHeaderWidth += complementWidth;
            return defaultRowHeaderWidth;
        }

        #endregion RowHeader

        #region ItemsSource

        /// <summary>
        /// While format state is loading, the requested value passes through untouched. Otherwise
        /// the original toolkit coercion runs first. If it turns adding off while the grid is
        /// read-only or disabled and a row is being added or edited, the pending transaction on
        /// EditableItems is cancelled so it is not left open.
        /// </summary>
        private static object CanUserAddRows_PropertyCoerce(DependencyObject sender, object baseValue)
        {
            ExtendedDataGrid eDataGrid = (ExtendedDataGrid)sender;

            bool newCanUserAddRows = (bool)baseValue;
            if (!FormatStateBehaviorBase.GetIsLoadingFormatState(eDataGrid))
            {
                newCanUserAddRows = (bool)ExtendedDataGrid._canUserAddRowsPropertyMetadata.CoerceValueCallback(eDataGrid, baseValue);

                // Returned before the cancellation check, so no pending add or edit is cancelled
                // while this flag is set.
                if (eDataGrid._isTryingToUpdateLayoutInError)
                {
                    return true;
                }

                // Cancel EditableItems. But do not cancel if cancel is already done just before
                if (eDataGrid.CanUserAddRows && !newCanUserAddRows && (eDataGrid.IsReadOnly || !eDataGrid.IsEnabled) && (eDataGrid.IsAddingNewItem || eDataGrid.IsEditingRowItem))
                {
                    // When a current cell container still exists, nothing is cancelled here and
                    // the pending add or edit stays open.
                    if ((eDataGrid.CurrentCellContainerFromBase == null))
                    {
                        if (eDataGrid.IsAddingNewItem)
                        {
                            eDataGrid.EditableItems.CancelNew();
                        }
                        else
                        {
                            eDataGrid.EditableItems.CancelEdit();
                        }
                    }
                }
            }
            return newCanUserAddRows;
        }

        /// <summary>
        /// Enabling adds clears _updatingNewItemPlaceholder and asks for the placeholder to be
        /// created; disabling calls the same update with create false.
        /// </summary>
        private static void CanUserAddRows_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ExtendedDataGrid dataGrid = (ExtendedDataGrid)sender;
            bool create = false;

            // In this case, we don't want to restore a new item creation
            bool newCanUserAddRows = (bool)e.NewValue;
            if (newCanUserAddRows)
            {
                // We want to restore on PLACEHOLDER else the new item is not available :)
                dataGrid._updatingNewItemPlaceholder = false;
                create = true;
            }

            dataGrid.UpdateNewItemPlaceholderPrivate(create);
        }

        #endregion ItemsSource

        #region FrozenColumnCount

        /// <summary>
        /// Frozen columns shift the layout, so the information rows are refreshed before the
        /// column-group block is redrawn.
        /// </summary>
        private static void OnNotifyFrozenColumnCountChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ExtendedDataGridUtils.RefreshInformationRows((ExtendedDataGrid)d);

            // Forcce the draw of the column grouping block.
            ((ExtendedDataGrid)d).NotifyColumnGroupCollectionChanged();
        }


        /// <summary>
        /// Horizontal scrolling is forwarded to both left-frozen and right-frozen presenters so
        /// both frozen areas update together.
        /// </summary>
        private static void OnNotifyHorizontalOffsetPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DataGrid)d).NotifyPropertyChanged(d, e, NotificationTarget.PresentersFromLeftFrozen | NotificationTarget.PresentersFromRightFrozen);
        }

        #endregion FrozenColumnCount

        #region IsSelectionRowReadOnly


        /// <summary>
        /// Resolves IsSelectionRowReadOnlyBinding by hand, one dotted path segment at a time,
        /// through public instance properties. The walk starts at the binding's Source when one is
        /// set, in which case every row gets the same answer, and otherwise at the row item. A null
        /// row is never selectable, and the new-item placeholder always is. A missing property
        /// throws NotSupportedException, and a final value that is not a bool makes the cast throw.
        /// </summary>
        private bool IsRowSelectable(object rowItem)
        {
            if (rowItem == null)
            {
                return false;
            }

            // Validate IsSelectionRowReadOnly binding only when the DataGrid is not loading items
            if (!this._isLoadingItem && this.IsSelectionRowReadOnlyBinding != null)
            {
                // we are on NewItemPlaceholder
                if (rowItem == CollectionView.NewItemPlaceholder)
                {
                    return true;
                }

                object target = rowItem;
                string[] path = IsSelectionRowReadOnlyBinding.Path.Path.Split('.');
                if (IsSelectionRowReadOnlyBinding.Source != null)
                {
                    target = IsSelectionRowReadOnlyBinding.Source;
                }
                
                for (int i = 0; i < path.Length; i++)
                {
                    if (target == null)
                    {
                        break;
                    }
                    string propertyName = path[i];
                    PropertyInfo pInfo = target.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
                    if (pInfo == null)
                    {
                        throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture,"The path : '{0}' is not valid for the row item {1}", IsSelectionRowReadOnlyBinding.Path.Path, rowItem.GetType().FullName));
                    }

                    target = pInfo.GetValue(target, null);
                }

                // The path must end on a bool; true means the row is read-only for selection,
                // hence not selectable. A null along the path leaves the row selectable.
                if (target != null && (bool)target)
                {
                    // Example: with path Order.IsClosed, a row whose Order.IsClosed is true lands
                    // here and cannot be selected.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only a different value is applied. When the grid is loaded, the binding is set on, or
        /// cleared from, each row container that exists. When it is not loaded, the value is only
        /// stored.
        /// </summary>
        public Binding IsSelectionRowReadOnlyBinding
        {
            get { return _isSelectionRowReadOnlyBinding; }
            set
            {
                // Make Binding
                if (!object.Equals(_isSelectionRowReadOnlyBinding, value))
                {
                    _isSelectionRowReadOnlyBinding = value;
                    if (this.IsLoaded)
                    {
                        // Apply a binding to all items
                        // When the DG is unloaded (example: On TabItem), we lost the binding, but we must keep it when the DG load again

                        for (int index = 0; index < this.Items.Count; index++)
                        {
                            // ContainerFromIndex gives null for rows that have no generated
                            // container, so only realized rows receive the binding here.
                            DataGridRow row = (DataGridRow)this.ItemContainerGenerator.ContainerFromIndex(index);
                            if (row == null)
                            {
                                continue;
                            }
                            if (value != null)
                            {
                                BindingOperations.SetBinding(row, IsSelectionRowReadOnlyProperty, this.IsSelectionRowReadOnlyBinding);
                            }
                            else
                            {
                                BindingOperations.ClearBinding(row, IsSelectionRowReadOnlyProperty);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the value of the IsSelectionRowReadOnly Attached Property.
        /// </summary>
        /// <param name="obj"></param>
        public static bool GetIsSelectionRowReadOnly(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsSelectionRowReadOnlyProperty);
        }

        /// <summary>
        /// Sets the value of the IsSelectionRowReadOnly Attached Property.
        /// </summary>
        /// <param name="obj"></param>
        public static void SetIsSelectionRowReadOnly(DependencyObject obj, bool value)
        {
            obj.SetValue(IsSelectionRowReadOnlyProperty, value);
        }

        #endregion IsSelectionRowReadOnly

        #region SelectedItem

        /// <summary>
        /// When selection cannot be active, the selection becomes null. When the selected item
        /// changes while its row's current cell is editing, that row is committed or cancelled
        /// before the move. For an UpdatableObjectBase, the focused editor's pending value is
        /// pushed to the source first; a recordable item is committed and a non-recordable one has
        /// its row edit cancelled. If that push fails, nothing is committed or cancelled. Any other
        /// item is committed directly.
        /// </summary>
        private static object SelectedItem_PropertyCoerce(DependencyObject obj, object value)
        {
            var dataGrid = (ExtendedDataGrid)obj;
            if (!dataGrid.CanActiveSelection)
            {
                return null;
            }

            // Make update to the model only when the new value is different from previous value
            // and the Cell is in edit mode (else update of the model could be made before the require CommitEdit)
            if (!Object.Equals(value, dataGrid.SelectedItem) && dataGrid.CurrentCellContainerFromBase != null && dataGrid.CurrentCellContainerFromBase.IsEditing
              && Object.Equals(dataGrid.CurrentCellContainerFromBase.RowDataItem, dataGrid.SelectedItem))
            {
                var uobj = dataGrid.CurrentCellContainerFromBase.RowDataItem as UpdatableObjectBase;
                if (uobj != null)
                {
                    if (BindingHelper.UpdateSourceFromFocusedElement())
                    {
                        if (uobj.IsRecordable)
                        {
                            if (!dataGrid.CommitEdit(DataGridEditingUnit.Row, true))
                            {
                                // Returning UnsetValue from a coercion rejects the new value, so
                                // the selection stays on the row whose commit failed.
                                return DependencyProperty.UnsetValue;
                            }
                        }
                        else
                        {
                            dataGrid.CancelEdit(DataGridEditingUnit.Row);
                        }
                    }
                }
                else
                {
                    if (!dataGrid.CommitEdit(DataGridEditingUnit.Row, true))
                    {
                        return DependencyProperty.UnsetValue;
                    }
                }
            }
            // Every value that gets past the editing checks still goes through
            // SelectedItemCoerceValueCallback.
            return ExtendedDataGrid.SelectedItemCoerceValueCallback(obj, value);
        }

        /// <summary>
        /// Moves the IsSelectedItemOfDataGrid flag from the old row container to the new one. Items
        /// without a generated container are skipped, so the flag is only set on realized rows. The
        /// async selection work is aborted and the current cell resynchronised before that.
        /// </summary>
        private static void SelectedItem_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var dataGrid = (ExtendedDataGrid)sender;

            // Verify columns which specify IsReadOnly. For sorted property, there is no inheritance of readonly in DataGrid.
            // If there is no columns, the flags is set. Next time, columns is setted, IsReadOnly is push in each column.
            // Normaly, runing only at the beginning.
            if (dataGrid.Columns.Count == 0)
            {
                // With no columns yet, the cell update is deferred through this flag until columns
                // are set.
                dataGrid._needForceUpdateCellsSelected = true;
            }

            dataGrid.AbortSelectedItemAsyncOperation();

            dataGrid.SynchronizeCurrentCell();

            if (e.OldValue != null)
            {
                var row = dataGrid.ItemContainerGenerator.ContainerFromItem(e.OldValue) as DataGridRow;
                if (row != null)
                {
                    ExtendedDataGrid.SetIsSelectedItemOfDataGrid(row, false);
                }
            }
            if (e.NewValue != null)
            {
                var row = dataGrid.ItemContainerGenerator.ContainerFromItem(e.NewValue) as DataGridRow;
                if (row != null)
                {
                    ExtendedDataGrid.SetIsSelectedItemOfDataGrid(row, true);
                }
            }
        }

        /// <summary>
        /// Each property re-coerced here depends on SelectionMode; RowHeaderWidth, for instance,
        /// switches between the single and extended widths.
        /// </summary>
        private static void SelectionMode_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var dataGrid = (ExtendedDataGrid)sender;

            // Update Now bindings
            dataGrid.CoerceValue(ExtendedDataGrid.CurrentRowInSelectionProperty);
            dataGrid.CoerceValue(ExtendedDataGrid.RowHeaderWidthProperty);

            dataGrid.CoerceValue(ExtendedDataGrid.ShowContextMenuSelectionOptionsProperty);

            // Update the width of the master DataGrid, if any
            if (dataGrid.MasterDataGridObject != null)
            {
                dataGrid.MasterDataGridObject.CoerceValue(ExtendedDataGrid.RowHeaderWidthProperty);
            }
        }

        #endregion SelectedItem

        #region IsSelectionLocked

        public bool IsSelectionLocked
        {
            get { return (bool)GetValue(IsSelectionLockedProperty); }
            set { SetValue(IsSelectionLockedProperty, value); }
        }


        #region Property Changed

        /// <summary>
        /// Re-runs IsReadOnly coercion, which reads IsSelectionLocked, then refreshes the
        /// component's rights.
        /// </summary>
        private static void IsSelectionLockedPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            sender.CoerceValue(DataGrid.IsReadOnlyProperty);
            FunctionManager.RefreshComponent(sender);
        }

        #endregion Property Changed

        #region Coerce IsSelectionLocked

        /// <summary>
        /// A grid whose selection cannot be active is always locked, whatever value was requested.
        /// </summary>
        private static object IsSelectionLockedCoerce(DependencyObject obj, object baseValue)
        {
            var dataGrid = (ExtendedDataGrid)obj;
            if (!dataGrid.CanActiveSelection)
            {
                return true;
            }

            return baseValue;
        }

        #endregion Coerce IsSelectionLocked

        #endregion IsSelectionLocked

        #region IsReadOnly

        // For track the original IsReadOnly property Metadata
#pragma warning disable 3001

        /// <summary>
        /// Coerce the value of IsReadOnly property in accordance with the value of DefaultColumnRight
        /// </summary>
        /// <param name="d"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static object OnIsReadOnlyPropertyCoerce(DependencyObject d, object value)
        {
            // An unset value falls back to the grid's current IsReadOnly, so mirroring this
            // property into IsReadOnly leaves the grid unchanged.
            if (value == DependencyProperty.UnsetValue)
            {
                return ((ExtendedDataGrid)d).IsReadOnly;
            }
            return value;
        }

        /// <summary>
        /// Copies every new value onto the grid's IsReadOnly, which then passes through the grid's
        /// own IsReadOnly coercion.
        /// </summary>
        private static void OnIsReadOnlyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ExtendedDataGrid)d).IsReadOnly = (bool)e.NewValue;
        }
#pragma warning restore 3001

        /// <summary>
        /// Coerce the value of IsReadOnly property of DataGridColumn in accordance with the value of
        /// the IsReadOnly propery of the owner DataGrid
        /// </summary>
        /// <param name="d"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static object OnIsReadOnlyColumnPropertyCoerce(DependencyObject d, object value)
        {
            // Column counterpart of OnIsReadOnlyPropertyCoerce: an unset value keeps the column's
            // current IsReadOnly.
            if (value == DependencyProperty.UnsetValue)
            {
                return ((DataGridColumn)d).IsReadOnly;
            }
            return value;
        }

        private static void OnIsReadOnlyColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DataGridColumn)d).IsReadOnly = (bool)e.NewValue;
        }

        /// <summary>
        /// Specify the IsReadOnly state for each cell of the desired column (Specific cell's content has is own IsReadOnly state)
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void InternalDataGridCellSourceIsReadOnlyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // One cell's source change re-coerces that cell's read-only flag and then restyles its
            // whole column.
            var cell = d as DataGridCell;
            cell.CoerceValue(ExtendedDataGridHelper.IsCellReadOnlyProperty);
            ExtendedDataGridUtils.ApplyStyleIsCellReadOnly(cell.Column);
        }

        /// <summary>
        /// If the content of InternalDataGridCell constains a FrameworkElement, the content rights must be inherit
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private static void InternalDataGridCellContentChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Initialize the first time
            if (e.OldValue == null)
            {
                // This branch runs only on the first content assignment, when the old content is
                // null.
                DataGridCell cell = (DataGridCell)obj;
                RightType? cellState = cell.GetValue(ExtendedDataGridHelper.CellOverrideRightTypeProperty) as RightType?;

                // The cell's CellOverrideRightTypeProperty must hold a RightType; a null there
                // makes .Value throw.
                ExtendedDataGridUtils.ApplyCellRightType(cell, cellState.Value);

                // Only an Update right on a read-only column forces the content read-only. Content
                // that is not loaded yet is handled once its Loaded event fires. The new content
                // must be a FrameworkElement, or the cast below throws.
                if (cellState == RightType.Update)
                {
                    if (cell.Column.IsReadOnly)
                    {
                        FrameworkElement element = (FrameworkElement)e.NewValue;
                        if (element.IsLoaded)
                        {
                            PutContentReadOnly(cell.Content as DependencyObject);
                        }
                        else
                        {
                            element.Loaded += Content_Loaded;
                        }
                    }
                }
            }
            else if (e.NewValue == null || e.NewValue.GetType().Name.Equals("NamedObject"))
            {
                // Remove stored the DataGridCell and the bound DataLink to the containing IComponentFunction
                DataGridCell cell = (DataGridCell)obj;
                // Runs when the content is cleared or replaced by one of the framework's sentinel
                // objects, which are matched by type name. Replacing one real element with another
                // reaches neither branch.
                ExtendedDataGridUtils.ClearColumnLinksOnCell(cell);
            }
        }

        /// <summary>
        /// Unsubscribes first, so each element is made read-only once even if Loaded fires again.
        /// </summary>
        private static void Content_Loaded(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)sender;
            element.Loaded -= Content_Loaded;

            PutContentReadOnly(element);
        }

        /// <summary>
        /// The content itself is made read-only when it accepts that state, inherits parent rights
        /// and is not an IContentHost. Otherwise the same three checks are applied to the real
        /// component found inside it, and only when that component is a different object.
        /// </summary>
        private static void PutContentReadOnly(DependencyObject content)
        {
            if (FunctionManager.GetAcceptsReadOnlyState(content) && FunctionManager.GetInheritParentsRights(content) && !(content is IContentHost))
            {
                UIElementUtils.PutReadOnlyState(content, RightType.ReadOnly);
            }
            else
            {
                // If cell versus outer element is in forced readonly
                FrameworkElement element = content as FrameworkElement;
                FrameworkElement realelement = ExtendedVisualTreeHelper.GetRealComponent(element);
                if (realelement != null && !object.Equals(realelement, content))
                {
                    if (FunctionManager.GetAcceptsReadOnlyState(realelement) &&
                        FunctionManager.GetInheritParentsRights(realelement) && !(realelement is IContentHost))
                    {
                        UIElementUtils.PutReadOnlyState(realelement, RightType.ReadOnly);
                    }
                }
            }
        }

        // For track the original IsReadOnly property Metadata
#pragma warning disable 3001

        /// <summary>
        /// Occurs when the underlying IsReadOnly value has changed.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private static void IsReadOnlyPropertyChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // The original toolkit callback runs first, so its behaviour happens before the
            // columns are restyled and the loaded row details receive the matching override right.
            _originalIsReadOnlyPropertyMetadata.PropertyChangedCallback(obj, e);
            ExtendedDataGrid dataGrid = (ExtendedDataGrid)obj;
            bool isGlobalReadOnly = (bool)e.NewValue;

            foreach (DataGridColumn column in dataGrid.Columns)
            {
                // Apply Right type Override on each Column, only if this face is possible,
                // that is DataGridColumn haven't specified parameter : inherit parent readonly mode
                ExtendedDataGridUtils.ApplyStyleIsCellReadOnly(column);
            }

            // For new row details created after apply global read-only mode
            foreach (FrameworkElement element in dataGrid._rowDetailsLoaded)
            {
                FunctionManager.SetOverrideRightType(element, isGlobalReadOnly ? RightType.ReadOnly : RightType.Update);
            }
        }
#pragma warning restore 3001

        /// <summary>
        /// Specify a IsReadOnly cooercion for specific Columns
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static object IsReadOnlyPropertyCoerceCallback(DependencyObject obj, object value)
        {
            // A locked selection or disabled grouped typing always makes the grid read-only. A
            // request for editable becomes read-only when no column is both visible and editable.
            // Example: with three columns, the first hidden, the second read-only and the third
            // visible and editable, the loop breaks at index 2 and the result stays false. If the
            // third were also read-only, index 2 equals Count - 1 and the result is true. With
            // zero columns, the request stays false.
            var dataGrid = (ExtendedDataGrid)obj;
            // Original value of the dependancyproperty IsReadOnly
            bool isGlobalReadOnly = (bool)value;

            if (dataGrid.IsSelectionLocked || !dataGrid.IsGroupedTypingEnabled)
            {
                isGlobalReadOnly = true;
            }
            else
            {
                if (!isGlobalReadOnly)
                {
                    for (int i = 0; i < dataGrid.Columns.Count; i++)
                    {
                        DataGridColumn column = dataGrid.Columns[i];
                        if (column.Visibility == Visibility.Visible && !column.IsReadOnly)
                        {
                            break;
                        }
                        else if (i == dataGrid.Columns.Count - 1)
                        {
                            isGlobalReadOnly = true;
                        }
                    }
                }
                else
                {
                    // A request for read-only is overturned by any visible, editable column that
                    // does not inherit parent rights.
                    for (int i = 0; i < dataGrid.Columns.Count; i++)
                    {
                        DataGridColumn column = dataGrid.Columns[i];
                        if (column.Visibility == Visibility.Visible && !column.IsReadOnly && !FunctionManager.GetInheritParentsRights(column))
                        {
                            isGlobalReadOnly = false;
                            break;
                        }
                    }
                }
            }

            return isGlobalReadOnly;
        }
        #endregion IsReadOnly

        #region DataContext

        /// <summary>
        /// Pushes the new DataContext to the header, to the footer (only once it has an owning
        /// grid, when its sections are also reinitialised), to each column group and to each
        /// column. Columns are plain DependencyObjects outside the visual tree, so they do not
        /// inherit DataContext by themselves.
        /// </summary>
        public static void OnDataContextChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            ExtendedDataGrid dataGrid = dependencyObject as ExtendedDataGrid;

            if (dataGrid.FooterDescription != null && dataGrid.FooterDescription.DataGridOwner != null)
            {
                dataGrid.FooterDescription.DataContext = e.NewValue;
                dataGrid.FooterDescription.ReinitializeSectionForDataContext();
            }

            if (dataGrid.HeaderDescription != null)
            {
                dataGrid.HeaderDescription.DataContext = e.NewValue;
            }

            // DataContext of ColumnGroups must be equal to the GridDataGrid's DataContext, if GroupDescriptions is not bound
            foreach (var group in dataGrid.ColumnGroups)
            {
                group.SetValue(FrameworkElement.DataContextProperty, e.NewValue);
            }

            foreach (var column in dataGrid.Columns)
            {
                ((DataGridColumn)column).SetValue(FrameworkElement.DataContextProperty, e.NewValue);
            }
        }

        #endregion DataContext

        #region Debug Mode

        public bool DebugMode
        {
            get { return (bool)GetValue(DebugModeProperty); }
            set { SetValue(DebugModeProperty, value); }
        }

        /// <summary>
        /// Turning debug mode on adds the debug column only if the grid is already loaded. Turning
        /// it off removes the column and drops the cached instance, so the next activation builds a
        /// fresh one.
        /// </summary>
        private static void OnDebugModePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ExtendedDataGrid dataGrid = sender as ExtendedDataGrid;
            if (dataGrid != null)
            {
                if ((bool)e.NewValue)
                {
                    if (dataGrid.IsLoaded)
                    {
                        dataGrid.Columns.Add(dataGrid.DebugIsSelectedColumn);
                    }
                }
                else
                {
                    dataGrid.Columns.Remove(dataGrid.DebugIsSelectedColumn);
                    dataGrid._debugIsSelectedColumn = null;
                }

                dataGrid.DebugMode = (bool)e.NewValue;
            }
        }

        /// <summary>
        /// Built lazily as a read-only checkbox column bound to each row item's IsSelected through
        /// a DataLink, then cached until debug mode is turned off.
        /// </summary>
        protected ExtendedDataGridCheckBoxColumn DebugIsSelectedColumn
        {
            get
            {
                if (this._debugIsSelectedColumn == null)
                {
                    DataLink dataLink = new DataLink("IsSelected");
                    _debugIsSelectedColumn = new ExtendedDataGridCheckBoxColumn();
                    _debugIsSelectedColumn.Header = "IsSelected";
                    _debugIsSelectedColumn.Binding = dataLink.GetBinding(_debugIsSelectedColumn);
                    FunctionManager.SetOverrideRightType(_debugIsSelectedColumn, RightType.ReadOnly);
                }
                return _debugIsSelectedColumn;
            }
        }

        #endregion Debug Mode

        #region ColumnSettings

        public bool IsSettingsColumnFormVisible
        {
            get { return (bool)GetValue(IsSettingsColumnFormVisibleProperty); }
            set { SetValue(IsSettingsColumnFormVisibleProperty, value); }
        }

        /// <summary>
        /// Re-coerces ColumnsSettingsVisibility; a resulting change triggers
        /// ColumnsSettingsVisibilityPropertyChanged, which rebuilds the internal actions.
        /// </summary>
        private static void IsSettingsColumnFormVisiblePropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ExtendedDataGrid dataGrid = (ExtendedDataGrid)sender;
            dataGrid.CoerceValue(ColumnsSettingsVisibilityProperty);
        }

        #endregion ColumnSettings

        #region Property ColumnsSettingsVisibility

        public Visibility ColumnsSettingsVisibility
        {
            get { return (Visibility)GetValue(ColumnsSettingsVisibilityProperty); }
            set { SetValue(ColumnsSettingsVisibilityProperty, value); }
        }

        /// <summary>
        /// When the value of the ColumnsSettingsVisibility dependency property changes, we need to
        /// modify the InternalActions collection.
        /// </summary>
        /// <param name="d">Owner of the dependecy property.</param>
        /// <param name="e">e contains the old and new values of the property.</param>
        private static void ColumnsSettingsVisibilityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dataGrid = (ExtendedDataGrid)d;
            dataGrid.BuildInternalActions();
        }


        #endregion Property ColumnsSettingsVisibility
    }
}
