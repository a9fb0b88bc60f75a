#if (CLIENT_RTM) || DEV_2IS
#define WPF3_5
#endif
#define FORCE_V1_VIRT_BACKEND
using Microsoft.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Themes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Diagnostics.CodeAnalysis;
using sysInput = System.Windows.Input;
using System.Diagnostics;
using Lanlavik.Windows.Controls.Internal;
using System.Windows.Threading;
using Lanlavik.Rights;
using System.Windows.Markup;
using Action = Lanlavik.Windows.Input.Action;

namespace Lanlavik.Windows.Controls
{
    public partial class ExtendedDataGrid : DataGrid, IExtendedWPFToolkitDataGrid, IComponentFunction, ICommandSourceList, IContextMenuInternal
    {
        #region ColumnSpan
        #region Attached Property ColumnSpan

        /// <summary>
        /// Sets the ColumnSpan attached property value.
        /// </summary>
        public static void SetColumnSpan(DependencyObject obj, int value)
        {
            obj.SetValue(ColumnSpanProperty, value);
        }

        #endregion //ColumnSpan
        #endregion

        #region HeaderDescription
        /// <summary>
        /// Provides access to the DataGrid.HeaderDescription property
        /// </summary>                
        public ExtendedDataGridHeaderDescription HeaderDescription
        {
            get
            {
                var val = GetValue(HeaderDescriptionProperty);
                return (ExtendedDataGridHeaderDescription)val;

            }
            set
            {
                SetValue(HeaderDescriptionProperty, value);
            }
        }

        #region Private Members
        private static void HeaderDescriptionPropertyChanged(DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            //detacher l'ancienne propriété
            ExtendedDataGrid edg = sender as ExtendedDataGrid;
            if (e.OldValue != null)
            {
                (e.OldValue as ExtendedDataGridHeaderDescription).Detach();
            }
            if (edg != null && e.NewValue != null)
            {
                ExtendedDataGridHeaderDescription newHeaderDescription = (e.NewValue as ExtendedDataGridHeaderDescription);
                if (edg.HeaderContent != null)
                {
                    newHeaderDescription.DataGridOwner = edg;

                }
            }
        }
        #endregion
        #endregion


        #region FooterDescription

        /// <summary>
        /// Provides access to the DataGrid.FooterDescription property
        /// </summary>
        public ExtendedDataGridFooterDescription FooterDescription
        {
            get
            {
                var val = GetValue(FooterDescriptionProperty);
                return (ExtendedDataGridFooterDescription)val;

            }
            set
            {
                SetValue(FooterDescriptionProperty, value);

            }
        }

        /// <summary>
        /// Informations du pied de la grille déclarées directement (élément de propriété Informations) : ce sont celles
        /// de la première ligne de <see cref="FooterDescription"/>, pied et ligne étant créés au besoin.
        /// </summary>
        public ObservableCollection<ExtendedDataGridInformationComponent> Informations
        {
            get
            {
                if (FooterDescription == null)
                    FooterDescription = new ExtendedDataGridFooterDescription();
                if (FooterDescription.SummaryLines.Count == 0)
                    FooterDescription.SummaryLines.Add(new ExtendedDataGridInformationRow());
                return FooterDescription.SummaryLines[0].Informations;
            }
        }

        private static void FooterDescriptionPropertyChanged(DependencyObject sender,
        DependencyPropertyChangedEventArgs e)
        {
            ExtendedDataGrid edg = (ExtendedDataGrid)sender;
            if (e.OldValue != null)
            {
                (e.OldValue as ExtendedDataGridFooterDescription).Detach();
            }
            if (e.NewValue != null)
            {
                if (edg.FooterContent != null)
                {
                    ExtendedDataGridFooterDescription gfd = (e.NewValue as ExtendedDataGridFooterDescription);
                    gfd.DataGridOwner = edg;
                }
            }

        }
        #endregion



        #region GroupDescription definition
        public ExtendedDataGridGroupDescriptionCollection GroupDescriptions { get { return _groupDescriptions; } }
        #endregion

        #region GroupDescriptionsCountProperty
        public int GroupDescriptionsCount
        {
            get
            {
                return (int)GetValue(GroupDescriptionsCountProperty);
            }
            set
            {
                SetValue(GroupDescriptionsCountProperty, value);
            }
        }

        internal static void GroupDescriptionsCountPropertyChanged(DependencyObject sender,
                DependencyPropertyChangedEventArgs e)
        {
            ExtendedDataGrid dataGrid = (ExtendedDataGrid)sender;
            int count = (int)e.NewValue;

            Binding myBinding = BindingOperations.GetBinding(dataGrid, ActionsOnGroupsRightTypeProperty);
            if (myBinding == null)
            {
                if (count > 0)
                {
                    dataGrid.ActionsOnGroupsRightType = Lanlavik.Rights.RightType.Update;
                }
                else
                {
                    dataGrid.ActionsOnGroupsRightType = Lanlavik.Rights.RightType.Hidden;
                }
            }
        }
        #endregion

        #region ShowContextMenuSelectionOptions
        /// <summary>
        /// Represents whether to show contextual menu
        /// </summary>
        public bool ShowContextMenuSelectionOptions
        {
            get { return (bool)GetValue(ShowContextMenuSelectionOptionsProperty); }
            set { SetValue(ShowContextMenuSelectionOptionsProperty, value); }
        }

        #region Private Members

        private static Object ShowContextMenuSelectionOptions_PropertyCoerce(
            DependencyObject sender, Object value)
        {
            ExtendedDataGrid edg = (ExtendedDataGrid)sender;
            if (edg.SelectionMode == DataGridSelectionMode.Single)
            {
                return false;
            }

            return value;
        }
        #endregion
        #endregion

        #region ActionsOnGroupsRightType

        /// <summary>
        /// Get or sets if actions on groups are authorized or not
        /// </summary>
        public RightType ActionsOnGroupsRightType
        {
            get
            {
                return (RightType)(GetValue(ActionsOnGroupsRightTypeProperty));
            }
            set
            {
                SetValue(ActionsOnGroupsRightTypeProperty, value);
            }
        }

        private static void ActionsOnGroupsRightTypePropertyChanged(DependencyObject sender,
        DependencyPropertyChangedEventArgs e)
        {
            // reset contextual menu
            ExtendedDataGrid dataGrid = (sender as ExtendedDataGrid);
            dataGrid._contextualMenuBuilder.Reset();
        }


        #endregion

        #region DisplayGroupsCounter
        /// <summary>
        /// Get or sets if groups description are displayed with number of corresponding rows
        /// </summary>
        public bool DisplayGroupsCounter
        {
            get { return (bool)GetValue(DisplayGroupsCounterProperty); }
            set { SetValue(DisplayGroupsCounterProperty, value); }
        }
        #endregion

        #region Expanders
        internal List<WeakReference> Expanders
        {
            get
            {
                if (_expanders == null)
                {
                    _expanders = new List<WeakReference>();
                }
                return _expanders;
            }
        }
        #endregion

        #region HasGroups
        private bool HasGroups()
        {
            return GroupDescriptionsCount > 0;
        }
        #endregion

        #region ColumnGroups
        public ExtendedDataGridColumnGroupCollection ColumnGroups { get { return _columnGroups; } }
        #endregion

        #region NavigateOnMouseWheel
        internal bool NavigateOnMouseWheel
        {
            get
            {
                return (bool)GetValue(NavigateOnMouseWheelProperty);
            }
            set
            {
                SetValue(NavigateOnMouseWheelProperty, value);
            }
        }
        #endregion

        #region GetGroupDescriptionIndex
        protected internal int GetGroupDescriptionIndex(GroupDescription groupDescription)
        {
            return ((CollectionView)Items).GroupDescriptions.IndexOf(groupDescription);
        }
        #endregion

        #region GetColumnByIndex
        private DataGridColumn GetColumnByIndex(int index, bool useDisplayIndex)
        {
            if (useDisplayIndex)
            {
                return GetColumnByDisplayIndex(index);
            }
            else
            {
                return Columns[index];
            }
        }
        #endregion

        #region GetColumnByDisplayIndex
        public DataGridColumn GetColumnByDisplayIndex(int displayIndex)
        {
            return ColumnFromDisplayIndex(displayIndex);
        }
        #endregion

        #region GetGroupOfColumn
        public ExtendedDataGridColumnGroup GetGroupOfColumn(IExtendedDataGridColumn column)
        {
            if (column != null)
            {
                return ColumnGroups.Where(g => g.HasColumn(column)).FirstOrDefault();
            }
            return null;
        }
        #endregion

        #region AutoExpandGroups
        /// <summary>
        /// Get or sets whether groups are automatic expanded or not
        /// </summary>
        public bool AutoExpandGroups
        {
            get
            {
                object val = GetValue(AutoExpandGroupsProperty);
                return (bool)val;
            }
            set
            {
                SetValue(AutoExpandGroupsProperty, value);
            }
        }
        #endregion

        #region MethodActionOnGroups

        internal bool IsGroupExpanded(ExtendedDataGridExpander item, bool defaultValue)
        {
            ExpandedUnitAction expState;
            bool value = defaultValue;

            if (_specificStatesOfGroups.TryGetValue(((FrameworkElement)item).DataContext, out expState))
            {
                value = expState._isExpanded;
            }
            else
            {
                bool? massState = FindExpandedStateOnMassAction();
                if (massState.HasValue)
                {
                    value = massState.Value;
                }
            }

            return value;
        }

        private bool? FindExpandedStateOnMassAction()
        {
            // all groups are expandable or collapsable
            bool? value = null;
            if (_massGroupAction != null)
            {
                value = _massGroupAction._isExpandingNodes;
            }
            return value;
        }

        internal void RegisterItemExpandedState(object source, bool isExpanded)
        {
            if (!isMassActionExecuting &&
                (EnableRowVirtualization || EnableColumnVirtualization) &&
                InternalScrollViewer != null && InternalScrollViewer.CanContentScroll)
            {
                // we need to store state set by user
                ExpandedUnitAction expState;

                if (_specificStatesOfGroups.TryGetValue(source, out expState))
                {
                    _specificStatesOfGroups.Remove(source);
                }

                _specificStatesOfGroups.Add(source, new ExpandedUnitAction(isExpanded, false));
            }
        }

        #endregion

        #region IsGroupsExpansionStateCanBeModified
        internal bool IsGroupsExpansionStateCanBeModified()
        {
            return !isMassActionExecuting;
        }
        #endregion

        #region Public Methods

        #region ExpandAllGroups
        /// <summary>
        /// Expands all groups
        /// </summary>
        public void ExpandAllGroups()
        {
            AllGroupsAction(true);

            ScrollIntoSelectedItem();
        }

        #endregion

        #region CollapseAllGroups
        /// <summary>
        /// Collapse all groups
        /// </summary>
        public void CollapseAllGroups()
        {
            AllGroupsAction(false);
        }

        #endregion

        private void AllGroupsAction(bool isExpand)
        {
            isMassActionExecuting = true;
            try
            {

                // we clear all specific states of groups
                _specificStatesOfGroups.Clear();

                _massGroupAction = new ExpandedMassAction(isExpand);

                ApplyExpandedStateOnAllDisplayedExpanders(isExpand);
            }
            finally
            {
                // We have to wait all executions are finished (Dipsatchers) and then we can end the mass action
                Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    isMassActionExecuting = false;
                }), DispatcherPriority.Loaded);

            }
        }

        private void ApplyExpandedStateOnAllDisplayedExpanders(bool isExpand)
        {
            if (_expanders != null)
            {
                for (int i = _expanders.Count - 1; i >= 0; i--)
                {
                    WeakReference wr = _expanders[i];
                    ExtendedDataGridExpander expander = wr.Target as ExtendedDataGridExpander;
                    if (expander == null)
                    {
                        _expanders.RemoveAt(i); // Clean
                    }
                    else
                    {
                        if (expander.CollectionViewGroup != null)
                        {
                            expander.DoActionOnGroup(isExpand);
                        }
                    }
                }
            }
        }
        #endregion

        #region Rights

        void IComponentFunction.SetDefaultState()
        {
            // do nothing
        }

        void IComponentFunction.UpdatedVisualRights(RightType rightType)
        {
            IsReadOnly = (rightType != RightType.Update);
            if (InternalScrollViewer != null)
            {
                FrameworkElement svContentElt = InternalScrollViewer.Content as FrameworkElement;
                if (svContentElt != null)
                {
                    // replay coerce for SelectionMode
                    CoerceValue(DataGrid.SelectionModeProperty);
                }
            }
        }

        Visibility IComponentFunction.Visibility
        {
            get
            {
                return Visibility;
            }
            set
            {
                Visibility = value;
            }
        }
        #endregion

        #region ExtendedDataGrid specific Changes

        #region SelectFirstCell
        // The toolkit method called RowGotFocus restrict selection on the first cell. This override is used
        // to work around this issue.
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        protected override int GetIndexFirstFocusableColumn()
        {
            // check if toolkit method call set up the selected cell
            bool canSelectFirstCell = false;

            int firstDisplayIndex = 0;
            foreach (DataGridColumn col in Columns)
            {
                // non visible column
                if (!col.IsVisible)
                {
                    firstDisplayIndex++;
                }
                else
                {
                    var extendedCol = col as IExtendedDataGridColumn;

                    // frozen read only column
                    if (extendedCol != null && col.IsFrozen && extendedCol.IsFrozenReadOnly)
                    {
                        firstDisplayIndex++;
                    }
                    else
                    {
                        canSelectFirstCell = true;
                        break;
                    }
                }
            }
            if (canSelectFirstCell)
            {
                return firstDisplayIndex;
            }

            // Return an invalid index so that the selection is not changed.
            return -1;
        }
        #endregion

        #region GetDataGridRow
        internal Microsoft.Windows.Controls.DataGridRow GetDataGridRow(int index)
        {
            return ExtendedDataGridUtils.GetRow(this, index);
        }

        internal Microsoft.Windows.Controls.DataGridRow GetDataGridRow(object item)
        {
            return ExtendedDataGridUtils.GetRow(this, item);
        }
        #endregion

        #region InformationModelProperties
        internal void AddNewLine()
        {
            if (ItemsSource is IListViewBase)
            {
                (ItemsSource as IListViewBase)
                    .Add();
            }
        }

        public string InformationDataChangeButtonText
        {
            get
            {
                return (string)GetValue(InformationDataChangeButtonTextProperty);
            }
            set
            {
                SetValue(InformationDataChangeButtonTextProperty, value);
            }
        }

        public string InformationFilterChangeButtonText
        {
            get
            {
                return (string)GetValue(InformationFilterChangeButtonTextProperty);
            }
            set
            {
                SetValue(InformationFilterChangeButtonTextProperty, value);
            }
        }

        public DataInformationBlockDisplayMode InformationDisplayMode
        {
            get
            {
                return (DataInformationBlockDisplayMode)GetValue(InformationDisplayModeProperty);
            }
            set
            {
                SetValue(InformationDisplayModeProperty, value);
            }
        }
        #endregion

        #region IsInitializing

        internal bool IsInitializing
        {
            get { return _isInitialising; }
            set { _isInitialising = value; }
        }
        #endregion

        #endregion


        #region Columns Filter
        internal event EventHandler<EventArgs> ColumnFilterCommandExecuted;

        private void OnColumnFilterCommandExecuted()
        {
            if (ColumnFilterCommandExecuted != null)
            {
                ColumnFilterCommandExecuted(this, new EventArgs());
            }
        }

        internal void ApplyColumnParamFilter()
        {
            _isApplyingColumnParamFilter = true;
            try
            {
                IFilteredColumnSource itemsSource = ItemsSource as IFilteredColumnSource;
                if (itemsSource != null)
                {
                    int count;
                    itemsSource.ColumnFilter = GetColumnsPredicate(null, out count);

                    ClearUserFiltersAction.IsEnabled = (count > 0);

                    OnColumnFilterCommandExecuted();

                    if (IsLoaded)
                    {
                        itemsSource.Refresh();
                    }
                }
            }
            finally
            {
                _isApplyingColumnParamFilter = false;
            }
        }

        internal Predicate<object> GetItemsSourceFilterPredicate()
        {
            IFilteredColumnSource itemsSource = ItemsSource as IFilteredColumnSource;
            if (itemsSource != null)
            {
                return itemsSource.ItemsSourceFilter;
            }
            return (object item) => true;
        }

        internal Predicate<object> GetColumnsPredicate(
                IList<DataGridColumn> columnsToExclude, out int predicateCount)
        {
            predicateCount = 0;

            List<Predicate<object>> predicates = new List<Predicate<object>>();
            IExtendedDataGridColumnWithParam colWithParam = null;

            IEnumerable<DataGridColumn> cols = columnsToExclude == null ?
                base.Columns : base.Columns.Except(columnsToExclude);

            foreach (var column in cols.Where(
                        column =>
                        {
                            IFilterableColumn fCol = column as IFilterableColumn;
                            if (fCol != null)
                            {
                                return fCol.CanUserFilter;
                            }
                            return true;
                        }))
            {
                colWithParam = column as IExtendedDataGridColumnWithParam;
                if (colWithParam != null && colWithParam.ColumnParam != null)
                {
                    Predicate<object> p = colWithParam.ColumnParam.GetFilterPredicate();

                    if (p != null)
                    {
                        predicates.Add(p);
                        predicateCount++;
                    }
                }
            }

            Predicate<object> p1 =
                (item) =>
                {
                    if (predicates != null)
                    {
                        foreach (var p in predicates)
                        {
                            if (p != null && !p(item))
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                };

            return p1;
        }



        public void DisableUserFilters()
        {
            ApplyOnEachFilterColumn(
                (colWithParam) =>
                    {
                        colWithParam.ColumnParam.IsActive = false;
                    });
        }

        public void ClearUserFilters()
        {
            ApplyOnEachFilterColumn(
                (colWithParam) =>
                    {
                        colWithParam.ColumnParam = null;
                        colWithParam.InitializeColumnParam();
                    });
        }

        private void ApplyOnEachFilterColumn(Action<IExtendedDataGridColumnWithParam> action)
        {
            IExtendedDataGridColumnWithParam colWithParam = null;

            foreach (var column in Columns)
            {
                colWithParam = column as IExtendedDataGridColumnWithParam;
                if (colWithParam != null && colWithParam.ColumnParam != null)
                {
                    action(colWithParam);
                }
            }

            ApplyColumnParamFilter();
        }

        #endregion

        #region BuildContextMenu
        internal virtual void BuildContextualActionsOfMyOwn()
        {
            Action action = new Action()
            {
                Header = FrameworkResources.Instance.GetString("Controls.ExpandAllGroups"),
                Command = ExpandAllGroupsCommand,
                Uid = "x_iActionDG_1"
            };
            MultiBinding myBinding = new MultiBinding()
            {
                Converter = new ExtendedDataGridOpenAllGroupsConverter()
            };
            myBinding.Bindings.Add(new Binding("ActionsOnGroupsRightType") { Source = this });
            myBinding.Bindings.Add(new Binding("CanOpenAllGroups") { Source = this });

            BindingOperations.SetBinding(action, FunctionManager.OverrideRightTypeProperty, myBinding);

            _contextMenuInternal.Items.Add(action);

            action = new Action()
            {
                Header = FrameworkResources.Instance.GetString("Controls.CollapseAllGroups"),
                Command = CollapseAllGroupsCommand,
                Uid = "x_iActionDG_2"
            };
            BindingOperations.SetBinding(action, FunctionManager.OverrideRightTypeProperty,
                new Binding("ActionsOnGroupsRightType") { Source = this });

            _contextMenuInternal.Items.Add(action);
        }

        internal void CheckBuildContextMenu()
        {
            if (_contextualMenuBuilder.HasAlreadyBuild())
                return;

            //Apply custom build
            ContextMenu = _contextualMenuBuilder.BuildContextMenu(ContextMenu, ContextMenuInternal);
        }
        #endregion

        #region IContextMenuInternal
        void IContextMenuInternal.CheckBuildContextMenu()
        {
            CheckBuildContextMenu();
        }
        #endregion

        #region InvalidateRows
        internal void InvalidateRows()
        {
            if (_invalidateRowsDispatcher != null)
            {
                _invalidateRowsDispatcher.Abort();
            }
            _invalidateRowsDispatcher = Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() =>
            {
                _invalidateRowsDispatcher = null;
                ExtendedDataGridUtils.InvalidateRows(this);
            }), DispatcherPriority.Render);
        }
        #endregion

        #region NeedFocusInFirstCell
        internal bool NeedFocusInFirstCell
        {
            get { return _needFocusInFirstCell; }
            set { _needFocusInFirstCell = value; }
        }
        #endregion

        #region CountItemsWithoutPlaceHolder
        internal int CountItemsWithoutPlaceHolder()
        {
            int countStandardItems = Items.Count;
            if (ItemsFast.Contains(CollectionView.NewItemPlaceholder))
            {
                --countStandardItems;
            }
            return countStandardItems;
        }
        #endregion

        #region Actions

        #region Actions Public
        /// <summary>
        /// Collection of actions added by applications
        /// </summary>
        public ObservableCollection<Lanlavik.Windows.Input.Primitives.ActionBase> Actions
        {
            get
            {
                if (_actions == null)
                {
                    _actions = new ObservableCollection<Lanlavik.Windows.Input.Primitives.ActionBase>();
                    _actions.CollectionChanged += new NotifyCollectionChangedEventHandler(_actions_CollectionChanged);
                }
                return _actions;
            }
        }

        void _actions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            BuildInternalActions();
        }

        #endregion

        #region Actions Internal
        /// <summary>
        /// Collection of actions built by framework
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public ObservableCollection<Lanlavik.Windows.Input.Primitives.ActionBase> InternalActions
        {
            get
            {
                if (_internalActions == null)
                {
                    _internalActions = new ObservableCollection<Lanlavik.Windows.Input.Primitives.ActionBase>();
                }
                return _internalActions;
            }
        }

        private void BuildInternalActions()
        {
            InternalActions.Clear();

            if (CanUserFilterColumns && !DisableClearUserFilters)
            {
                InternalActions.Add(ClearUserFiltersAction);
            }
            if (ColumnsSettingsVisibility == System.Windows.Visibility.Visible)
            {
                InternalActions.Add(SettingAction);
            }
            if (IsCaptionVisible.HasValue && IsCaptionVisible.Value)
            {
                InternalActions.Add(CaptionAction);
            }

            foreach (Lanlavik.Windows.Input.Primitives.ActionBase ab in Actions)
            {
                InternalActions.Add(ab);
            }
        }

        private Action SettingAction
        {
            get
            {
                if (_settingAction == null)
                {
                    _settingAction = new Action()
                    {
                        Icon = ThemeHelper.FindResource("Icone-3D0B383"),
                        Command = OpenSettingCommand,
                        Name = SettingActionName,
                        Uid = "SettingAction",
                    };
                    _settingAction.Header = FrameworkResources.Instance.GetString("//ExtendedDataGrid.ColumnSettingLabel");
                }
                return _settingAction;
            }
        }

        private Action CaptionAction
        {
            get
            {
                if (_captionAction == null)
                {
                    _captionAction = new Action()
                    {
                        Icon = ThemeHelper.FindResource("IconeLegende"),
                        Header = FrameworkResources.Instance.GetString("//ExtendedDataGrid.CaptionLabel"),
                        Command = OpenCaptionCommand,
                        Uid = "CaptionAction"
                    };
                }

                return _captionAction;
            }
        }

        #region OpenCaptionCommand
        internal DelegateCommand OpenCaptionCommand
        {
            get
            {
                if (_openCaptionCommand == null)
                {
                    _openCaptionCommand = new DelegateCommand(OpenCaptionCommand_Executed);
                }
                return _openCaptionCommand;
            }
        }

        private void OpenCaptionCommand_Executed(object obj)
        {
            //pour ouvrir le popup , il faut que l'un des boutons sur le scrollViewer 
            // ait IsChecked à true 
            // On utilise le button OPenSetting
            ExtendedDataGridSettingToggleButton root =
                InternalScrollViewer.Template.FindName("bOpenSetting", InternalScrollViewer)
                    as ExtendedDataGridSettingToggleButton;
            if (root != null)
            {
                // On force IsChecked à false pour déclencher l'ouverture du popup
                root.IsChecked = false;

                ExtendedDataGridCaptionControl.ShowPopup(root, this);
            }
        }

        #endregion


        private Action ClearUserFiltersAction
        {
            get
            {
                if (_clearUserFiltersAction == null)
                {
                    _clearUserFiltersAction = new Action()
                    {
                        Icon = ThemeHelper.FindResource("IconeAnnulerFiltre"),
                        Header = FrameworkResources.Instance.GetString("//ExtendedDataGrid.ClearUserFiltersLabel"),
                        Command = OpenClearUserFiltersCommand,
                        Uid = "ClearUserFiltersAction"
                    };
                }
                return _clearUserFiltersAction;
            }
        }

        #region OpenClearUserFiltersCommand
        internal DelegateCommand OpenClearUserFiltersCommand
        {
            get
            {
                if (_openClearUserFiltersCommand == null)
                {
                    _openClearUserFiltersCommand = new DelegateCommand(OpenClearUserFiltersCommand_Executed);
                }
                return _openClearUserFiltersCommand;
            }
        }

        private void OpenClearUserFiltersCommand_Executed(object obj)
        {
            ExtendedDataGridSettingToggleButton root =
                InternalScrollViewer.Template.FindName("bOpenSetting", InternalScrollViewer)
                    as ExtendedDataGridSettingToggleButton;
            if (root != null)
            {
                root.IsChecked = false;

                ClearUserFilters();
            }
        }

        #endregion

        #endregion

        #endregion

        #region ReadOnlyBackgroundColor
        /// <summary>
        /// Gets or sets the brush used to fill the background of read-only cells and rows.
        /// </summary>
        public System.Windows.Media.Brush ReadOnlyBackgroundColor
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(ReadOnlyBackgroundColorProperty);
            }
            set
            {
                SetValue(ReadOnlyBackgroundColorProperty, value);
            }
        }
        #endregion


        #region copy clipboard processing
        protected override void  OnCanExecuteCopy(sysInput.CanExecuteRoutedEventArgs args)
        {
            base.OnCanExecuteCopy(args);
            if (args == null)
            {
                return;
            }
            if (args.CanExecute)
            {
                args.CanExecute =
                    IsAvailableForDataExport(ClipboardCopyMode == DataGridClipboardCopyMode.IncludeHeader);
            }
        }

        protected override void OnCopyingRowClipboardContent(System.Windows.Controls.DataGridRowClipboardEventArgs args)
        {
            if (!args.IsColumnHeadersRow)
            {
                if (SelectedItems.Count > 1)
                {
                    if (!RealSelectedItems.Contains(args.Item))
                    {
                        return;
                    }
                }
                else if (!SelectedItems.Contains(args.Item))
                {
                    return;
                }

                base.OnCopyingRowClipboardContent(args);
            }
            else
            {
                // changed content for the header row as Column.Header does not return the right text
                for (int columnDisplayIndex = args.StartColumnDisplayIndex;
                        columnDisplayIndex <= args.EndColumnDisplayIndex;
                        columnDisplayIndex++)
                {
                    DataGridColumn col = ColumnFromDisplayIndex(columnDisplayIndex);
                    IExtendedDataGridColumn edc = col as IExtendedDataGridColumn;
                    if (!ExtendedDataGridUtils.IsColunmVisible(col))
                    {
                        continue;
                    }
                    object headerValue = col.Header;
                    if (edc != null &&
                        col.ReadLocalValue(ExtendedDataGridHelper.ClipboardHeaderContentProperty) != DependencyProperty.UnsetValue)
                    {
                        headerValue = edc.ClipboardHeaderContent;
                    }

                    args.ClipboardRowContent.Add(new System.Windows.Controls.DataGridClipboardCellContent(args.Item, col, headerValue));
                }
            }

            // Export public
            for (int i = args.ClipboardRowContent.Count - 1; i >= 0; i--)
            {
                IExtendedDataGridColumn col = args.ClipboardRowContent[i].Column as IExtendedDataGridColumn;
                if (col != null)
                {
                    if (!col.CanCopyClipboard)
                    {
                        args.ClipboardRowContent.RemoveAt(i);
                    }
                }
            }

        }
        #endregion

        #region Export Clipboard
        /// <summary>
        /// Gets the command used to export datas to the clipboard.
        /// </summary>
        internal DelegateCommand ExportToClipboardCommand
        {
            get
            {
                if (_exportToClipboardCommand == null)
                {
                    _exportToClipboardCommand = new DelegateCommand(ExportToClipboardCommand_Executed,
                                                                        ExportToClipboardCommand_CanExecute);
                }
                return _exportToClipboardCommand;
            }
        }
        #region ExportToClipboardCommand_CanExecute

        private bool ExportToClipboardCommand_CanExecute(object parameter)
        {
            return
                ApplicationCommands.Copy.CanExecute(null, this);
        }
        #endregion

        #region ExportToClipboardCommand_Executed

        private void ExportToClipboardCommand_Executed(object parameter)
        {
            Collection<string> formats = parameter as Collection<string>;
            ExportAllDataGridDatas(
                             (edg) => CheckAndTrace(edg.ExportToClipboardInternal(formats)));
        }

        private static void CheckAndTrace(BusinessResult br)
        {
            UIBusinessResultHelper.ShowViolations(br, false);
            Diagnostics.Trace.Write(
                br.GetAllViolationMessages(), Diagnostics.TraceLevel.Error);
        }

        /// <summary>
        /// Exports the DataGrid.
        /// </summary>
        private BusinessResult ExportToClipboardInternal(Collection<string> formats)
        {
            BusinessResult br = new BusinessResult();

            EventHandler<DataGridClipboardFormatsEventArgs> setFormatsHandler = (sender, e) =>
                {
                    formats.ToList().ForEach(f => e.Formats.Add(f));
                };
            try
            {
                PreparingDataGridCopy += setFormatsHandler;

                ClipboardCopyMode = DataGridClipboardCopyMode.IncludeHeader;
                ApplicationCommands.Copy.Execute(null, this);
            }
            catch (System.Exception e)
            {
                br.AddError(0, e.Message);
            }
            finally
            {
                Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() =>
                    PreparingDataGridCopy -= setFormatsHandler),
                    DispatcherPriority.Loaded);
            }
            return br;
        }

        #endregion

        #region ExportToNotepadCommand
        internal DelegateCommand ExportToNotepadCommand
        {
            get
            {
                if (_exportToNotepadCommand == null)
                {
                    _exportToNotepadCommand = new DelegateCommand(ExportToNotepadCommand_Executed,
                        ExportToNotepadCommand_CanExecute);
                }
                return _exportToNotepadCommand;
            }
        }

        private bool ExportToNotepadCommand_CanExecute(object parameter)
        {
            return
                ApplicationCommands.Copy.CanExecute(null, this);
        }

        private void ExportToNotepadCommand_Executed(object parameter)
        {
            Collection<string> formats = parameter as Collection<string>;
            ExportAllDataGridDatas(
                     (edg) => CheckAndTrace(edg.ExportToNotepadInternal()));

        }


        #endregion

        #endregion
    }
}
