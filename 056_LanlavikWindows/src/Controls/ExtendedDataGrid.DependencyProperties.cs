#pragma warning disable CS0169
#pragma warning disable CS0414
#pragma warning disable CS0182
namespace Lanlavik.Windows.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Controls.Primitives;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Input;
    using System.Windows.Threading;
    using System.Reflection;
    using System.ComponentModel;
    using System.Windows.Media;
    using Microsoft.Windows.Controls;
    using Lanlavik.Windows.Rights;
    using Lanlavik.Rights;
    using Lanlavik.ComponentModel;
    using Lanlavik.Windows;
    using System.Linq;
    using DataGrid = Microsoft.Windows.Controls.DataGrid;
    using DataGridCell = Microsoft.Windows.Controls.DataGridCell;
    using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;
    using DataGridSelectionMode = Microsoft.Windows.Controls.DataGridSelectionMode;

    /// <summary>
    /// Grille permettant d'offrir plein de fonctionnalités supplémentaires comparativement à la grille de base de WPF
    /// </summary>
    public partial class ExtendedDataGrid : DataGrid, IExtendedWPFToolkitDataGrid, IComponentFunction, ICommandSourceList, IContextMenuInternal
    {
        /// <summary>
        /// c'est un global switch qui permet de desactiver tout un tas de feature
        /// </summary>
        public static bool DisableFeaturesForPerformance = false;
        /// <summary>
        /// permet de désactiver l'effacement des filtres utilisateur lors du chargement ou de l'affectation d'un format
        /// </summary>
        public static bool DisableClearUserFilters { get; set; } = false;

        #region Content Attached Properties
        /// <summary>
        /// Identifie la propriété de dépendance HeaderContentProperty
        /// </summary>
        public static readonly DependencyProperty HeaderContentProperty =
            DependencyProperty.Register("HeaderContent", typeof(FrameworkElement), typeof(ExtendedDataGrid),
                new UIPropertyMetadata((PropertyChangedCallback)null));


        /// <summary>
        /// Identifie la propriété de dépendance FooterContentProperty
        /// </summary>
        public static readonly DependencyProperty FooterContentProperty =
            DependencyProperty.Register("FooterContent", typeof(FrameworkElement), typeof(ExtendedDataGrid),
                new UIPropertyMetadata((PropertyChangedCallback)null));


        /// <summary>
        /// Permet de mettre un Binding sur le Content de la ligne en surimpression des colonnes
        /// </summary>
        public static readonly DependencyProperty OverColumnsContentProperty =
            DependencyProperty.Register(nameof(OverColumnsContent), typeof(InternalExtendedDataGridOverColumnsRow), typeof(ExtendedDataGrid),
                new UIPropertyMetadata((PropertyChangedCallback)null));


        /// <summary>
        /// Identifie la propriété de dépendance CanDeferredIndexing
        /// </summary>

        public static readonly
            DependencyProperty
                CanDeferredIndexingProperty =
                    DependencyProperty.Register("CanDeferredIndexing", typeof(bool), typeof(ExtendedDataGrid),
                        new UIPropertyMetadata(ExtendedConst.DefaultCanDeferredIndexing, CanDeferredIndexing_PropertyChanged));

        /// <summary>
        /// The property is internal and defaults to true. The callback runs only when the value
        /// actually changes.
        /// </summary>
        internal static readonly DependencyProperty CanNotifyIsSelectedInternalProperty = DependencyProperty.Register(nameof(CanNotifyIsSelectedInternal), typeof(bool), typeof(ExtendedDataGrid), new UIPropertyMetadata(true, CanNotifyIsSelectedChanged_Changed));

        /// <summary>
        /// Identifie la propriété de dépendance CanActiveSelectionProperty
        /// </summary>
        public static readonly
            DependencyProperty
                CanActiveSelectionProperty =
                    DependencyProperty.Register("CanActiveSelection", typeof(bool), typeof(ExtendedDataGrid),
                        new UIPropertyMetadata(true, CanActiveSelectionPropertyChanged));

        /// <summary>
        /// Identifie la propriété de dépendance IsColumnGroupHiddenIfOnlyOneColumnVisible
        /// </summary>
        public static readonly
            DependencyProperty
                IsColumnGroupHiddenIfOnlyOneColumnVisibleProperty =
                    DependencyProperty.Register("IsColumnGroupHiddenIfOnlyOneColumnVisible", typeof(bool), typeof(ExtendedDataGrid),
                        new PropertyMetadata(false));


        /// <summary>
        /// Identifie la propriété de dépendance CanOpenAllGroupsProperty
        /// </summary>
        public static readonly
            DependencyProperty
                CanOpenAllGroupsProperty =
                    DependencyProperty.Register("CanOpenAllGroups", typeof(bool), typeof(ExtendedDataGrid),
                        new UIPropertyMetadata(true, CanOpenAllGroupsPropertyChanged));

        /// <summary>
        /// Identifie la propriété de dépendance CanSaveColumnParamFormatStateProperty
        /// </summary>
        public static readonly
            DependencyProperty
                CanSaveColumnParamFormatStateProperty =
                    DependencyProperty.Register("CanSaveColumnParamFormatState", typeof(bool), typeof(ExtendedDataGrid),
                        new UIPropertyMetadata(false));


        /// <summary>
        /// Identifie la propriété de dépendance IsDataGridInRowDetailAndParentShareCommonBehaviorProperty
        /// </summary>
        public static readonly
            DependencyProperty
                IsDataGridInRowDetailAndParentShareCommonBehaviorProperty =
                    DependencyProperty.Register("IsDataGridInRowDetailAndParentShareCommonBehavior", typeof(bool), typeof(ExtendedDataGrid),
                        new UIPropertyMetadata(false));



        #endregion

        #region SetValue, GetValue, IsDataGridInRowDetailAndParentShareCommonBehavior

        #endregion
        #region virtualisation selection readonly et add new row

        // desactive les new row dans la datagrid variant en fonction de la volumetrie 
        private static readonly FrameworkPropertyMetadata _canUserAddRowsPropertyMetadata = null;
        // rend la selectio readonly en fonction de la volumetrie 
        public static readonly DependencyProperty IsSelectionRowReadOnlyProperty =
            DependencyProperty.RegisterAttached("IsSelectionRowReadOnly", typeof(bool), typeof(ExtendedDataGrid),
                new UIPropertyMetadata(false));

        #endregion

        #region IsSelectionLocked
        /// <summary>
        /// sert a locker la selection c'est utilise par lerexplorateur
        /// </summary>
        public static readonly DependencyProperty IsSelectionLockedProperty =
                DependencyProperty.Register("IsSelectionLocked", typeof(bool), typeof(ExtendedDataGrid),
                    new FrameworkPropertyMetadata(false, IsSelectionLockedPropertyChanged, IsSelectionLockedCoerce)
                    );

        #endregion

        #region IsReadOnly
        /// <summary>
        /// la valeur originale de la metadata IsReadOnly
        /// </summary>
        internal static PropertyMetadata _originalIsReadOnlyPropertyMetadata = DataGrid.IsReadOnlyProperty.GetMetadata(typeof(ExtendedDataGrid));
        #endregion

        #region DataGridViewTemplatesStuffs

        /// <summary>
        /// permet de binder le mode d'affichage de la grille TEXTE/IMAGE/IMAGE+TEXTE
        /// </summary>
        public static readonly DependencyProperty ViewModeProperty =
            DependencyProperty.Register("ViewMode", typeof(DisplayDataMode), typeof(ExtendedDataGrid),
            new FrameworkPropertyMetadata(DisplayDataModesAvailablesBase.Text));

        /// <summary>
        /// permet aux styles de fonctionner lorsqu'on les passes dans une datatemplate en forçant la valeur avec STyle.SettersCollection
        ///  car contrairement aux bindings classiques il n y a pas de erreur quand le binding est pausé
        /// </summary>
        public static readonly DependencyProperty ImageWithSmallSizeConstProperty =
           DependencyProperty.Register("ImageWithSmallSizeConst", typeof(DisplayDataMode), typeof(ExtendedDataGrid),
           new FrameworkPropertyMetadata(DisplayDataModesAvailablesBase.ImageWithSmallSize));
        #endregion

        /// <summary>
        /// permet de debuger la datagrid , voir la sofre pour les details
        /// </summary>
        public static readonly DependencyProperty DebugModeProperty =
           DependencyProperty.Register("DebugMode", typeof(bool), typeof(ExtendedDataGrid),
                 new UIPropertyMetadata(
               false
                 , new PropertyChangedCallback(OnDebugModePropertyChanged)));

        #region IsSettingsColumnFormVisible

        /// <summary>
        /// permet de binder la visibilité du reglage des colonnes
        /// </summary>
        public static readonly DependencyProperty IsSettingsColumnFormVisibleProperty =
            DependencyProperty.Register("IsSettingsColumnFormVisible", typeof(bool), typeof(ExtendedDataGrid),
                new UIPropertyMetadata(true, IsSettingsColumnFormVisiblePropertyChanged));

        ///<summary>
        /// Identifie la propriété de dépendance ColumnsSettingsVisibility
        ///</summary>
        public static readonly
            DependencyProperty
                ColumnsSettingsVisibilityProperty =
                    DependencyProperty.Register("ColumnsSettingsVisibility", typeof(Visibility), typeof(ExtendedDataGrid),
                        new UIPropertyMetadata(Visibility.Collapsed, ColumnsSettingsVisibilityPropertyChanged, ColumnsSettingsVisibilityPropertyCoerce));


        #endregion

        #region IsGroupedTypingEnabled
        /// <summary>
        /// The property is internal and defaults to true. Turning it off is what triggers the
        /// changed callback.
        /// </summary>
        internal static readonly DependencyProperty IsGroupedTypingEnabledProperty =
           DependencyProperty.Register(nameof(IsGroupedTypingEnabled), typeof(bool), typeof(ExtendedDataGrid),
               new UIPropertyMetadata(true, IsGroupedTypingEnabled_PropertyChanged));

        #endregion

        #region CurrentRowInSelection

        /// <summary>
        /// permet de mettre en avant la ligne courante lorsqu'il y a une selection multiple de ligne
        /// </summary>
        public static readonly
           DependencyProperty
               CurrentRowInSelectionProperty =
                   DependencyProperty.Register(nameof(CurrentRowInSelection), typeof(bool), typeof(ExtendedDataGrid),
                       new UIPropertyMetadata(true, CurrentRowInSelection_PropertyChanged, CurrentRowInSelection_CoerceValue));


        #endregion


        #region CopyPreviousDataCommand
        /// <summary>
        /// The field is static, so one command would be shared by every grid. It starts as null.
        /// </summary>
        private static DelegateCommand _copyPreviousDataCommand = null;
        #endregion


        #region HasVisibleGridColumns
        #endregion

        #region IsMultipleSelectedRow

        /// <summary>
        ///  Identifie la propriété appliquée au ... de la ... marquée comme sélectionné.
        /// </summary>
        public static readonly DependencyProperty IsMultipleSelectedRowProperty =
            DependencyProperty.RegisterAttached("IsMultipleSelectedRow", typeof(bool),
                typeof(ExtendedDataGrid), new FrameworkPropertyMetadata(false,
                                           new PropertyChangedCallback(
                                               IsMultipleSelectedRow_PropertyChanged),
                                           new CoerceValueCallback(IsMultipleSelectedRow_PropertyCoerce)));


        #endregion

        #region IsSelectedItemOfDataGrid
        /// <summary>
        /// Permet de savoir sur la DataGrid self est en SelectedItem
        /// </summary>
        public static readonly DependencyProperty IsSelectedItemOfDataGridProperty =
            DependencyProperty.RegisterAttached("IsSelectedItemOfDataGrid", typeof(bool),
                typeof(ExtendedDataGrid), new FrameworkPropertyMetadata(false));
        #endregion

        #region IsBackgroundModifiedOnReadOnlyProperty

        /// <summary>
        /// Identifie la propriété de dépendance IsBackgroundModifiedOnReadOnlyProperty
        /// </summary>
        public static readonly
            DependencyProperty
                IsBackgroundModifiedOnReadOnlyProperty =
                    DependencyProperty.Register("IsBackgroundModifiedOnReadOnly", typeof(bool), typeof(ExtendedDataGrid),
                        new UIPropertyMetadata(true));

        #endregion

        #region IsReadOnlyPropertyChangedCallback

        #endregion

        #region IsDataGridRowDetailKeyboardFocusWithinProperty

        /// <summary>
        /// Identifie la propriété Extended Datagridrow
        /// </summary>
        public static readonly
            DependencyProperty
                IsDataGridRowDetailKeyboardFocusWithinProperty =
                    DependencyProperty.RegisterAttached("IsDataGridRowDetailKeyboardFocusWithin", typeof(bool),
                        typeof(ExtendedDataGrid), new UIPropertyMetadata(false));

        #endregion

        #region IsGroupDescriptionPreviewEnabled

        /// <summary>
        /// Permet de savoir si les groupes de la Grille peuvent être prévisualisé
        /// </summary>
        public static readonly
            DependencyProperty IsGroupDescriptionPreviewEnabledProperty =
                DependencyProperty.Register(nameof(IsGroupDescriptionPreviewEnabled), typeof(bool), typeof(ExtendedDataGrid),
                new UIPropertyMetadata(false));

        #endregion

        #region EnterLikeTab

        /// <summary>
        /// Identifie la propriété de dépendance EnterLikeTab
        /// </summary>
        public static readonly
            DependencyProperty EnterLikeTabProperty =
                        DependencyProperty.Register(nameof(EnterLikeTab), typeof(bool), typeof(ExtendedDataGrid),
                            new UIPropertyMetadata(false));
        #endregion

        #region CanNavigateColumnsHeaders
        /// <summary>
        /// DependencyProperty permettant d'indiquer si l'utilisateur peut naviguer dans les entêtes de colonnes par le clavier
        /// Par defaut ce comportement est desactivé
        /// </summary>
        public static readonly DependencyProperty CanNavigateColumnsHeadersProperty =
                DependencyProperty.Register(nameof(CanNavigateColumnsHeaders), typeof(bool), typeof(ExtendedDataGrid),
                    new UIPropertyMetadata(false));
        #endregion

        #region IsSelectedAll

        /// <summary>
        /// Quand la DataGrid est sur le mode d'edition de toutes les lignes
        /// Cette propriété permet de savoir si toutes les lignes sont selectionnées ou non
        /// </summary>
        public static readonly DependencyProperty IsSelectedAllProperty =
                DependencyProperty.Register(nameof(IsSelectedAll), typeof(bool?), typeof(ExtendedDataGrid),
                    new UIPropertyMetadata(false, IsSelectedAll_PropertyChanged));

        #endregion

        #region HasCellValidationError

        /// <summary>
        /// On utilise l'ErrorTemplate sur la DataTemplate.
        /// Ce qu'on vient régler, c'est l'icone d'attention qui s'affiche sur la ligne courante dans la DataGrid
        /// </summary>
        private static readonly PropertyInfo _hasCellValidationError =
            typeof(DataGrid).GetProperty("HasCellValidationError",
                BindingFlags.Instance | BindingFlags.NonPublic);

        #endregion
        #region CurrentCellContainer
        /// <summary>
        /// Propriété interne : le conteneur de l'élément sélectionné (Une DataGridRow).
        /// </summary>
        private static readonly PropertyInfo _piCurrentCellContainer =
            typeof(DataGrid).GetProperty("CurrentCellContainer",
                BindingFlags.NonPublic | BindingFlags.Instance);
        #endregion

        #region CanUserGroupColumns
        /// <summary>
        /// Propriété permettant d'autoriser l'utiliseur à utiliser les offres de groupement de colonnes.
        /// </summary>
        public static readonly DependencyProperty CanUserGroupColumnsProperty =
            DependencyProperty.Register(nameof(CanUserGroupColumns), typeof(bool), typeof(ExtendedDataGrid),
                new FrameworkPropertyMetadata(true));
        #endregion

        #region CanUserFilterColumns
        /// <summary>
        /// Propriété permettant d'autoriser l'utiliseur à utiliser les offres de création de filtre à l'échelle de la colonne.
        /// </summary>
        internal static readonly DependencyProperty CanUserFilterColumnsProperty =
            DependencyProperty.Register(nameof(CanUserFilterColumns), typeof(bool), typeof(ExtendedDataGrid),
                new FrameworkPropertyMetadata(false, OnCanUserFilterColumnsPropertyChanged));
        #endregion

        #region RealSelectedItemsCount
        /// <summary>
        /// The count starts at 0 and has no callback. It changes only when code sets it.
        /// </summary>
        internal static readonly DependencyProperty RealSelectedItemsCountProperty =
            DependencyProperty.Register("RealSelectedItemsCount", typeof(int), typeof(ExtendedDataGrid),
                new UIPropertyMetadata(0));
        #endregion


        /// <summary>
        /// The converters are static, so one instance of each is shared by every grid. Because of
        /// this sharing they must not keep state that belongs to a single grid.
        /// </summary>
        private static readonly IMultiValueConverter WidthWithColspanConverter = new ExtendedDataGridSynchronizationWidthWithColspanConverter();
        /// <summary>
        /// This converter is shared across all instances, like the one above.
        /// </summary>
        private static readonly IMultiValueConverter WidthWithoutColspanConverter = new ExtendedDataGridSynchronizationWidthWithoutColspanConverter();
        /// <summary>
        /// This converter is shared across all instances, like the ones above.
        /// </summary>
        private static readonly IMultiValueConverter ColumnVisibilityConverter = new ExtendedDataGridSynchronizationVisibilityConverter();


        #region IsCaptionVisible
        /// <summary>
        /// Identifie la propriété de dépendance IsCaptionVisible
        /// </summary>
        public static readonly
            DependencyProperty IsCaptionVisibleProperty =
                DependencyProperty.Register("IsCaptionVisible", typeof(bool?), typeof(ExtendedDataGrid),
                   new PropertyMetadata(null, IsCaptionVisiblePropertyChanged, IsCaptionVisiblePropertyCoerce));

        #endregion

        #region DisplayAlternatingRow

        /// <summary>
        /// Identifie la propriété de dépendance DisplayAlternatingRow
        /// </summary>
        public static readonly
            DependencyProperty DisplayAlternatingRowProperty =
                DependencyProperty.Register("DisplayAlternatingRow", typeof(bool), typeof(ExtendedDataGrid),
                        new UIPropertyMetadata(false, DisplayAlternatingRow_PropertyChanged));

        #endregion

        /// <summary>
        /// Identifie la propriété de dépendance MasterDataGridProperty
        /// </summary>
        public static DependencyProperty MasterDataGridProperty =
            DependencyProperty.Register("MasterDataGrid", typeof(string), typeof(ExtendedDataGrid),
            new UIPropertyMetadata(null, MasterDataGridPropertyChanged));
        /// <summary>
        /// Identifie la propriété de dépendance MasterDataGridObjectProperty
        /// </summary>
        internal static DependencyProperty MasterDataGridObjectProperty =
            DependencyProperty.Register("MasterDataGridObject", typeof(ExtendedDataGrid), typeof(ExtendedDataGrid),
            new UIPropertyMetadata(null, MasterDataGridObjectPropertyChanged));
        /// <summary>
        /// Identifie la propriété de dépendance MasterDataGridOptionsProperty
        /// </summary>
        public static DependencyProperty MasterDataGridOptionsProperty =
            DependencyProperty.Register("MasterDataGridOptions", typeof(MasterDataGridSynchronizationOptions), typeof(ExtendedDataGrid),
            new UIPropertyMetadata(MasterDataGridSynchronizationOptions.None, MasterDataGridOptionsPropertyChanged));
        /// <summary>
        /// Identifie la propriété de dépendance InternalDataGridWidthOnColumnProperty
        /// </summary>
        private static readonly DependencyProperty InternalWidthOnColumnProperty =
            DependencyProperty.RegisterAttached("InternalWidthOnColumn", typeof(double?), typeof(ExtendedDataGrid),
                new UIPropertyMetadata(null, InternalWidthOnColumnPropertyChanged));
        /// <summary>
        /// Identifie la propriété de depédance InternalDisplayIndexOnColumnProperty
        /// </summary>
        private static readonly DependencyProperty InternalDisplayIndexOnColumnProperty =
            DependencyProperty.RegisterAttached("InternalDisplayIndexOnColumn", typeof(int), typeof(ExtendedDataGrid),
                new UIPropertyMetadata(-1, InternalDisplayIndexOnColumnPropertyChanged));

        /// <summary>
        /// The delta defaults to 0 and has no callback. Code that consumes it must read it again
        /// when it changes.
        /// </summary>
        internal static DependencyProperty MasterDataGridFirstColumnDeltaProperty =
            DependencyProperty.Register("MasterDataGridFirstColumnDelta", typeof(double),
                typeof(ExtendedDataGrid), new UIPropertyMetadata(0d, null));


        /// <summary>
        /// Identifie la propriété attachée ColumnSpanProperty
        /// </summary>
        public static readonly
            DependencyProperty
                ColumnSpanProperty = DependencyProperty.RegisterAttached("ColumnSpan", typeof(int), typeof(ExtendedDataGrid),
                    new UIPropertyMetadata(1));


        #region HeaderDescriptionProperty
        /// <summary>
        /// Identifie la propriété de dépendance HeaderDescriptionProperty
        /// </summary>
        public static DependencyProperty HeaderDescriptionProperty =
            DependencyProperty.Register("HeaderDescription", typeof(ExtendedDataGridHeaderDescription), typeof(ExtendedDataGrid),
            new UIPropertyMetadata(null, HeaderDescriptionPropertyChanged));

        #endregion
        #region FooterDescriptionProperty
        /// <summary>
        /// Identifie la propriété de dépendance FooterDescriptionProperty
        /// </summary>
        public static DependencyProperty FooterDescriptionProperty =
            DependencyProperty.Register("FooterDescription", typeof(ExtendedDataGridFooterDescription), typeof(ExtendedDataGrid),
            new UIPropertyMetadata(null, FooterDescriptionPropertyChanged));

        #endregion

        #region GroupDescriptionsCountProperty
        /// <summary>
        /// Identifie la propriété de dépendance GroupDescriptionsCountProperty
        /// </summary>
        public static
            DependencyProperty GroupDescriptionsCountProperty =
                DependencyProperty.Register(nameof(GroupDescriptionsCount), typeof(int), typeof(ExtendedDataGrid),
                    new UIPropertyMetadata(0, GroupDescriptionsCountPropertyChanged));
        #endregion

        #region ShowContextMenuSelectionOptions

        /// <summary>
        /// Identifie la propriété de dépendance ShowContextMenuSelectionOptions
        /// </summary>
        public static readonly
            DependencyProperty ShowContextMenuSelectionOptionsProperty =
                DependencyProperty.Register("ShowContextMenuSelectionOptions", typeof(bool), typeof(ExtendedDataGrid),
                new PropertyMetadata(false, null, ShowContextMenuSelectionOptions_PropertyCoerce));

        #endregion

        #region ActionsOnGroupsRightTypeProperty

        /// <summary>
        /// Identifie la propriété de dépendance ActionsOnGroupsRightTypeProperty
        /// </summary>
        public static readonly
            DependencyProperty ActionsOnGroupsRightTypeProperty =
                DependencyProperty.Register("ActionsOnGroupsRightType", typeof(RightType), typeof(ExtendedDataGrid),
                        new PropertyMetadata(RightType.None,
                                new PropertyChangedCallback(ActionsOnGroupsRightTypePropertyChanged)));

        #endregion

        #region DisplayGroupsCounter

        /// <summary>
        /// Identifie la propriété de dépendance DisplayGroupsCounter
        /// </summary>
        public static readonly
            DependencyProperty DisplayGroupsCounterProperty =
                        DependencyProperty.Register("DisplayGroupsCounter", typeof(bool), typeof(ExtendedDataGrid),
                            new FrameworkPropertyMetadata(true));

        #endregion


        #region Caption Stuffs


        #endregion
        /// <summary>
        /// Identifie la propriété NavigateOnMouseWheel
        /// Si à faux ne permet pas la navigatoin dans la liste lorsqu'on utilise la molette de la souri
        /// </summary>
        internal static readonly DependencyProperty NavigateOnMouseWheelProperty =
            DependencyProperty.Register(nameof(NavigateOnMouseWheel), typeof(bool), typeof(ExtendedDataGrid),
                new UIPropertyMetadata(false));

        #region AutoExpandGroupsProperty
        /// <summary>
        /// Identifie la propriété de dépendance AutoExpandGroupsProperty
        /// </summary>
        public static DependencyProperty AutoExpandGroupsProperty =
            DependencyProperty.Register("AutoExpandGroups", typeof(bool), typeof(ExtendedDataGrid),
                new UIPropertyMetadata(false));
        #endregion


        #region InformationDataChangeButtonText
        /// <summary>
        /// Identifie la propriété de dépendance InformationDataChangeButtonText
        /// </summary>
        public static readonly
            DependencyProperty InformationDataChangeButtonTextProperty =
                DependencyProperty.Register("InformationDataChangeButtonText", typeof(string), typeof(ExtendedDataGrid),
                        new UIPropertyMetadata(DataInformationBlock.DataChangeButtonTextProperty.DefaultMetadata.DefaultValue));
        #endregion
        #region InformationFilterChangeButtonText
        /// <summary>
        /// Identifie la propriété de dépendance InformationFilterChangeButtonText
        /// </summary>
        public static readonly
            DependencyProperty InformationFilterChangeButtonTextProperty =
                DependencyProperty.Register("InformationFilterChangeButtonText", typeof(string), typeof(ExtendedDataGrid),
                        new UIPropertyMetadata(DataInformationBlock.FilterChangeButtonTextProperty.DefaultMetadata.DefaultValue));
        #endregion
        #region InformationDisplayMode
        /// <summary>
        /// Identifie la propriété de dépendance InformationDisplayMode
        /// </summary>
        public static readonly
            DependencyProperty InformationDisplayModeProperty =
                DependencyProperty.Register("InformationDisplayMode", typeof(DataInformationBlockDisplayMode), typeof(ExtendedDataGrid),
                        new UIPropertyMetadata(DataInformationBlock.DisplayModeProperty.DefaultMetadata.DefaultValue));
        #endregion




        #region Public functions
        #endregion

        #region On veut changer le IsReadOnly en fonction de la volumetrie pour ça on oblige les datagrid a passer par le ImmortalParticipantAlwaysReadOnly

        #endregion

        #region autres

        #endregion

        #region On veut changer le IsReadOnly en fonction de la volumetrie pour ça on oblige les datagrid a passer par le ImmortalParticipantAlwaysReadOnly
        #endregion

        #region Surcharge fonctions / evenements  methodes virtuels
        #endregion

        #region Autre methodes de classe de ressortant pas en priorité

        #endregion

        #region Static methods

        /// <summary>
        /// Every OverrideMetadata and AddOwner call sits in this static constructor because it runs
        /// once, before any instance exists. WPF only accepts a metadata override for a type before
        /// the property has been used on that type. Some overrides target DataGridCell and
        /// DataGridColumn rather than this class. Those apply to every cell and column in the
        /// process once this type has been initialised, including ones in plain grids.
        /// </summary>
        static ExtendedDataGrid()
        {
            // This is assigned once for the whole type, before any instance is created.
            SettingActionName = "SettingAction";

            // This property is registered here rather than in a field initialiser and has no
            // metadata, so its default is null. Code that reads the brush must handle null.
            ReadOnlyBackgroundColorProperty = DependencyProperty.Register(nameof(ReadOnlyBackgroundColor), typeof(Brush), typeof(ExtendedDataGrid));

            // This type handle is shared by the overrides below. A few overrides use
            // typeof(ExtendedDataGrid) directly, which is the same type.
            Type extendedDataGridType = typeof(ExtendedDataGrid);

            // Mode de navigation par <TAB> local
            KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof(ExtendedDataGrid), new FrameworkPropertyMetadata(KeyboardNavigationMode.Local));

            // on me faire ça car le base met en private le callback et donc je n'ai pas accès a l'original
            SelectedItemCoerceValueCallback = Selector.SelectedItemProperty.GetMetadata(extendedDataGridType).CoerceValueCallback;
            // The original SelectedItem coerce callback is read on the line above, before this
            // override replaces the metadata for this type. After the override, GetMetadata
            // returns the new metadata, so swapping the two lines would lose the base callback.
            Selector.SelectedItemProperty.OverrideMetadata(extendedDataGridType, new FrameworkPropertyMetadata(null, new PropertyChangedCallback(SelectedItem_PropertyChanged), new CoerceValueCallback(SelectedItem_PropertyCoerce)));

            // changement de comportement du select all au profit de notre callback
            CommandManager.RegisterClassCommandBinding(extendedDataGridType, new CommandBinding(DataGrid.SelectAllCommand, OnExecutedSelectAll, OnCanExecuteSelectAll));

            // surcharge de la metadata de itemssource pour pouvoir coercer la valeur via un behavior lors du breadctube filter
            ItemsSourceProperty.OverrideMetadata(extendedDataGridType, new FrameworkPropertyMetadata(null, new CoerceValueCallback(InternalItemsSourceCoerce)));

            // Only a changed callback is given, so the default Visibility is taken from the base
            // metadata.
            VisibilityProperty.OverrideMetadata(extendedDataGridType, new FrameworkPropertyMetadata(VisibilityChanged));
            // par défaut on force l'attribut AutoGeneratedColumn à faux, car si les colonnes sont générés par datacontext de lignes (donc en l'absence de ItemSource) et qu'il y a des sous datagrids, alors on ne pourra plus personnalisé les colonnes (format visuel)
            AutoGenerateColumnsProperty.OverrideMetadata(typeof(ExtendedDataGrid), new FrameworkPropertyMetadata(false));
            // Force le binding mono-directionnel IW88976
            DataGrid.IsSynchronizedWithCurrentItemProperty.OverrideMetadata(extendedDataGridType, new FrameworkPropertyMetadata(true, null, new CoerceValueCallback(IsSynchronizedWithCurrentItemCoerce)));

            // on va remplacer la methode callback de la SelectionModeProperty pour intercepter la modification et decider de bloquer ou non la selection en fonction de la volumetrie
            SelectionModePropertyMetadata = DataGrid.SelectionModeProperty.GetMetadata(extendedDataGridType) as FrameworkPropertyMetadata;
            // The SelectionMode metadata is stored just above for the same reason: it must be read
            // before this override replaces it. Note that this override also resets the default to
            // Single for this type.
            DataGrid.SelectionModeProperty.OverrideMetadata(extendedDataGridType, new FrameworkPropertyMetadata(DataGridSelectionMode.Single,
                                                                                    new PropertyChangedCallback(SelectionMode_PropertyChanged)));
            //IW161404 : passage de PreNotifyInput à PreProcessInput
            if (!DesignModeHelper.IsInDesignMode)
            {
                // This is a static handler on the process-wide InputManager. It is attached once
                // per type and never detached, so it sees all input for the lifetime of the
                // application. It is skipped in the designer so design surfaces do not get the
                // handler.
                InputManager.Current.PreProcessInput += new PreProcessInputEventHandler(Current_PreProcessInput);
            }
            // pour que le binding relatif puisse fonctionner
            DataContextProperty.AddOwner(typeof(DataGridColumn));
            // This makes DataContext a known property on column groups, so bindings set on a group
            // can resolve it the same way they do on columns.
            DataContextProperty.AddOwner(typeof(ExtendedDataGridColumnGroup));
            // permet a ce que le datacontext soit propagé au data grid en dehord du logicalsTree cad aux editstyle des colonnes
            DataContextProperty.OverrideMetadata(extendedDataGridType, new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, OnDataContextChanged));



            // il faut faire l'inscription ICI pour que l'interception de DataGrid remplace bien tous dans la page et la hiérarchie
            DataGrid.IsReadOnlyProperty.OverrideMetadata(typeof(ExtendedDataGrid),
                new FrameworkPropertyMetadata(IsReadOnlyPropertyChangedCallback,
                    IsReadOnlyPropertyCoerceCallback));


            // Petit changement pour permettre aux cellules et colonnes d'être lié à une source en lecture seule uniquement
            ContentControl.ContentProperty.OverrideMetadata(typeof(DataGridCell),
                                                            new FrameworkPropertyMetadata(
                                                                new PropertyChangedCallback(InternalDataGridCellContentChanged)));

            UIElementUtils.SourceIsReadOnlyProperty.OverrideMetadata(typeof(DataGridCell),
                new FrameworkPropertyMetadata(new PropertyChangedCallback(InternalDataGridCellSourceIsReadOnlyChanged)));

            // The read-only helper on the grid gets both a changed and a coerce callback. The
            // coerced value, not the value that was set, is what drives the callback.
            UIElementUtils.IsReadOnlyHelperProperty.OverrideMetadata(
                extendedDataGridType,
                new FrameworkPropertyMetadata(
                    false,
                    new PropertyChangedCallback(OnIsReadOnlyPropertyChanged),
                    new CoerceValueCallback(OnIsReadOnlyPropertyCoerce)));
            // IsTabStop is coerced through the shared UIElementUtils helper. The default of true
            // can therefore be overridden by the coerce logic.
            Control.IsTabStopProperty.OverrideMetadata(
                extendedDataGridType,
                new FrameworkPropertyMetadata(true, null, UIElementUtils.IsTabStopCoerceUsedInOverideMetadata));

            // HACK : Fait partir de l'integration de la fonctionnalité readonly a la liste
            // READ ONLY STUFF
            // *********************************************
            // -------------- COLUMN
            UIElementUtils.IsReadOnlyHelperProperty.OverrideMetadata(
                typeof(DataGridColumn),
                new FrameworkPropertyMetadata(
                    false,
                    new PropertyChangedCallback(OnIsReadOnlyColumnPropertyChanged),
                    new CoerceValueCallback(OnIsReadOnlyColumnPropertyCoerce)));
            // Columns get the same IsTabStop coercion as the grid, so tab-stop rules stay
            // consistent between the two.
            Control.IsTabStopProperty.OverrideMetadata(
                typeof(DataGridColumn),
                new FrameworkPropertyMetadata(true, null, UIElementUtils.IsTabStopCoerceUsedInOverideMetadata));

            // IW148001 resize la row si on resize une column
            CanUserResizeRowsProperty.OverrideMetadata(extendedDataGridType, new FrameworkPropertyMetadata(false, OnNotifyColumnAndColumnHeaderPropertyChanged));

            // Mechanisme pour sauver et virtualiser la selection datagrid event si la propriete est False
            _canUserAddRowsPropertyMetadata = DataGrid.CanUserAddRowsProperty.GetMetadata(typeof(DataGrid)) as FrameworkPropertyMetadata;
            // The CanUserAddRows metadata is read from typeof(DataGrid), not from this type, so it
            // keeps the base behaviour whatever is registered here. This override sets the default
            // back to true and adds a coerce callback, so the effective value can differ from what
            // a caller sets.
            DataGrid.CanUserAddRowsProperty.OverrideMetadata(extendedDataGridType,
                new FrameworkPropertyMetadata(true, CanUserAddRows_PropertyChanged, CanUserAddRows_PropertyCoerce));


            // Mechanisme permettant de notifier la grille quand elle a été scrollée afin de notifier EDG à refresh sa tête de colonnes si elle est synchronisée
            DataGrid.HorizontalScrollOffsetProperty.OverrideMetadata(extendedDataGridType, new FrameworkPropertyMetadata(0d, OnNotifyHorizontalOffsetPropertyChanged));

            // The default stays 0. The callback runs on every change to the frozen column count.
            DataGrid.FrozenColumnCountProperty.OverrideMetadata(typeof(ExtendedDataGrid), new FrameworkPropertyMetadata(0, OnNotifyFrozenColumnCountChanged));

            // Fait partie des fix de synchro avec la MasterDataGrid
            DataGrid.RowHeaderWidthProperty.OverrideMetadata(typeof(ExtendedDataGrid), new FrameworkPropertyMetadata((PropertyChangedCallback)null, RowHeaderWidth_Coerce));

            // Only a changed callback is supplied here. The default value comes from the metadata
            // registered by DevModeHelper.
            DevModeHelper.IsDevModeProperty.OverrideMetadata(typeof(ExtendedDataGrid), new FrameworkPropertyMetadata(OnIsDevModePropertyChanged));

            // traduction du propertychanged de IsLoadingFormatState
            FormatStateBehaviorBase.IsLoadingFormatStateProperty.OverrideMetadata(typeof(ExtendedDataGrid), new UIPropertyMetadata(IsLoadingFormatStateChanged));

            // Permet d'utiliser la propriété DefaultVisibilityWithRightTypeNoneProperty sur les colonnes d'une DataGrid
            FunctionManager.DefaultVisibilityWithRightTypeNoneProperty.OverrideMetadata(typeof(DataGridColumn), new FrameworkPropertyMetadata(Visibility.Collapsed));

            // The last argument is true, so the handler also runs when an earlier handler has
            // already marked the event as handled. It is registered on DataGridCell, so it fires
            // for cells in any grid.
            EventManager.RegisterClassHandler(typeof(DataGridCell), DataGridCell.MouseLeftButtonDownEvent, new MouseButtonEventHandler(HandleDoubleClick), true);

            // The right button is routed to the same HandleDoubleClick handler as the left button.
            // The handler therefore has to tell the two buttons apart itself.
            EventManager.RegisterClassHandler(typeof(DataGridCell), DataGridCell.MouseRightButtonDownEvent, new MouseButtonEventHandler(HandleDoubleClick), true);

            // Handled MouseUp events are included too, so this still runs after inner controls
            // consume the release.
            EventManager.RegisterClassHandler(extendedDataGridType, MouseUpEvent, new MouseButtonEventHandler(OnAnyMouseUpThunk), true);

            // Unlike the mouse handlers, this one does not include handled events. If a descendant
            // marks ErrorManagerViewEvent as handled, this handler is skipped.
            EventManager.RegisterClassHandler(extendedDataGridType, ValidationManager.ErrorManagerViewEvent, new ValidationManager.ErrorManagerViewRoutedEventHandler(OnRequestErrorManagerView));
        }

        #region IsIncludingEditingRowProperty
        #endregion

        #region IsInEditingSelection

        #endregion

        #region MasterDataGridSynchronization
        #region FormatState Gestion Colonnes

        #endregion
        #region GetColumnMainGroupCollection

        #endregion
        #region GestColonneStuffs
        #endregion
        #region Select

        #endregion
        #endregion

        #region LibFix, corrections des bugs de la lib WPFtoolkit

        #endregion

        #region SL Implementation

        #endregion

        #endregion
        #region Mechanisme de filtrage par recherche caractère à la suite


        #endregion

        #region private fonctions

        #endregion
    }
}
