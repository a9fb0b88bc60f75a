/*
 * Shows a resizable dialog where the user edits a data grid's column settings: which columns are
 * visible and in what order, which columns sort the grid and in which direction, and which columns
 * group it. When the template is applied, the nested module builds an editable entity from the
 * parent grid's format state. The form then builds up to three tabs, each an internal grid bound
 * to one list of that entity, with shared up and down buttons that swap order values between the
 * selected row and its neighbour. On closing with OK, the form will not close while no column
 * stays displayed. Otherwise it writes the choices back into the format state and stores that on
 * the parent. Any other result restores the orders recorded at load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Image = System.Windows.Controls.Image;
using Microsoft.Windows.Controls;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;
using DataGridLength = Microsoft.Windows.Controls.DataGridLength;
using DataGridLengthUnitType = Microsoft.Windows.Controls.DataGridLengthUnitType;
using DataGridCellInfo = Microsoft.Windows.Controls.DataGridCellInfo;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Data.Expressions;
using Lanlavik.Data.FormatState;
using Lanlavik.Data.Query;
using Lanlavik.Diagnostics;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.LookupKinds;
using Lanlavik.Rights;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Themes;
using Lanlavik.Windows.Media;
using System.Windows.Threading;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Formulaire permettant la saisie des paramètres de visibilité et des tris des colonnes d'une grille extended datagrid
    /// </summary>
    internal partial class ExtendedDataGridSettingsColumnForm : UIFormBase
    {
        /// <summary>
        /// Upper bound on group criteria. The grouped list's PreviewAddItem handler refuses a new
        /// row once the list holds this many. IsMaxGroupedColumns turns true at exactly this count,
        /// which blocks the Append command and switches the append tooltip.
        /// </summary>
        private const int MaxGroupedColumn = 4;

        #region Members

        /// <summary>
        /// The grid whose settings are edited. Its columns supply the SortMemberPath used for group
        /// descriptions, and its CanUserSortColumns and CanUserGroupColumns decide whether the sort
        /// and group tabs are built at all.
        /// </summary>
        private ExtendedDataGrid _extendedDataGridParent;
        /// <summary>
        /// Element the format state is read from in the constructor and written back to on OK. It
        /// is the templating DisplayDataItemsControl when the grid is a part of one, otherwise the
        /// grid itself.
        /// </summary>
        private readonly ItemsControl _parent;
        private ExtendedTabControl _xTabControl;
        private ExtendedTabItem _xVisibilityTab;
        private ExtendedTabItem _xSortingTab;
        private ExtendedTabItem _xGroupTab;
        /// <summary>
        /// Internal grid bound to the sorted column list. MoveTo and CheckIfLinesCanSwitch compare
        /// grid references against this field to pick the SortOrder swap.
        /// </summary>
        private ExtendedDataGrid _xSortedColumns;
        /// <summary>
        /// Internal grid for group criteria. It is created in OnApplyTemplate even when the group
        /// tab is not built, so the Closed handler always has an instance whose Tag and ItemsSource
        /// it can test.
        /// </summary>
        private ExtendedDataGrid _xGroupedColumns;
        /// <summary>
        /// Internal grid for the visibility tab. When the parent has column groups, its rows host
        /// nested sub-column grids in row details, which is why the move commands resolve the grid
        /// to act on from focus or selection.
        /// </summary>
        private ExtendedDataGrid _xColumns;
        /// <summary>
        /// Format state fetched from _parent in the constructor and given to the module's Load. On
        /// OK the Closed handler mutates this object and passes it back through
        /// SetFormatStateBehavior.
        /// </summary>
        private ExtendedDataGridFormatState _datagridformat;
        #endregion

        #region Properties
        /// <summary>
        /// Retourne la valeur par défaut de la propriété <see cref="IsScrollable"/>
        /// </summary>
        public override bool IsScrollableDefault
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Created on first access and shared by every up button that NewInternalDockPanel builds.
        /// The grid passed as CommandParameter tells CheckIfLinesCanSwitch and MoveTo which list to
        /// reorder, with an index modifier of -1.
        /// </summary>
        private UIDelegateCommand<ExtendedDataGrid> _buttonUpCommand;
        private UIDelegateCommand<ExtendedDataGrid> ButtonUpCommand
        {
            get
            {
                if (_buttonUpCommand == null)
                {
                    _buttonUpCommand = new UIDelegateCommand<ExtendedDataGrid>(
                        "ButtonUp",
                        typeof(ExtendedDataGridSettingsColumnForm),
                        ButtonUp_Executed,
                        ButtonUp_CanExecute);
                }
                return _buttonUpCommand;
            }
        }

        /// <summary>
        /// Counterpart of ButtonUpCommand with an index modifier of +1. It is also created once and
        /// shared by the down buttons of all tabs.
        /// </summary>
        private UIDelegateCommand<ExtendedDataGrid> _buttonDownCommand;
        private UIDelegateCommand<ExtendedDataGrid> ButtonDownCommand
        {
            get
            {
                if (_buttonDownCommand == null)
                {
                    _buttonDownCommand = new UIDelegateCommand<ExtendedDataGrid>(
                        "ButtonDown",
                        typeof(ExtendedDataGridSettingsColumnForm),
                        ButtonDown_Executed,
                        ButtonDown_CanExecute);
                }
                return _buttonDownCommand;
            }
        }

        /// <summary>
        /// Creates the module on first access and stores it in InternalModule, so that
        /// OnApplyTemplate's Load and every later handler work on the same instance. The cast
        /// requires that InternalModule holds nothing but a SettingExtendedModule.
        /// </summary>
        private SettingExtendedModule _module
        {
            get
            {
                if (InternalModule == null)
                {
                    InternalModule = new SettingExtendedModule();
                }
                return (SettingExtendedModule)InternalModule;
            }
        }
        /// <summary>
        /// Builds the three internal grids with the same base settings. Row adding, deleting and
        /// resizing and header-click sorting are off, so the visibility list changes only through
        /// checkboxes and the move buttons. The sort and group grids turn add and delete back on
        /// afterwards. Virtualization is off, so every row gets a container, which GetDataGridRow
        /// relies on when nested grids are searched.
        /// </summary>
        private static ExtendedDataGrid _newInternalDataGrid()
        {
            ExtendedDataGrid dataGrid = new ExtendedDataGrid()
                {
                Uid = "PART_InternalDataGrid",
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                VerticalScrollBarVisibility = ScrollBarVisibility.Visible,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
                CanUserAddRows = false,
                CanUserDeleteRows = false,
                CanUserResizeRows = false,
                CanUserSortColumns = false,
                CanUserResizeColumns = true,
                MinHeight = 100,
                CanDeferredIndexing = false,
                EnableColumnVirtualization = false,
                EnableRowVirtualization = false
            };
            return dataGrid;
        }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when initialise setting
        /// </summary>
        public event EventHandler<SettingsInitializationEventArgs> InitSettings;
        /// <summary>
        /// Occurs before applying the settings
        /// </summary>
        public event EventHandler<SettingsFormBeforeApplyEventArgs> BeforeApplySettings;
        /// <summary>
        /// Occurs after applying the settings
        /// </summary>
        public event EventHandler<SettingsFormAfterApplyEventArgs> AfterApplySettings;
        #endregion

        /// <summary>
        /// Created from the module's current item in OnApplyTemplate. On OK the Closed handler
        /// reads it again, hands it to BeforeApplySettings subscribers and then updates it.
        /// </summary>
        private DatagridSettings _userSettings = null;
        #region Constructor
        /// <summary>
        /// Construit une nouvelle instance de la classe <see cref="ExtendedDataGridSettingsColumnForm"/>
        /// </summary>
        /// <param name="parent">Grille dont on veut modifier les paramètres principaux de l'affichage</param>
        public ExtendedDataGridSettingsColumnForm(ExtendedDataGrid parent)
        {
            // When the grid is the templated part of a DisplayDataItemsControl, that control owns
            // the format state. Otherwise the grid itself does.
            DisplayDataItemsControl dialog = ((FrameworkElement)parent).TemplatedParent as DisplayDataItemsControl;
            if (dialog != null)
            {
                _parent = dialog;
            }
            else
            {
                _parent = parent;
            }
            _extendedDataGridParent = parent;
            // The behavior returned for _parent is cast to the grid format state. If it is null,
            // Load skips every list and the entity stays empty.
            _datagridformat = (ExtendedDataGridFormatState)Controls.Internal.FormatStateBehaviorFactory.GetFormatStateBehavior(_parent);

            // The window starts at 450 by 445 and can be resized, but it cannot go narrower than
            // 450 or shorter than 300.
            ResizeMode = System.Windows.ResizeMode.CanResize;
            Height = 445;
            Width = 450;
            MinHeight = 300;
            MinWidth = 450;

        }

        #endregion


        #region Overriden Methods
        /// <summary>
        /// Applique le template au formulaire
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The whole form is built in code after the base template is applied. The module must
            // be loaded first, because DatagridSettings is built from _module.Entity.CurrentItem.
            base.OnApplyTemplate();

            // Chargement du module
            _module.Load(_extendedDataGridParent, _datagridformat);

            //Recuperation des paramètres utilisateur
            _userSettings = new DatagridSettings(_module.Entity.CurrentItem);
            // The settings are loaded before InitSettings fires, so subscribers see the stored
            // values and may change them. Flush is called only after all subscribers have run.
            _userSettings.Load();

            if (InitSettings != null)
            { InitSettings(this, new SettingsInitializationEventArgs { DatagridSettings = _userSettings }); }

            _userSettings.Flush();

            // Initialisation des datagrids :
            _xGroupedColumns = _newInternalDataGrid();

            // Onglet d'affichage
            _xColumns = _newInternalDataGrid();
            // The visibility grid does not move its selection on mouse wheel, so scrolling the
            // list leaves the selected row, which the move buttons act on, where it is.
            _xColumns.NavigateOnMouseWheel = false;

            // Onglet de tri
            _xSortedColumns = _newInternalDataGrid();

            // Construction du formulaire
            _xTabControl = new ExtendedTabControl();  // Utilisation d'un TabControl pour permettre d'étendre les onglets plus simplement plus tard

            _xVisibilityTab = new ExtendedTabItem();
            _xSortingTab = new ExtendedTabItem();
            _xGroupTab = new ExtendedTabItem();

            #region Onglet de visibilité

            _xColumns.Uid = "xVisibilityGrid";
            // Row details are always visible, so each group row shows its nested sub-column grid
            // from the template that BuildSubColumns assigns. Flat rows have no details content.
            _xColumns.RowDetailsVisibilityMode = Microsoft.Windows.Controls.DataGridRowDetailsVisibilityMode.Visible;
            _xColumns.NavigateOnMouseWheel = false;
            // Ajout du tri par défaut sur la colonne d'ordre d'affichage
            _xColumns.Items.SortDescriptions.Add(new SortDescription("VisualOrder", ListSortDirection.Ascending));

            // Read-only header column bound one way to Header, with LongHeader as its tooltip. It
            // is also the only column the text filter above the grid searches.
            ExtendedDataGridTextColumn colXHeader = new ExtendedDataGridTextColumn()
            {
                Name = "xHeader"
            };
            colXHeader.Binding = new Binding(ColumnDatasView.HeaderProperty.Name)
            {
                Mode = BindingMode.OneWay
            };
            BindingOperations.SetBinding(colXHeader, ToolTipService.ToolTipProperty, new Binding("LongHeader"));

            colXHeader.Header = FrameworkResources.Instance.GetString("Controls.ExtendedDatagridSettingColumnFormHeader");
            // The star width gives the header column all the width left after the fixed 85-pixel
            // visibility checkbox column.
            colXHeader.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
            _xColumns.Columns.Add(colXHeader);

            ExtendedDataGridCheckBoxColumn colXVisible = new ExtendedDataGridCheckBoxColumn()
            {
                Name = "xVisible"
            };
            // The checkbox edits IsVisible of each row. Checkbox edits, the context-menu actions
            // and the Closing check all read this same property.
            var visibilityLink = new Windows.Data.DataLink("IsVisible");
            colXVisible.Binding = visibilityLink.GetBinding(colXVisible);
            colXVisible.Header = FrameworkResources.Instance.GetString("Controls.ExtendedDatagridSettingColumnFormVisible");
            colXVisible.Width = 85;
            // IsRequired is converted to a right type and applied as the cell's override right
            // type. A required column's checkbox therefore follows a different right than the
            // others, and this applies to sub-column cells in row details as well.
            Windows.Data.DataLink dl = new Windows.Data.DataLink("IsRequired")
            {
                Converter = new IsRequiredToRightTypeConverter()
            };
            // Pour gérer les sous colonnes ( cf XAMLResources/Themes/Default/Datagrid/Expander.xaml )
            colXVisible.CellOverrideRightTypeBinding = dl.GetBinding(colXVisible);
            _xColumns.Columns.Add(colXVisible);

            // build sub columns if required
            if (_module.HasOverColumn)
            {
                // The nested sub-column grids are set up only when the parent grid has column
                // groups. Otherwise every row is a flat column and no row details template is set.
                BuildSubColumns();
            }

            // gestion du layout
            _xTabControl.VerticalAlignment = VerticalAlignment.Stretch;
            _xTabControl.HorizontalAlignment = HorizontalAlignment.Stretch;

            // gestion du binding sur source
            _xColumns.ItemsSource = _module.CurrentItem.ColumnsVisibility;

            // Find footer
            QueryControl queryControl = new QueryControl();
            // The query control filters the visibility grid. Its filter plugin resolves through
            // the form's DataContext, which leaves Resolver null when the DataContext is not an
            // IFilterResolver. Its only searchable column is the header column, compared with the
            // Contains operator.
            queryControl.AttachedDataGrid = _xColumns;

            FilterPlugin filterPlugin = new FilterPlugin();
            filterPlugin.Resolver = this.DataContext as IFilterResolver;
            filterPlugin.Trigger = QueryTrigger.OptionChanged;

            filterPlugin.SetColumnDescriptions(new List<QueryColumnDescription>(){
                new QueryColumnDescription(colXHeader)
            });
            queryControl.AttachPlugin(filterPlugin);
            queryControl.Operator = OperatorType.Contains;

            // cr. menu contextuel
            ContextMenu contextMenu = new ContextMenu();

            // The three context-menu actions pass _xColumns as their parameter, but their handlers
            // ignore it and walk every top-level column and one level of sub columns. Only columns
            // accepted by ChangeColumnDatasVisibility change.
            contextMenu.Items.Add(new Input.Action()
            {
                Header = FrameworkResources.Instance.GetString("Controls.SelectAll"),
                Command = new DelegateCommand(VisibilityColumns_SelectedAllCommand_Executed),
                CommandParameter = _xColumns,
                Uid = "DisplayColumnsContextMenu_SelectAll"
            });

            contextMenu.Items.Add(new Input.Action()
            {
                Header = FrameworkResources.Instance.GetString("Controls.UnselectAll"),
                Command = new DelegateCommand(VisibilityColumns_UnselectedAllCommand_Executed),
                CommandParameter = _xColumns,
                Uid = "DisplayColumnsContextMenu_UnselectAll"
            });

            contextMenu.Items.Add(new Input.Action()
            {
                Header = FrameworkResources.Instance.GetString("Controls.ReverseSelection"),
                Command = new DelegateCommand(VisibilityColumns_ReverseSelectionCommand_Executed),
                CommandParameter = _xColumns,
                Uid = "DisplayColumnsContextMenu_ReverseSelection"
            });

            _xColumns.ContextMenu = contextMenu;

            _xVisibilityTab.Header = FrameworkResources.Instance.GetString("Controls.ExtendedDatagridSettingColumnFormColumnVisibility");
            _xVisibilityTab.Uid = "xVisibilityTab";

            DockPanel dpVisibilityTab = new DockPanel();
            dpVisibilityTab.VerticalAlignment = VerticalAlignment.Stretch;
            dpVisibilityTab.HorizontalAlignment = HorizontalAlignment.Stretch;

            queryControl.VerticalAlignment = VerticalAlignment.Top;
            DockPanel.SetDock(queryControl, Dock.Top);
            dpVisibilityTab.Children.Add(queryControl);

            // The move-button panel is added last so that, with LastChildFill, it takes all space
            // below the query control, which is docked at the top.
            dpVisibilityTab.Children.Add(NewInternalDockPanel(_xColumns));
            dpVisibilityTab.LastChildFill = true;
            _xVisibilityTab.Content = dpVisibilityTab;

            _xTabControl.Items.Add(_xVisibilityTab);
            #endregion

            #region Onglet de tri
            // Candidate sort columns are top-level leaf columns that allow user sorting, plus the
            // sortable leaf sub columns of each group. Only one level of nesting is searched. For
            // example, A (sortable) and group G with G1 (sortable) and G2 (not sortable) give [A,
            // G1].
            List<ColumnDatas> sortableCols = _module.CurrentItem.Entity.ColumnsVisibility.FindAll(Item => { return Item.SubColumns == null && Item.CanUserSort; });

            foreach (var dataGridCol in _module.CurrentItem.Entity.ColumnsVisibility)
            {
                if (dataGridCol.SubColumns != null)
                {
                    sortableCols.AddRange(dataGridCol.SubColumns.FindAll(i => { return i.SubColumns == null && i.CanUserSort; }));
                }
            }

            // The sort tab exists only when some column is sortable and the parent allows sorting.
            // Otherwise _xSortedColumns is built but never shown, and no lookup Initialize handler
            // is attached for it.
            if (sortableCols != null && sortableCols.Count > 0 && _extendedDataGridParent.CanUserSortColumns)
            {
                DockPanel dpSortingTab = new DockPanel();
                dpSortingTab.VerticalAlignment = VerticalAlignment.Stretch;
                dpSortingTab.HorizontalAlignment = HorizontalAlignment.Stretch;

                #region Navigator

                // The navigator offers only Append and Delete, and its DataContext is bound one
                // way to the module's CurrentItem.SortedColumns. New rows in that list pass
                // through SortedColumnsProperty_PreviewAddItem, which refuses a new row while
                // another row still has no name.
                Navigator xNavigator = new Navigator();
                xNavigator.Uid = "xNavigator";
                xNavigator.Buttons = NavigatorButtons.Append | NavigatorButtons.Delete;

                xNavigator.SetValue(DockPanel.DockProperty, Dock.Top);
                Binding xNavigatorBinding = new Binding();
                xNavigatorBinding.Mode = BindingMode.OneWay;
                xNavigatorBinding.Path = new PropertyPath("CurrentItem.SortedColumns", new object[] { });
                xNavigatorBinding.Source = _module;
                xNavigator.SetBinding(DataContextProperty, xNavigatorBinding);

                dpSortingTab.Children.Add(xNavigator);

                #endregion

                _xSortedColumns.Uid = "xSortingGrid";

                // En-tête de la colonne de tri
                ExtendedDataGridLookupColumn colxSortedColumnHeaderColumn = new ExtendedDataGridLookupColumn()
                {
                    Name = "xSortedColumnHeaderColumn"
                };
                // The criterion column is a lookup keyed on each row's Name. Its choice list is
                // built by SortedColumnHeaderColumn_Initialize, which is hooked at the end of this
                // block.
                colxSortedColumnHeaderColumn.SelectedKeyBinding = new Binding("Name");
                colxSortedColumnHeaderColumn.Kind = LookupKindsManager.GetKind("ColumnFormatStateKind");

                colxSortedColumnHeaderColumn.Header = FrameworkResources.Instance.GetString("Controls.ExtendedDatagridSettingColumnFormSortCriteria");
                colxSortedColumnHeaderColumn.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
                _xSortedColumns.Columns.Add(colxSortedColumnHeaderColumn);

                // Sens de tri de la colonne
                ExtendedDataGridLookupColumn colxSortedColumnDirectionColumn = new ExtendedDataGridLookupColumn()
                {
                    Name = "xSortedColumnDirectionColumn"
                };
                // The direction lookup is keyed on Direction. The Closed handler maps Ascending to
                // ListSortDirection.Ascending and every other value to Descending.
                colxSortedColumnDirectionColumn.SelectedKeyBinding = new Binding("Direction");
                colxSortedColumnDirectionColumn.Kind = LookupKindsManager.GetKind("SortDirectionKind");
                colxSortedColumnDirectionColumn.Header = FrameworkResources.Instance.GetString("Controls.ExtendedDatagridSettingColumnFormSortDirection");
                colxSortedColumnDirectionColumn.Width = 100;
                _xSortedColumns.Columns.Add(colxSortedColumnDirectionColumn);

                // gestion du binding sur source
                Binding bindingSortedColumns = new Binding();
                bindingSortedColumns.Mode = BindingMode.OneWay;
                bindingSortedColumns.Path = new PropertyPath("CurrentItem.SortedColumns", new object[] { });
                bindingSortedColumns.Source = _module;
                // ItemsSource is bound through a path on the module, so the grid follows the
                // module's current item. The SortOrder sort description added next means that
                // swapping two rows' SortOrder values in MoveTo is enough to reorder them on
                // screen.
                _xSortedColumns.SetBinding(ItemsControl.ItemsSourceProperty, bindingSortedColumns);
                _xSortedColumns.CanUserAddRows = true;
                _xSortedColumns.CanUserDeleteRows = true;
                // Ajout du tri par défaut sur la colonne d'ordre de classement
                _xSortedColumns.Items.SortDescriptions.Add(new SortDescription("SortOrder", ListSortDirection.Ascending));

                dpSortingTab.Children.Add(NewInternalDockPanel(_xSortedColumns));
                dpSortingTab.LastChildFill = true;

                _xSortingTab.Header = FrameworkResources.Instance.GetString("Controls.ExtendedDatagridSettingColumnFormColumnSorting");
                _xSortingTab.Uid = "xSortingTab";
                _xSortingTab.Content = dpSortingTab;


                // The sort tab is added after the visibility tab, so tab order is visibility,
                // sort, group, with absent tabs simply skipped.
                _xTabControl.Items.Add(_xSortingTab);

                // Initialisation de la liste des colonnes disponibles pour les entêtes lorsque l'on ajoute une ligne
                LookupColumnFormatStateModule.LookupEvents[colxSortedColumnHeaderColumn].Initialize += SortedColumnHeaderColumn_Initialize;
            }
            #endregion

            #region Onglet de groupe
            // Retourne les colonnes qui permettent le groupement
            var groupableCols = _module.CurrentItem.Entity.ColumnsVisibility.FindAll(Item => { return Item.SubColumns == null && Item.CanUserGroup; });

            foreach (var dataGridCol in _module.CurrentItem.Entity.ColumnsVisibility)
            {
                if (dataGridCol.SubColumns != null)
                {
                    groupableCols.AddRange(dataGridCol.SubColumns.FindAll(i => { return i.SubColumns == null && i.CanUserGroup; }));
                }
            }

            // Si colonnes groupables et si autorisation du groupement
            if (groupableCols != null && groupableCols.Count > 0 && _extendedDataGridParent.CanUserGroupColumns)
            {
                // The group tab exists only when some column is groupable and the parent allows
                // grouping. When it is absent, _xGroupedColumns keeps a null Tag and a null
                // ItemsSource, which decides the Closed handler's grouping branch.
                DockPanel dpGroupTab = new DockPanel();
                dpGroupTab.VerticalAlignment = VerticalAlignment.Stretch;
                dpGroupTab.HorizontalAlignment = HorizontalAlignment.Stretch;
                #region Navigator
                Navigator xNavigator = new Navigator();
                xNavigator.Buttons = NavigatorButtons.Append | NavigatorButtons.Delete;
                // The Append button's tooltip follows the view's AppendToolTip. That property
                // switches to the maximum-group message once MaxGroupedColumn criteria exist, and
                // Manager_PreviewCommandCanExecute then also disables Append.
                var appendTooltipLink = new Windows.Data.DataLink("CurrentItem.AppendToolTip")
                {
                    Source = _module
                };
                Windows.Data.DataLinkOperations.SetBinding(xNavigator, Navigator.AppendToolTipProperty, appendTooltipLink);

                xNavigator.SetValue(DockPanel.DockProperty, Dock.Top);
                Binding xNavigatorBinding = new Binding();
                xNavigatorBinding.Mode = BindingMode.OneWay;
                xNavigatorBinding.Path = new PropertyPath("CurrentItem.GroupedColumns", new object[] { });
                xNavigatorBinding.Source = _module;
                xNavigator.SetBinding(DataContextProperty, xNavigatorBinding);

                dpGroupTab.Children.Add(xNavigator);
                #endregion

                _xGroupedColumns.Uid = "xGroupGrid";
                ExtendedDataGridLookupColumn colGroupeHeaderColumn = new ExtendedDataGridLookupColumn()
                {
                    Name = "xGroupedColumnHeaderColumn"
                };
                colGroupeHeaderColumn.SelectedKeyBinding = new Binding("Name");
                colGroupeHeaderColumn.Kind = LookupKindsManager.GetKind("ColumnFormatStateKind");
                colGroupeHeaderColumn.Header = FrameworkResources.Instance.GetString("Controls.ExtendedDatagridSettingColumnFormGroupCriteria");
                colGroupeHeaderColumn.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
                // The tooltip shows LongHeader. GroupedColumnView.NameProperty_Changed copies
                // LongHeader from the matching column each time a non-empty name is chosen.
                BindingOperations.SetBinding(colGroupeHeaderColumn, ToolTipService.ToolTipProperty, new Binding("LongHeader"));
                _xGroupedColumns.Columns.Add(colGroupeHeaderColumn);

                // gestion du binding sur source
                Binding bindinggroupedColumns = new Binding();
                bindinggroupedColumns.Mode = BindingMode.OneWay;
                bindinggroupedColumns.Path = new PropertyPath("CurrentItem.GroupedColumns");
                bindinggroupedColumns.Source = _module;

                // Rows are sorted by Order, and the Closed handler walks the grid's Items in that
                // displayed order to build the group descriptions. Swapping Order values with the
                // move buttons therefore changes grouping priority.
                _xGroupedColumns.SetBinding(ItemsControl.ItemsSourceProperty, bindinggroupedColumns);
                _xGroupedColumns.CanUserAddRows = true;
                _xGroupedColumns.CanUserDeleteRows = true;
                // Ajout du tri par défaut sur la colonne d'ordre de classement
                _xGroupedColumns.Items.SortDescriptions.Add(new SortDescription("Order", ListSortDirection.Ascending));

                dpGroupTab.Children.Add(NewInternalDockPanel(_xGroupedColumns));
                dpGroupTab.LastChildFill = true;

                _xGroupTab.Header = FrameworkResources.Instance.GetString("Controls.ExtendedDatagridSettingColumnFormColumnGroup");
                _xGroupTab.Uid = "xGroupTab";
                _xGroupTab.Content = dpGroupTab;
                _xTabControl.Items.Add(_xGroupTab);

                // Initialisation de la liste des colonnes disponibles pour les entêtes lorsque l'on ajoute une ligne
                LookupColumnFormatStateModule.LookupEvents[colGroupeHeaderColumn].Initialize += GroupedColumnHeaderColumn_Initialize;
            }
            #endregion

            Title = FrameworkResources.Instance.GetString("Controls.ExtendedDatagridSettingColumnFormTitle");

            // The tab control replaces the form's content. It holds one to three tabs, depending
            // on the sort and group conditions above.
            Content = _xTabControl;

            // evt
            Closing += ExtendedDatagridSettingColumnForm_Closing;
            // Closing validates before the window closes, and Closed applies or restores the
            // settings. Closed also detaches the SelectionChanged handler attached here.
            Closed += ExtendedDatagridSettingColumnForm_Closed;
            _xTabControl.SelectionChanged += _xTabControl_SelectionChanged;
        }
        /// <summary>
        /// Runs only for the OK result. If no leaf column would be displayed, the close is
        /// cancelled and the module reports a business error. For example, unchecking every column
        /// and pressing OK keeps the form open.
        /// </summary>
        void ExtendedDatagridSettingColumnForm_Closing(object sender, CancelEventArgs e)
        {
            // Si les paramètres ont été validés
            if (DialogResult == Windows.DialogResult.OK)
            {
                e.Cancel = IsThereNoDisplayedColumn();
                if (e.Cancel)
                {
                    _module.RaiseNoCheckedColumnError();
                }
            }
        }

        /// <summary>
        /// Applies the edits to _datagridformat in this order: user settings, column visibility and
        /// order, sort, a forced EndEdit on the module, grouping, and then storing the format
        /// state. Any result other than OK only restores the orders recorded during Load.
        /// </summary>
        void ExtendedDatagridSettingColumnForm_Closed(object sender, EventArgs e)
        {
            _xTabControl.SelectionChanged -= _xTabControl_SelectionChanged;

            // Si les paramètres ont été validés
            if (DialogResult == Windows.DialogResult.OK)
            {
                // The entity is captured here so the later sort step can read its SortedColumns
                // entity list, not the view list.
                var currentEntity = _module.CurrentItem;
                //Recuperation des paramètres utilisateur
                _userSettings.Read();

                if (BeforeApplySettings != null)
                {
                    BeforeApplySettings(this, new SettingsFormBeforeApplyEventArgs { DatagridSettings = _userSettings });
                }

                //Sauvegarde des paramètres utilisateur
                _userSettings.Update();

                // Offset that flattens grouped sub columns into one run of orders, built while
                // walking top-level columns by VisualOrder. For example, A at VisualOrder 0, group
                // G at 1 with sub columns at 0, 1 and 2, and B at 2 give A 0, G's sub columns 1, 2
                // and 3 (with delta then 2), and B 2+2=4.
                int deltaVisibleOrderIndex = 0;
                // Déclenche la sauvegarde des paramètres
                foreach (ColumnDatasView currentColumn in _module.CurrentItem.ColumnsVisibility.OrderBy(c => c.VisualOrder))
                {
                    if (currentColumn.SubColumns != null)
                    {
                        foreach (ColumnDatasView subColumn in currentColumn.SubColumns.OrderBy(c => c.VisualOrder))
                        {
                            // The format state is looked up by the sub column's name. When none
                            // exists, one is created with a NaN width and appended, so every
                            // listed column ends up with a format state.
                            ExtendedDataGridColumnFormatState format = _datagridformat.ColumnFormatStates.FirstOrDefault(f => { return string.Equals(f.Name, subColumn.Name); });
                            if (format == null)
                            {
                                format = new ExtendedDataGridColumnFormatState();
                                format.Name = subColumn.Name;
                                format.Width = double.NaN;
                                _datagridformat.ColumnFormatStates.Add(format);
                            }

                            // A sub column's flat order is its own VisualOrder plus its group's
                            // VisualOrder plus the offset gathered from earlier groups. Its
                            // visibility comes from the sub column, not from the group row.
                            format.Order = subColumn.VisualOrder + currentColumn.VisualOrder + deltaVisibleOrderIndex;
                            format.IsVisible = subColumn.IsVisible;
                        }

                        // A group with a single sub column adds nothing, because that sub column
                        // uses exactly the one order slot the group row had.
                        if (currentColumn.SubColumns.Count > 1)
                        {
                            // la boucle ajoute 1 au delta même pour la dernière sous colonne
                            deltaVisibleOrderIndex += (currentColumn.SubColumns.Count - 1);
                        }
                    }
                    else
                    {
                        // normal
                        ExtendedDataGridColumnFormatState format = _datagridformat.ColumnFormatStates.FirstOrDefault(f => { return string.Equals(f.Name, currentColumn.Name); });
                        if (format == null)
                        {
                            format = new ExtendedDataGridColumnFormatState();
                            format.Name = currentColumn.Name;
                            format.Width = double.NaN;
                            _datagridformat.ColumnFormatStates.Add(format);
                        }
                        format.IsVisible = currentColumn.IsVisible;
                        format.Order = currentColumn.VisualOrder + deltaVisibleOrderIndex;
                    }
                }

                // Tri
                foreach (var formatState in _datagridformat.ColumnFormatStates)
                {
                    // The match is by name against the entity's sorted rows. A matching format
                    // state takes the row's direction and its SortOrder. Every other format state
                    // gets a null SortDirection, which GenerateSortedColumnListFromFormatStates
                    // treats as unsorted at the next load.
                    var sortedColumn = currentEntity.Entity.SortedColumns.Find(Item => string.Equals(Item.Name, formatState.Name));
                    if (sortedColumn != null)
                    {
                        formatState.SortDirection = (sortedColumn.Direction == SortDirection.Ascending) ? ListSortDirection.Ascending : ListSortDirection.Descending;
                        formatState.SortOrder = sortedColumn.SortOrder;
                    }
                    else
                    {
                        formatState.SortDirection = null;
                    }
                }

                // Force undo data
                ((OwnedEditableObjectBase)_module).EndEdit();

                // Group descriptions are rebuilt when the format has none, when the grouped grid's
                // Tag is set, or when its list reports IsModified. Otherwise the existing
                // descriptions are kept. Without a group tab, ItemsSource and Tag are null, so a
                // rebuild happens only when descriptions were null, and it yields an empty list.
                if (!(_datagridformat.GroupDescriptions != null && _xGroupedColumns.Tag == null)
                    || _xGroupedColumns.ItemsSource != null && ((IListViewInternal)_xGroupedColumns.ItemsSource).IsModified)
                {
                    // A fresh list replaces the old descriptions. It is filled in the grid's
                    // displayed order, which follows each row's Order.
                    _datagridformat.GroupDescriptions = new List<string>();
                    var descriptions = _datagridformat.GroupDescriptions;
                    // crate group static by priority
                    for (int currentGroupColIndex = 0; currentGroupColIndex < _xGroupedColumns.Items.Count; currentGroupColIndex++)
                    {
                        GroupedColumnView column = _xGroupedColumns.Items[currentGroupColIndex] as GroupedColumnView;
                        // Items that are not GroupedColumnView are skipped, such as the new-row
                        // placeholder the grid shows because CanUserAddRows is true.
                        if (column == null)
                        {
                            continue;
                        }
                        var name = column.Entity.Name;
                        // Rows whose criterion was never chosen have no name and contribute no
                        // description.
                        if (name == null)
                        {
                            continue;
                        }

                        // A group description is the parent column's SortMemberPath, the same key
                        // GenerateGroupedColumnsListFromFormatStates matches at load. A chosen
                        // column without a path throws here, as it does at load.
                        DataGridColumn colGrid = _extendedDataGridParent.GetColumnByName(name);
                        var path = colGrid.SortMemberPath;
                        // controle nécessaire pour les colonnes personnalisés
                        if (!string.IsNullOrEmpty(path))
                        {
                            descriptions.Add(path);
                        }
                        else
                        {
                            throw new Exception("Binding of " + name + " column must be informed");
                        }
                    }
                }

                // datagrid reload columns
                _extendedDataGridParent.IsDataGridReloadingToApplyNewSettingsColumnFormat = true;

                // enregistrement du formatstate
                Controls.Internal.FormatStateBehaviorFactory.SetFormatStateBehavior(_parent, _datagridformat);
                // appel le trigger dans lequel des actions peuvent etre realise
                if (AfterApplySettings != null)
                {
                    // AfterApplySettings fires after the format state has been stored and while
                    // the reloading flag is still set.
                    AfterApplySettings(this, new SettingsFormAfterApplyEventArgs());
                }

                // The flag is cleared through the current dispatcher at Background priority, so
                // work of higher priority queued by storing the format state runs while the grid
                // still reports that it is reloading.
                Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() => _extendedDataGridParent.IsDataGridReloadingToApplyNewSettingsColumnFormat = false), DispatcherPriority.Background);
            }
            else
            {
                // Any non-OK result restores each format state's Order from InitialColumnOrder,
                // and SortOrder where Load recorded one. Both dictionaries are filled in
                // GenerateSortedColumnListFromFormatStates.
                foreach (ExtendedDataGridColumnFormatState format in _datagridformat.ColumnFormatStates)
                {
                    if (_module.InitialColumnSortOrder.ContainsKey(format.Name))
                    {
                        format.SortOrder = _module.InitialColumnSortOrder[format.Name];
                    }
                    format.Order = _module.InitialColumnOrder[format.Name];
                }
            }
        }

        #region Column move
        /// <summary>
        /// Each row's details show its sub columns through the theme's row details template. The
        /// nested grids it creates are the ones
        /// GetCurrentDataGridInDisplayedColumnsTabBySelectedItem searches for a selection.
        /// </summary>
        private void BuildSubColumns()
        {
            _xColumns.IsDataGridInRowDetailAndParentShareCommonBehavior = true;
            _xColumns.RowDetailsTemplate = Themes.ThemeHelper.FindResource("ExtendedDataGridSettingsRowDetailsTemplate") as DataTemplate;
        }
        #endregion

        #region Boutons up and down

        /// <summary>
        /// Wraps an internal grid with an up and down button stack docked on the right. Both
        /// buttons carry the grid as their command parameter. They are not focusable, so a click
        /// leaves keyboard focus in the grid, which GetCurrentDataGridInDisplayedColumnsTab reads
        /// to find the nested grid to act on.
        /// </summary>
        private DockPanel NewInternalDockPanel(ExtendedDataGrid dataGrid)
        {
            DockPanel dp = new DockPanel();

            StackPanel stackpanel = new StackPanel()
            {
                Margin = new Thickness(5, 5, 0, 5),
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center
            };

            ExtendedButton buttonDown = new ExtendedButton()
            {
                Icon = (ImageSource)Application.Current.FindResource("IconeDeplacerOngletVersBas"),
                Command = ButtonDownCommand,
                CommandParameter = dataGrid,
                Margin = new Thickness(0, 2, 0, 0),
                Focusable = false,
                ToolTip = FrameworkResources.Instance.GetString("Controls.MoveDown"),
                Uid = "PART_ButtonDown"
            };

            ExtendedButton buttonUp = new ExtendedButton()
            {
                Icon = (ImageSource)Application.Current.FindResource("IconeDeplacerOngletVersHaut"),
                CommandParameter = dataGrid,
                Command = ButtonUpCommand,
                Margin = new Thickness(0, 0, 0, 2),
                Focusable = false,
                ToolTip = FrameworkResources.Instance.GetString("Controls.MoveUp"),
                Uid = "PART_ButtonUp"
            };

            // The up button is added first, so it sits above the down button in the vertical
            // stack.
            stackpanel.Children.Add(buttonUp);
            stackpanel.Children.Add(buttonDown);

            dp.Children.Add(stackpanel);
            dp.Children.Add(dataGrid);

            stackpanel.SetValue(DockPanel.DockProperty, Dock.Right);
            // The grid is the last child and LastChildFill is true, so it fills all space left of
            // the button stack whatever dock value it carries.
            dataGrid.SetValue(DockPanel.DockProperty, Dock.Bottom);
            dp.LastChildFill = true;

            return dp;
        }

        /// <summary>
        /// SelectionChanged also bubbles from selectors inside the tabs, so only events whose
        /// original source is the tab control itself count. Selecting the visibility tab moves
        /// focus into its grid.
        /// </summary>
        void _xTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ExtendedTabControl tabControl = (ExtendedTabControl)sender;

            if (tabControl.Equals(e.OriginalSource))
            {
                if (_xVisibilityTab.Equals(e.AddedItems[0]))
                {
                    _xColumns.Focus();
                }
            }
        }

        #region novelty, probably will use those common commands from now on, rather than separate form
        /// <summary>
        /// Makes every eligible leaf column visible: top-level columns without sub columns, and the
        /// sub columns of groups. Group rows themselves are not changed. Ineligible columns keep
        /// their state, as ChangeColumnDatasVisibility decides.
        /// </summary>
        private void VisibilityColumns_SelectedAllCommand_Executed(object parameter)
        {
            foreach (var visible in _module.CurrentItem.ColumnsVisibility)
            {
                if (visible.SubColumns == null)
                {
                    ChangeColumnDatasVisibility(visible, true);
                }
                else
                {
                    foreach (var subColumn in visible.SubColumns)
                    {
                        ChangeColumnDatasVisibility(subColumn, true);
                    }
                }
            }
        }

        /// <summary>
        /// Hides every eligible leaf column under the same rules. Required columns stay as they
        /// are, and the Closing check still blocks OK when nothing is displayed.
        /// </summary>
        private void VisibilityColumns_UnselectedAllCommand_Executed(object parameter)
        {
            foreach (var visible in _module.CurrentItem.ColumnsVisibility)
            {
                if (visible.SubColumns == null)
                {
                    ChangeColumnDatasVisibility(visible, false);
                }
                else
                {
                    foreach (var subColumn in visible.SubColumns)
                    {
                        ChangeColumnDatasVisibility(subColumn, false);
                    }
                }
            }
        }

        /// <summary>
        /// Flips each eligible leaf column on its own. For example, A visible, B hidden and C
        /// required and visible become A hidden, B visible and C unchanged.
        /// </summary>
        private void VisibilityColumns_ReverseSelectionCommand_Executed(object parameter)
        {
            foreach (var visible in _module.CurrentItem.ColumnsVisibility)
            {
                if (visible.SubColumns == null)
                {
                    ChangeColumnDatasVisibility(visible, !visible.IsVisible);
                }
                else
                {
                    foreach (var subColumn in visible.SubColumns)
                    {
                        ChangeColumnDatasVisibility(subColumn, !subColumn.IsVisible);
                    }
                }
            }
        }

        /// <summary>
        /// A column changes only when it is not required, can be displayed and has a right other
        /// than None. The change is wrapped in BeginEdit and EndEdit on the view.
        /// </summary>
        private static void ChangeColumnDatasVisibility(ColumnDatasView columnData, bool isVisible)
        {
            if (!columnData.IsRequired
                && columnData.CanDisplay
                && !columnData.IsRightTypeNone)
            {
                columnData.BeginEdit();
                columnData.IsVisible = isVisible;
                columnData.EndEdit();
            }
        }
        #endregion

        #region ButtonUp
        /// <summary>
        /// Up uses an index modifier of -1, moving the selected row toward index 0.
        /// </summary>
        private bool ButtonUp_CanExecute(ExtendedDataGrid dataGrid)
        {
            return CheckIfLinesCanSwitch(dataGrid, -1);
        }

        private void ButtonUp_Executed(ExtendedDataGrid dataGrid)
        {
            MoveTo(dataGrid, -1);
        }
        #endregion

        #region ButtonDown
        /// <summary>
        /// Down uses +1, moving the selected row toward the end of the list.
        /// </summary>
        private bool ButtonDown_CanExecute(ExtendedDataGrid dataGrid)
        {
            return CheckIfLinesCanSwitch(dataGrid, 1);
        }

        private void ButtonDown_Executed(ExtendedDataGrid dataGrid)
        {
            MoveTo(dataGrid, 1);
        }
        #endregion

        #region Move functions
        /// <summary>
        /// Returns false for a null grid, then resolves the grid actually acted on and applies the
        /// shared line-move check. Sort and group grids need nothing more. A column row must also
        /// pass ColumnDatasHelper's check with the neighbours computed by the next method.
        /// </summary>
        private bool CheckIfLinesCanSwitch(ExtendedDataGrid dataGrid, int indexModifier)
        {
            if (dataGrid == null)
                return false;

            ExtendedDataGrid currentDataGrid = GetCurrentDataGrid(dataGrid);

            if (!ExtendedDataGridUtils.CheckIfDataGridLineCanMove(currentDataGrid, indexModifier))
                return false;

            if ((currentDataGrid == _xSortedColumns) || (currentDataGrid == _xGroupedColumns))
                return true;

            ColumnDatasView currentColumnView = currentDataGrid.SelectedItem as ColumnDatasView;
            ColumnDatas targetPreviousColumnView, targetNextColumnView;
            GetPreviousAndNextColumnDatasViewForColumnMoveFromDataGridSettingsForm(currentDataGrid, indexModifier, out targetPreviousColumnView, out targetNextColumnView);
            return ColumnDatasHelper.CheckIfColumnMoveIsPossible(_extendedDataGridParent, currentColumnView.Entity, targetPreviousColumnView, targetNextColumnView);
        }

        /// <summary>
        /// Finds the columns the moved row would sit between. Moving up, the target row becomes the
        /// next column, and the top-level column whose Order is one below the target's becomes the
        /// previous one. Moving down works the other way. For example, moving Order 4 up with
        /// target Order 3 gives next 3 and previous 2, or null if none.
        /// </summary>
        private void GetPreviousAndNextColumnDatasViewForColumnMoveFromDataGridSettingsForm(ExtendedDataGrid currentDataGrid, int indexModifier, out ColumnDatas targetPreviousColumn, out ColumnDatas targetNextColumn)
        {
            targetPreviousColumn = null;
            targetNextColumn = null;
            int currentItemIndex = currentDataGrid.SelectedIndex;

            ColumnDatas targetColumn = (currentDataGrid.Items[currentItemIndex + indexModifier] as ColumnDatasView).Entity;
            if (indexModifier < 0)
            {
                targetNextColumn = targetColumn;
                targetPreviousColumn = _module.CurrentEntity.ColumnsVisibility.Where(c => c.Order == targetColumn.Order - 1).FirstOrDefault();
            }
            else if (indexModifier > 0)
            {
                targetPreviousColumn = targetColumn;
                targetNextColumn = _module.CurrentEntity.ColumnsVisibility.Where(c => c.Order == targetColumn.Order + 1).FirstOrDefault();
            }
        }

        /// <summary>
        /// Dispatches on the resolved grid. The sort grid swaps SortOrder, the group grid swaps
        /// Order, and a column grid swaps VisualOrder. Each grid's sort description then shows the
        /// new positions. Afterwards focus returns to the initial cell's item and column, and the
        /// parameter grid scrolls to its selection.
        /// </summary>
        private void MoveTo(ExtendedDataGrid dataGrid, int indexModifier)
        {
            ExtendedDataGrid currentDataGrid = GetCurrentDataGrid(dataGrid);

            if (currentDataGrid != null)
            {
                DataGridCellInfo initialCell = currentDataGrid.CurrentCell;

                if (currentDataGrid == _xSortedColumns)
                {
                    // Both the selected index and the target must lie in the range from 0 to
                    // Items.Count minus 1. For example, SelectedIndex 0 with -1 gives a minimum of
                    // -1 and nothing moves. A placeholder row at the target fails the cast below,
                    // so no swap happens.
                    if (Math.Min(currentDataGrid.SelectedIndex, currentDataGrid.SelectedIndex + indexModifier) >= 0
                        && Math.Max(currentDataGrid.SelectedIndex, currentDataGrid.SelectedIndex + indexModifier) < currentDataGrid.Items.Count)
                    {
                        // saisit des valeurs de la session au lieu des valeurs grisées affiché par référence ( bug )
                        SortedColumnView currentSort = currentDataGrid.SelectedItem as SortedColumnView;

                        if (currentSort != null)
                        {
                            SortedColumnView targetSort = currentDataGrid.Items[currentDataGrid.SelectedIndex + indexModifier] as SortedColumnView;

                            if (targetSort != null)
                            {
                                // Both rows are put into edit before their SortOrder values are
                                // exchanged. For example, rows with 0 and 1 swap to 1 and 0, and
                                // the SortOrder sort description reverses their display.
                                currentSort.BeginEdit();
                                targetSort.BeginEdit();

                                int tempIndex = currentSort.SortOrder;
                                currentSort.SortOrder = targetSort.SortOrder;
                                targetSort.SortOrder = tempIndex;

                                currentSort.EndEdit();
                                targetSort.EndEdit();
                            }
                        }
                    }
                }
                else if (currentDataGrid == _xGroupedColumns)
                {
                    if (Math.Min(currentDataGrid.SelectedIndex, currentDataGrid.SelectedIndex + indexModifier) >= 0
                        && Math.Max(currentDataGrid.SelectedIndex, currentDataGrid.SelectedIndex + indexModifier) < currentDataGrid.Items.Count)
                    {
                        GroupedColumnView currentGrouped = currentDataGrid.SelectedItem as GroupedColumnView;

                        if (currentGrouped != null)
                        {
                            GroupedColumnView targetGrouped = currentDataGrid.Items[currentDataGrid.SelectedIndex + indexModifier] as GroupedColumnView;

                            if (targetGrouped != null)
                            {
                                currentGrouped.BeginEdit();
                                targetGrouped.BeginEdit();

                                int tempIndex = currentGrouped.Order;
                                currentGrouped.Order = targetGrouped.Order;
                                targetGrouped.Order = tempIndex;

                                currentGrouped.EndEdit();
                                targetGrouped.EndEdit();
                            }
                        }
                    }
                }
                else
                {
                    ListView<ColumnDatasView> columnsView = currentDataGrid.ItemsSource as ListView<ColumnDatasView>;

                    if (columnsView != null)
                    {
                        int currentItemIndex = currentDataGrid.SelectedIndex;
                        int targetItemIndex = currentItemIndex + indexModifier;

                        if (currentItemIndex >= 0 && targetItemIndex >= 0
                            && currentItemIndex < columnsView.Count && targetItemIndex < columnsView.Count)
                        {
                            ColumnDatasView currentColumn = currentDataGrid.SelectedItem as ColumnDatasView;

                            if (currentColumn != null)
                            {
                                ColumnDatasView targetColumn = currentDataGrid.Items[targetItemIndex] as ColumnDatasView;

                                // Deferred indexing is switched off on the list before the two
                                // VisualOrder values are swapped. The VisualOrder sort description
                                // on the grid then places the rows at their new indexes.
                                columnsView.CanDeferredIndexing = false;
                                currentColumn.BeginEdit();
                                targetColumn.BeginEdit();

                                int tempIndex = currentColumn.VisualOrder;
                                currentColumn.VisualOrder = targetColumn.VisualOrder;
                                targetColumn.VisualOrder = tempIndex;

                                currentColumn.EndEdit();
                                targetColumn.EndEdit();

                                // Marks the grid the row was moved in as reordered. This can be a
                                // nested sub-column grid, not only _xColumns.
                                currentDataGrid.Tag = true;
                            }
                        }
                    }
                }

                // Focus returns to the same item and column, which now sit at the new index, so
                // repeated clicks keep moving the same row.
                UIFocusManager.SetFocusOnCell(currentDataGrid, initialCell.Item, initialCell.Column);
                dataGrid.ScrollIntoSelectedItem();
            }
        }

        /// <summary>
        /// Only the visibility grid needs resolving, because it can host nested sub-column grids.
        /// Any other grid is returned as given.
        /// </summary>
        private ExtendedDataGrid GetCurrentDataGrid(ExtendedDataGrid dataGrid)
        {
            ExtendedDataGrid currentDataGrid = dataGrid;
            if (dataGrid == _xColumns)
            {
                currentDataGrid = GetCurrentDataGridInDisplayedColumnsTab();
            }
            return currentDataGrid;
        }

        /// <summary>
        /// The nearest ExtendedDataGrid above the keyboard focus is tried first. That is a nested
        /// grid when a sub-column cell holds focus. If focus is outside any such grid, the
        /// selection-based search is used instead.
        /// </summary>
        private ExtendedDataGrid GetCurrentDataGridInDisplayedColumnsTab()
        {
            ExtendedDataGrid currentDataGrid = null;
            DependencyObject focuselement = Keyboard.FocusedElement as DependencyObject;

            if (focuselement != null)
            {
                currentDataGrid = ExtendedVisualTreeHelper.GetParentByType(typeof(ExtendedDataGrid), focuselement) as ExtendedDataGrid;
            }

            if (currentDataGrid == null)
            {
                currentDataGrid = GetCurrentDataGridInDisplayedColumnsTabBySelectedItem();
            }

            return currentDataGrid;
        }

        /// <summary>
        /// When _xColumns has a selection, it is the answer. Otherwise each row's details are
        /// scanned, and the first nested grid with a selected item wins. If none is found,
        /// _xColumns is returned.
        /// </summary>
        private ExtendedDataGrid GetCurrentDataGridInDisplayedColumnsTabBySelectedItem()
        {
            ExtendedDataGrid currentDataGrid = _xColumns;
            if (_xColumns.SelectedItem == null)
            {
                foreach (ColumnDatasView columnDatas in _xColumns.ItemsSource as ListView<ColumnDatasView>)
                {
                    // Row containers exist here because the factory turned row virtualization off.
                    // A row without a details presenter is skipped.
                    Microsoft.Windows.Controls.DataGridRow datagridrow = _xColumns.GetDataGridRow(columnDatas);
                    if (datagridrow != null && datagridrow.DetailsPresenter != null)
                    {
                        ExtendedDataGrid datagrid = datagridrow.DetailsPresenter.DetailsElement as ExtendedDataGrid;
                        if (datagrid != null)
                        {
                            if (datagrid.SelectedItem != null)
                            {
                                currentDataGrid = datagrid;
                                break;
                            }
                        }
                    }
                }
            }
            return currentDataGrid;
        }
        #endregion
        #endregion //Boutons up and down
        #endregion

        #region Colonnes de tri
        /// <summary>
        /// Fills the sort criterion lookup each time it initializes. Candidates are leaf columns
        /// that allow sorting and have a right other than None, plus such sub columns of groups.
        /// The list is sorted with ColumnDatas.classementAlphabetique. Already chosen names are
        /// taken from the module's sorted list.
        /// </summary>
        void SortedColumnHeaderColumn_Initialize(object sender, InitializeLookupModuleEventArgs<LookupColumnsParams> e)
        {
            e.Params.ColumnList = new List<ColumnDatas>();
            // On sélectionne les colonnes pouvant êtres présente dans la liste 
            foreach (var column in _module.CurrentItem.Entity.ColumnsVisibility)
            {
                if (column.SubColumns == null && column.CanUserSort && !column.IsRightTypeNone)
                {
                    e.Params.ColumnList.Add(column);
                }
                else if (column.SubColumns != null)
                {
                    foreach (var subcolumn in column.SubColumns)
                    {
                        if (subcolumn.CanUserSort && !subcolumn.IsRightTypeNone)
                        {
                            e.Params.ColumnList.Add(subcolumn);
                        }
                    }
                }
            }
            // The candidates are ordered by the comparison ColumnDatas.classementAlphabetique
            // before the lookup shows them.
            e.Params.ColumnList.Sort(ColumnDatas.classementAlphabetique);

            e.Params.SelectedColumnNames = new List<string>();
            // Selected names are read from UpdatingEntity's sorted list, not from Entity's.
            foreach (var selected in _module.CurrentItem.UpdatingEntity.SortedColumns)
            {
                e.Params.SelectedColumnNames.Add(selected.Name);
            }
            //Exemple d'éxécution 
            // ColumnA, ColumnB, ColumnC, ColumnD 
            // SelectedColumnNames (ColumnB, columnC) 
            // liste des entetes  où les colonnes sont selectionnées 
            // 1 - ColumnA 
            // 2 - ColumnD   
        }

        /// <summary>
        /// Same construction as the sort lookup, but it filters on CanUserGroup and reads the
        /// chosen names from UpdatingEntity's grouped list.
        /// </summary>
        void GroupedColumnHeaderColumn_Initialize(object sender, InitializeLookupModuleEventArgs<LookupColumnsParams> e)
        {
            e.Params.ColumnList = new List<ColumnDatas>();
            // On sélectionne les colonnes pouvant êtres présente dans la liste 
            foreach (var column in _module.CurrentItem.Entity.ColumnsVisibility)
            {
                if (column.SubColumns == null && column.CanUserGroup && !column.IsRightTypeNone)
                {
                    e.Params.ColumnList.Add(column);
                }
                else if (column.SubColumns != null)
                {
                    foreach (var subcolumn in column.SubColumns)
                    {
                        if (subcolumn.CanUserGroup && !subcolumn.IsRightTypeNone)
                        {
                            e.Params.ColumnList.Add(subcolumn);
                        }
                    }
                }
            }
            e.Params.ColumnList.Sort(ColumnDatas.classementAlphabetique);

            e.Params.SelectedColumnNames = new List<string>();
            foreach (var selected in _module.CurrentItem.UpdatingEntity.GroupedColumns)
            {
                e.Params.SelectedColumnNames.Add(selected.Name);
            }
            //Exemple d'éxécution 
            // ColumnA, ColumnB, ColumnC, ColumnD 
            // SelectedColumnNames (ColumnB, columnC) 
            // liste des entetes  où les colonnes sont selectionnées 
            // 1 - ColumnA 
            // 2 - ColumnD   
        }
        #endregion

        #region Toolbox
        /// <summary>
        /// True when no leaf column is both visible and of a right other than None. Closing uses it
        /// to block OK.
        /// </summary>
        private bool IsThereNoDisplayedColumn()
        {
            return !HasOneOrMoreDisplayedColumns(_module.CurrentItem.ColumnsVisibility);
        }

        /// <summary>
        /// Walks columns recursively. A group row counts only through its sub columns, and its own
        /// IsVisible is ignored. The scan stops at the first displayed column, and an empty list
        /// gives false. For example, group G with hidden sub columns followed by visible B gives
        /// true through B.
        /// </summary>
        private static bool HasOneOrMoreDisplayedColumns(ListView<ColumnDatasView> columns)
        {
            bool hasOneOrMoreDisplayedColumns = false;
            foreach (ColumnDatasView column in columns)
            {
                if (column.SubColumns != null)
                {
                    // The recursive result replaces the flag. When the group has no displayed sub
                    // column, the scan continues with the next top-level column.
                    hasOneOrMoreDisplayedColumns = HasOneOrMoreDisplayedColumns(column.SubColumns);
                    if (hasOneOrMoreDisplayedColumns) break;
                }
                else
                {
                    if (IsDisplayed(column))
                    {
                        hasOneOrMoreDisplayedColumns = true;
                        break;
                    }
                }
            }
            return hasOneOrMoreDisplayedColumns;
        }

        /// <summary>
        /// A column is displayed only when it is checked visible and its right type is not None.
        /// </summary>
        private static bool IsDisplayed(ColumnDatasView column)
        {
            return column.IsVisible && !column.IsRightTypeNone;
        }
        #endregion

        #region View
        /// <summary>
        /// View over the settings entity that exposes the column, sort and group lists as list
        /// views. Its static handlers are registered once for the type and act on every instance.
        /// </summary>
        private class SettingExtendedView : EntityViewBase<SettingExtended>
        {
            public static readonly EntityInstanceProperty<SettingExtended, SettingExtendedView> SettingExtendedViewInstance = new EntityInstanceProperty<SettingExtended, SettingExtendedView>();
            public static readonly EntityListProperty<SettingExtended, SettingExtendedView, ColumnDatas, ColumnDatasView> ColumnsVisibilityProperty = new EntityListProperty<SettingExtended, SettingExtendedView, ColumnDatas, ColumnDatasView>("ColumnsVisibility");
            public static readonly EntityListProperty<SettingExtended, SettingExtendedView, SortedColumn, SortedColumnView> SortedColumnsProperty = new EntityListProperty<SettingExtended, SettingExtendedView, SortedColumn, SortedColumnView>("SortedColumns");
            public static readonly EntityListProperty<SettingExtended, SettingExtendedView, GroupedColumn, GroupedColumnView> GroupedColumnsProperty = new EntityListProperty<SettingExtended, SettingExtendedView, GroupedColumn, GroupedColumnView>("GroupedColumns");
            /// <summary>
            /// Wires the add guards for the sort and group lists and the visibility filter. The
            /// module's constructor adds one more filter handler on the same visibility property.
            /// </summary>
            static SettingExtendedView()
            {
                GroupedColumnsProperty.PreviewAddItem += GroupedColumnsProperty_PreviewAddItem;
                SortedColumnsProperty.PreviewAddItem += SortedColumnsProperty_PreviewAddItem;
                ColumnsVisibilityProperty.PreviewFilter += ColumnsVisibilityProperty_PreviewFilter;
            }

            /// <summary>
            /// Hides columns that cannot be displayed or have a None right. A group row is kept
            /// only when at least one of its sub columns can be displayed with a right other than
            /// None. For example, a group whose sub columns all have None rights is hidden.
            /// </summary>
            private static void ColumnsVisibilityProperty_PreviewFilter(object sender, PreviewFilterEventArgs<ColumnDatasView> e)
            {
                ColumnDatas columnData = e.EntityView.Entity;
                if (columnData != null)
                {
                    e.Accept = columnData.CanDisplay
                        && !columnData.IsRightTypeNone
                        && (columnData.SubColumns == null
                            || columnData.SubColumns.Any(c => c.CanDisplay && !c.IsRightTypeNone));
                }
            }

            /// <summary>
            /// On a non-empty list, a new sorted row is refused while any existing row still has no
            /// name, so at most one unnamed row exists at a time. An empty list always accepts the
            /// first row.
            /// </summary>
            private static void SortedColumnsProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<SortedColumnView> e)
            {
                if (e.ListView.Count > 0)
                {
                    e.Handled = e.ListView.Any(item => { return item.Entity.Name == null; });
                }
            }

            /// <summary>
            /// Adds the grouping limit to the unnamed-row rule. For example, a list holding four
            /// named rows refuses a fifth, because the count is at least MaxGroupedColumn.
            /// </summary>
            private static void GroupedColumnsProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<GroupedColumnView> e)
            {
                if (e.ListView.Count > 0)
                {
                    e.Handled = e.ListView.Any(item => { return item.Entity.Name == null; }) || (e.ListView.Count >= MaxGroupedColumn);
                }
            }

            /// <summary>
            /// Declared as depending on the grouped list's Count. Manager_PreviewCommandCanExecute
            /// and AppendToolTip both read this value.
            /// </summary>
            [DependOn("GroupedColumns.Count")]
            public bool IsMaxGroupedColumns
            {
                get
                {
                    return GroupedColumns.Count == MaxGroupedColumn;
                }
            }

            /// <summary>
            /// Declared as depending on IsMaxGroupedColumns. The resource key switches between the
            /// maximum-group message and the normal append text.
            /// </summary>
            [DependOn("IsMaxGroupedColumns")]
            public string AppendToolTip
            {
                get
                {
                    string stringKey = IsMaxGroupedColumns ? "Controls.ExtendedDatagridSettingColumnFormMaxGroup" : "Controls.NavigatorAppend";
                    return FrameworkResources.Instance.GetString(stringKey);
                }
            }

            public ListView<ColumnDatasView> ColumnsVisibility
            {
                get
                {
                    return GetValue(ColumnsVisibilityProperty);
                }
            }
            public ListView<SortedColumnView> SortedColumns
            {
                get
                {
                    return GetValue(SortedColumnsProperty);
                }
            }
            public ListView<GroupedColumnView> GroupedColumns
            {
                get
                {
                    return GetValue(GroupedColumnsProperty);
                }
            }
        }

        /// <summary>
        /// View of one sort criterion: column name, direction and position among the criteria. The
        /// name may not be null.
        /// </summary>
        private class SortedColumnView : EntityViewBase<SortedColumn>
        {
            public static readonly EntityInstanceProperty<SortedColumn, SortedColumnView> SortedColumnViewInstance = new EntityInstanceProperty<SortedColumn, SortedColumnView>();
            public static readonly EntityValueProperty<SortedColumn, SortedColumnView, string> NameProperty = new EntityValueProperty<SortedColumn, SortedColumnView, string>("Name");
            public static readonly EntityValueProperty<SortedColumn, SortedColumnView, SortDirection> DirectionProperty = new EntityValueProperty<SortedColumn, SortedColumnView, SortDirection>("Direction");
            public static readonly EntityValueProperty<SortedColumn, SortedColumnView, int> SortOrderProperty = new EntityValueProperty<SortedColumn, SortedColumnView, int>("SortOrder");

            /// <summary>
            /// Name is made non-nullable, and new rows receive a default SortOrder from their owner
            /// list.
            /// </summary>
            static SortedColumnView()
            {
                NameProperty.IsNullable = false;
                SortedColumnViewInstance.SetDefaultValues += SortedColumnViewInstance_SetDefaultValues;
            }
            public string Name
            {
                get
                {
                    return GetValue(NameProperty);
                }
                set
                {
                    SetValue(NameProperty, value);
                }
            }
            public SortDirection Direction
            {
                get
                {
                    return GetValue(DirectionProperty);
                }
                set
                {
                    SetValue(DirectionProperty, value);
                }
            }
            public int SortOrder
            {
                get
                {
                    return GetValue(SortOrderProperty);
                }
                set
                {
                    SetValue(SortOrderProperty, value);
                }
            }

            /// <summary>
            /// A new row takes the owner list's Count as its SortOrder, placing it after rows
            /// numbered from 0. If the owner is not an IList, the default is left as it is.
            /// </summary>
            private static void SortedColumnViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<SortedColumn, SortedColumnView> e)
            {
                IList list = e.EntityView.Owner as IList;
                if (list != null)
                {
                    e.NewEntity.SortOrder = list.Count;
                }
            }
        }

        /// <summary>
        /// View of one group criterion. LongHeader is kept in sync with the chosen column so the
        /// grid's tooltip can show it.
        /// </summary>
        private class GroupedColumnView : EntityViewBase<GroupedColumn>
        {
            public static readonly EntityInstanceProperty<GroupedColumn, GroupedColumnView> GroupedColumnViewInstance = new EntityInstanceProperty<GroupedColumn, GroupedColumnView>();
            public static readonly EntityValueProperty<GroupedColumn, GroupedColumnView, string> NameProperty = new EntityValueProperty<GroupedColumn, GroupedColumnView, string>("Name");
            public static readonly Windows.Data.Internal.ViewBase<GroupedColumn>.EntityValueProperty<GroupedColumnView, object> LongHeaderProperty = new Windows.Data.Internal.ViewBase<GroupedColumn>.EntityValueProperty<GroupedColumnView, object>("LongHeader");
            public static readonly EntityValueProperty<GroupedColumn, GroupedColumnView, int> OrderProperty = new EntityValueProperty<GroupedColumn, GroupedColumnView, int>("Order");

            /// <summary>
            /// Name is made non-nullable, new rows get a default Order, and every change of a name
            /// refreshes LongHeader.
            /// </summary>
            static GroupedColumnView()
            {
                NameProperty.IsNullable = false;
                GroupedColumnViewInstance.SetDefaultValues += GroupedColumnViewInstance_SetDefaultValues;
                NameProperty.Changed += NameProperty_Changed;
            }

            /// <summary>
            /// On a non-empty name, climbs the owner chain to the settings view and looks the
            /// column up by name, first among top-level columns and then one level into sub
            /// columns. The view is put into edit and LongHeader is copied from the column found.
            /// </summary>
            private static void NameProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<GroupedColumn, GroupedColumnView, string> e)
            {
                if (!string.IsNullOrEmpty(e.CurrentValue))
                {
                    SettingExtendedView settingView = null;
                    // Each step moves to the owner's Owner until a SettingExtendedView is found or
                    // the chain ends at null.
                    for (OwnedBindableObjectBase owner = e.EntityView; settingView == null && owner != null; owner = owner.Owner)
                    {
                        settingView = owner as SettingExtendedView;
                    }
                    if (settingView != null)
                    {
                        e.EntityView.BeginEdit();
                        ColumnDatasView column = settingView.ColumnsVisibility.FirstOrDefault(c => string.Equals(c.Name, e.EntityView.Name));

                        if (column == null)
                        {
                            foreach (ColumnDatasView columnView in settingView.ColumnsVisibility)
                            {
                                if (columnView.SubColumns != null)
                                {
                                    column = columnView.SubColumns.FirstOrDefault(c => string.Equals(c.Name, e.EntityView.Name));
                                }

                                if (column != null) break;
                            }
                        }

                        e.EntityView.LongHeader = column.LongHeader;
                    }
                }
            }

            public string Name
            {
                get
                {
                    return GetValue(NameProperty);
                }
                set
                {
                    SetValue(NameProperty, value);
                }
            }

            public object LongHeader
            {
                get
                {
                    return GetValue(LongHeaderProperty);
                }
                set
                {
                    SetValue(LongHeaderProperty, value);
                }
            }

            public int Order
            {
                get
                {
                    return GetValue(OrderProperty);
                }
                set
                {
                    SetValue(OrderProperty, value);
                }
            }

            /// <summary>
            /// A new row takes the owner list's Count as its Order. When the owner is not an IList,
            /// an error is traced and Order keeps its default. With no owner at all, nothing
            /// happens.
            /// </summary>
            private static void GroupedColumnViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<GroupedColumn, GroupedColumnView> e)
            {
                if (e.EntityView.Owner != null)
                {
                    IList list = e.EntityView.Owner as IList;
                    if (list != null)
                    {
                        e.NewEntity.Order = list.Count;
                    }
                    else
                    {
                        Trace.WriteLine("Impossible de d'assigner un index a la colonne car le cast est invalide, cela peut entrainer des dysfonctionnements dans les paramètres des colonnes", TraceLevel.Error);
                    }
                }
            }
        }
        #endregion

        #region SettingExtendedModule

        private partial class SettingExtendedModule : UIItemModule<SettingExtended, SettingExtendedView>, IFilterResolver, IFilterPredicateProvider
        {
            #region Members
            /// <summary>
            /// Order of every format state at load, keyed by column name. The form's Closed handler
            /// restores from it for any non-OK result.
            /// </summary>
            private Dictionary<string, int> _initialColumnOrder;
            /// <summary>
            /// SortOrder at load, recorded only for columns that entered the sorted list. The
            /// non-OK branch restores only these.
            /// </summary>
            private Dictionary<string, int> _initialColumnSortOrder;
            /// <summary>
            /// Set in Load only when the format has column states. It tells the form whether to
            /// build nested sub-column grids.
            /// </summary>
            private bool _hasOverColumn;
            /// <summary>
            /// Predicate supplied through IFilterPredicateProvider. While it is null, the
            /// visibility filter accepts every row.
            /// </summary>
            private Predicate<object> _innerFilterPredicate;
            #endregion

            #region Properties
            /// <summary>
            /// Created on first access. Duplicate names would make the Add calls in
            /// GenerateSortedColumnListFromFormatStates throw.
            /// </summary>
            internal Dictionary<string, int> InitialColumnOrder
            {
                get
                {
                    if (_initialColumnOrder == null)
                    {
                        _initialColumnOrder = new Dictionary<string, int>();
                    }
                    return _initialColumnOrder;
                }
            }
            internal Dictionary<string, int> InitialColumnSortOrder
            {
                get
                {
                    if (_initialColumnSortOrder == null)
                    {
                        _initialColumnSortOrder = new Dictionary<string, int>();
                    }
                    return _initialColumnSortOrder;
                }
            }

            public bool HasOverColumn
            {
                get
                {
                    return _hasOverColumn;
                }
            }
            #endregion

            #region Constructor
            /// <summary>
            /// Hooks an instance handler onto the static visibility-list filter so the text
            /// filter's predicate takes part in filtering. It also previews command availability so
            /// Append on the group list can be refused at the limit.
            /// </summary>
            public SettingExtendedModule()
                : base(UIModuleBaseOptions.NotNotifyEditing, UIModuleBaseOptions.ReadOnly)
            {
                SettingExtendedView.ColumnsVisibilityProperty.PreviewFilter += ColumnsVisibilityProperty_PreviewFilter;
                Manager.PreviewCommandCanExecute += Manager_PreviewCommandCanExecute;
            }

            /// <summary>
            /// Applies the stored predicate to each column view. With no predicate set, it accepts
            /// all rows.
            /// </summary>
            private void ColumnsVisibilityProperty_PreviewFilter(object sender, PreviewFilterEventArgs<ColumnDatasView> e)
            {
                if (_innerFilterPredicate != null)
                {
                    e.Accept = _innerFilterPredicate(e.EntityView);
                }
                else
                {
                    e.Accept = true;
                }
            }

            /// <summary>
            /// Disables Append only when its parameter is the grouped list and that list already
            /// holds MaxGroupedColumn rows. This complements the PreviewAddItem guard on the list
            /// itself.
            /// </summary>
            private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
            {
                if (e.Command.Equals(UIModuleManager.AppendCommand))
                {
                    if (e.Parameter.Equals(CurrentItem.GroupedColumns))
                    {
                        if (CurrentItem.IsMaxGroupedColumns)
                        {
                            e.CanExecute = false;
                        }
                    }
                }
            }
            #endregion

            #region Methods

            /// <summary>
            /// Replaces the current entity with a new one each call. Columns are generated from
            /// format states ordered by Order, sort rows from the same states ordered by SortOrder,
            /// and group rows from the group descriptions. With a null format, the entity keeps its
            /// empty lists.
            /// </summary>
            public void Load(ExtendedDataGrid parent, ExtendedDataGridFormatState format)
            {
                CurrentEntity = new SettingExtended();

                if (format != null)
                {
                    if (format.ColumnFormatStates != null)
                    {
                        // A parent with any column group marks the settings as nested, which the
                        // form uses to enable row details.
                        _hasOverColumn = parent.ColumnGroups.Any();

                        CurrentEntity.ColumnsVisibility = ColumnDatasFactory.GenerateColumnsDatasListFromFormatStates(parent,
                            format.ColumnFormatStates.OrderBy(x => x.Order).ToList());
                        // tri
                        CurrentEntity.SortedColumns.AddRange(GenerateSortedColumnListFromFormatStates(parent,
                            format.ColumnFormatStates.OrderBy(Item => Item.SortOrder)));
                    }
                    // Group descriptions are read even when the column states are null.
                    var descriptions = format.GroupDescriptions;
                    // Grouping
                    if (descriptions != null)
                    {
                        CurrentEntity.GroupedColumns.AddRange(GenerateGroupedColumnsListFromFormatStates(parent, descriptions));
                    }
                }
                else
                {
                    format = new ExtendedDataGridFormatState();
                }
            }

            #region Generate List
            /// <summary>
            /// Create sorted list from DataGrid.FormatState
            /// </summary>
            /// <returns></returns>
            private List<SortedColumn> GenerateSortedColumnListFromFormatStates(ExtendedDataGrid parent,
                                            IEnumerable<ExtendedDataGridColumnFormatState> formatStates)
            {
                // Walks every format state in SortOrder order and records its Order whatever its
                // sort state. Only states of sortable columns with a non-null direction and a
                // right other than None become rows, renumbered from 0. For example, A (2, Asc), B
                // (0, null) and C (5, Desc) give A 0 and C 1, with initial sort orders A 2 and C
                // 5.
                var sortedCols = new List<SortedColumn>();
                int i = 0;

                foreach (var formatItem in formatStates)
                {
                    InitialColumnOrder.Add(formatItem.Name, formatItem.Order);
                    // Each format state must name a column of the parent, since First throws when
                    // no column matches.
                    DataGridColumn column = parent.Columns.First(col => string.Equals(((IExtendedDataGridColumn)col).Name, formatItem.Name));

                    // No need to sort if the aren't applicable columns
                    RightType? columnOverriddenRightType = ((DependencyObject)column).GetValue(FunctionManager.OverrideRightTypeProperty) as RightType?;
                    // A column whose override right is None is not sorted, and neither is one that
                    // disallows sorting or has no direction.
                    if ((columnOverriddenRightType == null ||
                        columnOverriddenRightType.Value != RightType.None) &&
                        (column.CanUserSort) && formatItem.SortDirection != null)
                    {
                        sortedCols.Add(new SortedColumn
                        {
                            Name = formatItem.Name,
                            Direction = (formatItem.SortDirection == ListSortDirection.Ascending) ? SortDirection.Ascending : SortDirection.Descending,
                            SortOrder = i
                        });

                        InitialColumnSortOrder.Add(formatItem.Name, formatItem.SortOrder);
                        i++;
                    }
                }
                return sortedCols;
            }

            /// <summary>
            /// For each description in turn, scans the parent's columns in column order and takes
            /// the first groupable column with a right other than None whose SortMemberPath equals
            /// it. Descriptions with no match are skipped. For example, the paths "City" and "Name"
            /// give City with Order 0 and Name with Order 1.
            /// </summary>
            private static List<GroupedColumn> GenerateGroupedColumnsListFromFormatStates(ExtendedDataGrid parent, List<string> formatGroupDescriptions)
            {
                List<GroupedColumn> groupedCols = new List<GroupedColumn>();

                int i = 0;
                foreach (string descriptioname in formatGroupDescriptions)
                {
                    foreach (DataGridColumn col in parent.Columns)
                    {
                        IExtendedDataGridColumn extcol = col as IExtendedDataGridColumn;
                        // Only groupable columns are inspected. A groupable column with an empty
                        // SortMemberPath throws even if it would not have matched this
                        // description.
                        if (extcol.CanUserGroup)
                        {
                            RightType? rtColumn = ((DependencyObject)col).GetValue(FunctionManager.OverrideRightTypeProperty) as RightType?;

                            // No need to group if the aren't applicable columns
                            if (rtColumn == null || (rtColumn.Value != RightType.None))
                            {
                                // The path is the key that group descriptions store. The form's
                                // Closed handler writes the same SortMemberPath back.
                                string path = col.SortMemberPath;
                                // controle nécessaire pour les colonnes personnalisés
                                if (!string.IsNullOrEmpty(path))
                                {
                                    if (string.Equals(path, descriptioname))
                                    {
                                        groupedCols.Add(new GroupedColumn
                                        {
                                            Name = extcol.Name,
                                            Order = i,
                                            LongHeader = extcol.LongHeader
                                        });
                                        i++;
                                        break;
                                    }
                                }
                                else
                                {
                                    throw new Exception("Binding of " + extcol.Name + " column must be informed");
                                }
                            }
                        }
                    }
                }
                return groupedCols;
            }
            #endregion

            #endregion

            #region IFilterPredicateProvider Members

            /// <summary>
            /// Set and read by the filter plugin. ColumnsVisibilityProperty_PreviewFilter applies
            /// it to each column view.
            /// </summary>
            Predicate<object> IFilterPredicateProvider.InnerFilterPredicate
            {
                get
                {
                    return _innerFilterPredicate;
                }
                set
                {
                    _innerFilterPredicate = value;
                }
            }

            /// <summary>
            /// Ends pending edits on the visibility list before the filter is re-evaluated against
            /// the collection view.
            /// </summary>
            void IFilterPredicateProvider.RefreshFilter()
            {
                CurrentItem.ColumnsVisibility.EndEdit();
                CurrentItem.ColumnsVisibility.UpdateFilterOnCollectionView();
            }

            #endregion IFilterPredicateProvider Members

            #region IFilterResolver Members

            /// <summary>
            /// Forwards to the module's own Filter method for the query control's plugin.
            /// </summary>
            System.Collections.IEnumerable IFilterResolver.Filter(QueryFilterParams param, QueryFilterOptions options, out string autocompletion)
            {
                return Filter(param, options, out autocompletion);
            }
            #endregion


            /// <summary>
            /// Builds a business result with one generic error carrying the localized "no column"
            /// message, then hands it to CheckBusinessResult.
            /// </summary>
            internal void RaiseNoCheckedColumnError()
            {
                var result = new BusinessResult();
                result.AddError((int)ErrorCode.ErrorGeneric, FrameworkResources.Instance.GetString("Controls.ExtendedDatagridSettingColumnFormNoColumnMessage"));
                CheckBusinessResult(result);
            }
        }
        #endregion
    }
}
