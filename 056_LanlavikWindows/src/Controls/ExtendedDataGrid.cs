using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

using Lanlavik.Reflection;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Windows.Rights;

using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls {
    /// <summary>
    /// Un DataGrid étendu.
    /// </summary>
    [DebuggerDisplay("{GetType().Name} : Name={Name} - ItemsSource=[{Items.Count}] {ItemsSource?.GetType().FullName}")]
    public partial class ExtendedDataGrid : Microsoft.Windows.Controls.DataGrid, IExtendedWPFToolkitDataGrid, IComponentFunction, ICommandSourceList, IContextMenuInternal {
        #region Fields_Private

        /// <summary>
        /// Le nom de la partie qui gère le scroll dans la <see cref="P:Template"/>.
        /// </summary>
        private const string ScrollViewerNameInTemplate = "DG_ScrollViewer";

        /// <summary>
        /// Le nom de la partie ou on retrouve les colonnes de regroupement dans la template.
        /// </summary>
        private const string GroupExpanderButtonColumnNameInTemplate = "PART_GroupExpanderButtonColumn";

        /// <summary>
        /// Le nom de la partie ou on retrouve l'élément qui affiche le contenu du DataGrid dans la template.
        /// </summary>
        private const string ScrollContentPresenterNameInTemplate = "PART_ScrollContentPresenter";

        /// <summary>
        /// Le nom de la partie ou on retrouve l'élément qui englobe le ScrollBar vertical dans la template.
        /// </summary>
        private const string VerticalScrollBarBorderContainerNameInTemplate = "PART_Container_VerticalScrollBar";

        /// <summary>
        /// Le nom de la partie ou on retrouve l'élément qui conteint en header le ScrollContentPresenter dans la template.
        /// </summary>
        private const string ScrollContentBorderNameInTemplate = "PART_ScrollContentBorder";

        /// <summary>
        /// Le nom de la partie ou on retrouve l'élément qui affiche les entête de colonnes dans la template.
        /// </summary>
        private const string ColumnHeadersPresenterNameInTemplate = "PART_ColumnHeadersPresenter";

        /// <summary>
        /// Le nom de la partie ou on retrouve l'élément qui affiche le grid à gauche haut du DataGrid dans la template.
        /// </summary>
        private const string LeftGridForDataGridHeaderNameInTemplate = "PART_LeftColumHeaderCornerGrid";

        /// <summary>
        /// Le nom de la partie ou on retrouve le check box pour selectionner tout dans la template.
        /// </summary>
        private const string CheckBoxSelectAllInTemplate = "PART_CheckBoxSelectedAll";

        /// <summary>
        /// Le nom de la partie ou on retrouve l'élément qui affiche l'entête en bas dans la template.
        /// </summary>
        private const string BottomGridForDataGridHeaderNameInTemplate = "PART_HeaderGrid";

        /// <summary>
        /// Message Win32 d'appui sur une touche.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// Le scroller interne a DataGrid.
        /// </summary>
        private System.Windows.Controls.ScrollViewer _internalScrollViewer;

        /// <summary>
        /// la partie de la colonne qui gère le regroupement des colonnes.
        /// </summary>
        private System.Windows.Controls.Grid _groupExpanderButtonColumn;

        /// <summary>
        /// Le scroller interne du DataGrid sur la section ligne.
        /// </summary>
        private ScrollContentPresenter _internalScrollContentPresenterForDataGridItems;

        /// <summary>
        /// L'element qui englobe le scroller vertical.
        /// </summary>
        private System.Windows.Controls.Border _verticalScrollBarBorderContainer;

        /// <summary>
        /// L'element qui contient le <see cref="ScrollContentPresenter"/>.
        /// </summary>
        private System.Windows.Controls.Border _internalScrollContentBorder;

        /// <summary>
        /// Le DataGridColumnHeadersPresenter interne a DataGrid.
        /// </summary>
        private DataGridColumnHeadersPresenter _internalColumnHeadersPresenter;

        /// <summary>
        /// Le grid gauche de bas qui contient le header du DataGrid.
        /// </summary>
        private System.Windows.Controls.Grid _leftGridForDataGridHeader;

        /// <summary>
        /// Le grid de bas qui contient le header du DataGrid.
        /// </summary>
        private System.Windows.Controls.Grid _bottomGridForDataGridHeader;

        /// <summary>
        /// Le check box en haut a gauche de la colonne des selections.
        /// </summary>
        private System.Windows.Controls.CheckBox _checkBoxSelectedAll;

        /// <summary>
        /// Retourne si le DataGrid peut indexer de manière différé.
        /// </summary>                                                                     
        private bool _canDeferredIndexingFilled;

        /// <summary>
        /// Retourne la liste des éléments des sélectionnés.
        /// ReentrancyFilter : N/A
        /// </summary>
        private IList _selectedItems;

        /// <summary>
        /// La ligne à ignorer pour le dernier cell click.
        /// </summary>
        private static WeakReference _lastCellClick;

        /// <summary>
        /// Le context menu par défaut 
        /// </summary>
        internal ContextMenu _contextMenuInternal;

        #endregion Fields_Private

        #region Fields_Static

        /// <summary>
        /// Le callback utilisé pour appeler la méthode <see cref="CoerceSelectedItems(DependencyObject, object)"/>.
        /// </summary>
        private static readonly CoerceValueCallback SelectedItemCoerceValueCallback;

        /// <summary>
        /// Les propriétés des métadonnées relatives à la propriété SelectionMode.
        /// </summary>
        private static readonly FrameworkPropertyMetadata SelectionModePropertyMetadata;
        #endregion Fields_Static

        #region Fields_Internal_State

        /// <summary>
        /// Le binding de lecture seule des lignes de sélection.
        /// </summary>
        private Binding _isSelectionRowReadOnlyBinding;

        /// <summary>
        /// Indique s'il faut forcer la mise à jour des cellules sélectionnées.
        /// </summary>
        private bool _needForceUpdateCellsSelected;

        /// <summary>
        /// La colonne de débogage de la sélection.
        /// </summary>
        private ExtendedDataGridCheckBoxColumn _debugIsSelectedColumn;

        /// <summary>
        /// Le formulaire de paramétrage des colonnes.
        /// </summary>
        private ExtendedDataGridSettingsColumnForm _SettingForm;

        /// <summary>
        /// Indique s'il faut redimensionner les colonnes.
        /// </summary>
        private bool _needResizeColumns;

        /// <summary>
        /// Indique s'il faut sélectionner le premier élément en mode consultation.
        /// </summary>
        private bool _needSelectFirstElementIfInConsultingMode;

        /// <summary>
        /// Les lignes d'information.
        /// </summary>
        private List<WeakReference> _informationRows;

        /// <summary>
        /// Le champ interne de glissement de sélection.
        /// </summary>
        private static FieldInfo _fiIsDraggingSelection;

        /// <summary>
        /// Indique si un bouton bascule de cellule est pressé.
        /// </summary>
        private bool _isCellToggleButtonPressed;

        /// <summary>
        /// Indique si on est dans le PreviewMouseLeftButtonDown.
        /// </summary>
        private bool _inPreviewMouseLeftButtonDown;

        /// <summary>
        /// Indique si une cellule prend le focus pendant le PreviewMouseLeftButtonDown.
        /// </summary>
        private bool _previewMouseLeftButtonDownCellFocusing;

        /// <summary>
        /// Indique si le check box de sélection de l'entête est enfoncé.
        /// </summary>
        private bool _isSelectedCheckBoxHeaderClickDown;

        /// <summary>
        /// La ligne du dernier MouseLeftButtonDown.
        /// </summary>
        private Microsoft.Windows.Controls.DataGridRow _mouseLeftButtonDownRow;

        /// <summary>
        /// La méthode interne de sélection de ligne complète.
        /// </summary>
        private static MethodInfo _miMakeFullRowSelection;

        /// <summary>
        /// Indique si le bouton gauche de la souris est enfoncé.
        /// </summary>
        private bool _isMouseLeftButtonDown;

        /// <summary>
        /// Indique si on est dans le PreviewMouseRightButtonUp.
        /// </summary>
        private bool _inPreviewMouseRightButtonUp;

        /// <summary>
        /// La commande de sélection de tout.
        /// </summary>
        private DelegateCommand _selectedAllCommand;

        /// <summary>
        /// La commande de désélection de tout.
        /// </summary>
        private DelegateCommand _unselectedAllCommand;

        /// <summary>
        /// La commande d'inversion de la sélection.
        /// </summary>
        private DelegateCommand _reverseSelectionCommand;

        /// <summary>
        /// La commande d'ouverture de tous les groupes.
        /// </summary>
        private DelegateCommand _expandAllGroupsCommand;

        /// <summary>
        /// La commande de fermeture de tous les groupes.
        /// </summary>
        private DelegateCommand _collapseAllGroupsCommand;

        /// <summary>
        /// Indique si on est en train de tout sélectionner.
        /// </summary>
        private bool _isSelectingAll;

        /// <summary>
        /// Indique si on est en train de tout désélectionner.
        /// </summary>
        private bool _isUnselectingAll;

        /// <summary>
        /// La sauvegarde des tris de la source.
        /// </summary>
        private List<SortDescription> _backupItemsSourceSortDescriptions;

        /// <summary>
        /// Le type de la vue des éléments.
        /// </summary>
        private Type _itemsViewType;

        /// <summary>
        /// Le type d'entité des éléments.
        /// </summary>
        private Type _itemsEntityType;

        /// <summary>
        /// Les éléments dont la sélection doit être notifiée.
        /// </summary>
        private List<ISelectableObject> _needNotifyIsSelectedList;

        /// <summary>
        /// Indique si on est dans la notification de changement de sélection.
        /// </summary>
        private bool _onNotifyIsSelectedChanged;

        /// <summary>
        /// Indique si on est en cours de tri.
        /// </summary>
        private bool _inSorting;

        /// <summary>
        /// La méthode interne de génération des colonnes.
        /// </summary>
        private static MethodInfo _miGenerateColumns;

        /// <summary>
        /// La propriété interne de génération différée.
        /// </summary>
        private static PropertyInfo _piDeferAutoGeneration;

        /// <summary>
        /// La dernière source d'éléments.
        /// </summary>
        private object _lastItemsSource;

        /// <summary>
        /// Le dernier nombre d'éléments.
        /// </summary>
        private int _lastItemsCount;

        /// <summary>
        /// L'opération de gestion du focus lors de la suppression d'éléments.
        /// </summary>
        private DispatcherOperation _removingItemsIsKeyboardFocusWithindispatcherOperation;

        /// <summary>
        /// Indique s'il faut remplacer la cellule en erreur.
        /// </summary>
        private bool _replaceCellInError;

        /// <summary>
        /// La dernière cellule.
        /// </summary>
        private Microsoft.Windows.Controls.DataGridCell _lastCell;

        /// <summary>
        /// Indique si la dernière colonne de tabulation est celle de l'élément en ajout.
        /// </summary>
        private bool _isLastColumnTabOfAddingItem;

        /// <summary>
        /// Le nouvel élément du focus.
        /// </summary>
        private object _newFocusElement;

        /// <summary>
        /// L'élément d'édition qui a perdu le focus.
        /// </summary>
        private System.Windows.Controls.Control _lostEditingElement;

        /// <summary>
        /// Indique s'il faut forcer le changement de focus de cellule.
        /// </summary>
        private bool _forceChangingCellFocus;

        /// <summary>
        /// Indique si le focus clavier est dans le contrôle pour le GotKeyboardFocus.
        /// </summary>
        private bool _isKeyboardFocusWithinForGotKeyboardFocus;

        /// <summary>
        /// L'opération de mise du focus sur la cellule.
        /// </summary>
        private DispatcherOperation _onGotKeyboardFocusInternalSetFocusCellDispatcherOperation;

        /// <summary>
        /// La méthode interne de sélection par saisie de cellule.
        /// </summary>
        private static MethodInfo _miHandleSelectionForCellInput;

        /// <summary>
        /// La dernière cellule passée en édition.
        /// </summary>
        private object _lastCellBeginEdit;

        /// <summary>
        /// L'opération d'édition de la cellule de la nouvelle ligne.
        /// </summary>
        private DispatcherOperation _cellWithNewItemPlaceHolderBeginEditDispatcherOperation;

        /// <summary>
        /// L'opération de défilement vers la cellule courante.
        /// </summary>
        private DispatcherOperation _scrollIntoCurrentCellDispatcher;

        /// <summary>
        /// L'opération de défilement vers l'élément sélectionné.
        /// </summary>
        private DispatcherOperation _scrollIntoSelectedItemDispatcher;

        /// <summary>
        /// L'explorateur de groupes.
        /// </summary>
        private ExtendedDataGridGroupExplorer _groupExplorer;

        /// <summary>
        /// L'accesseur interne d'extension de sélection.
        /// </summary>
        private static IFastPropertyAccessor _piShouldExtendSelection;

        /// <summary>
        /// Indique si on met à jour la sélection des lignes.
        /// </summary>
        private bool _updatingIsSelectedRow;

        /// <summary>
        /// Indique si la sélection peut être conservée.
        /// </summary>
        private bool _canPersistedSelection;

        /// <summary>
        /// Indique si la sélection peut être conservée depuis la collection source.
        /// </summary>
        private bool _canPersistedSelectionFromSourceCollection;

        /// <summary>
        /// La méthode interne de mise à jour des cellules sélectionnées.
        /// </summary>
        private static MethodInfo _miUpdateSelectedCells;

        /// <summary>
        /// L'accesseur de mise à jour des cellules sélectionnées.
        /// </summary>
        private static IFastMethodAccessor _maUpdateSelectedCells;

        /// <summary>
        /// L'opération de sélection asynchrone.
        /// </summary>
        private DispatcherOperation _selectedItemAsync;

        /// <summary>
        /// L'opération de synchronisation des cellules sélectionnées.
        /// </summary>
        private DispatcherOperation _synchronizeSelectedCellsDispatcher;

        /// <summary>
        /// Le champ interne de défilement automatique.
        /// </summary>
        private static FieldInfo _fiHasAutoScrolled;

        /// <summary>
        /// L'opération de synchronisation de la cellule courante.
        /// </summary>
        private DispatcherOperation _synchronizeCurrenCellDispather;

        /// <summary>
        /// L'accesseur interne de l'élément de ligne d'une cellule.
        /// </summary>
        private static IFastPropertyAccessor _piCellRowDataItem;

        /// <summary>
        /// Indique si on met à jour la nouvelle ligne.
        /// </summary>
        private bool _updatingNewItemPlaceholder;

        /// <summary>
        /// La méthode interne de défilement vers une ligne.
        /// </summary>
        private static MethodInfo _miScrollRowIntoView;

        /// <summary>
        /// La propriété interne de sélection de l'entête de ligne.
        /// </summary>
        private static PropertyInfo _piShouldSelectRowHeader;

        /// <summary>
        /// La touche pressée.
        /// </summary>
        private Key _keyPress;

        /// <summary>
        /// Indique si la touche tabulation est pressée.
        /// </summary>
        private bool _isTabKeyPress;

        /// <summary>
        /// Indique si on force la sélection d'un élément.
        /// </summary>
        private bool _isForceSelectionItem;

        /// <summary>
        /// Indique si on rafraichit l'état de sélection de tout.
        /// </summary>
        private bool _inRefreshIsSelectedAll;

        /// <summary>
        /// Le nombre de touches de navigation.
        /// </summary>
        private int _countNavigatingKey;

        /// <summary>
        /// Indique si on est dans une navigation au clavier.
        /// </summary>
        private bool _inNavigateKeyDown;

        /// <summary>
        /// Indique si on force la navigation au clavier.
        /// </summary>
        private bool _forceNavigateKeyDown;

        /// <summary>
        /// La méthode interne de défilement vers une cellule.
        /// </summary>
        private static MethodInfo _scrollCellIntoView;

        /// <summary>
        /// Indique si la synchronisation des colonnes est active.
        /// </summary>
        private bool _isColumnSynchronisationEnabled;

        /// <summary>
        /// Indique si la synchronisation du défilement est active.
        /// </summary>
        private bool _isScrollSynchronisationEnabled;

        /// <summary>
        /// Indique si la synchronisation de la vue est active.
        /// </summary>
        private bool _isCollectionViewSynchronisationEnabled;

        /// <summary>
        /// Indique si on initialise les pieds et entêtes.
        /// </summary>
        private bool _isInitializingFootersHeaders;

        /// <summary>
        /// Indique si les pieds et entêtes sont initialisés.
        /// </summary>
        private bool _isInitializedFootersHeaders;

        /// <summary>
        /// Les légendes.
        /// </summary>
        private ObservableCollection<CaptionItem> _captions;

        /// <summary>
        /// Les descriptions de regroupement.
        /// </summary>
        private readonly ExtendedDataGridGroupDescriptionCollection _groupDescriptions;

        /// <summary>
        /// Les expanders.
        /// </summary>
        private List<WeakReference> _expanders;

        /// <summary>
        /// Les groupes de colonnes.
        /// </summary>
        private readonly ExtendedDataGridColumnGroupCollection _columnGroups;

        /// <summary>
        /// Les actions.
        /// </summary>
        private ObservableCollection<ActionBase> _actions;

        /// <summary>
        /// Les actions internes.
        /// </summary>
        private ObservableCollection<ActionBase> _internalActions;

        /// <summary>
        /// Le nom de l'action de paramétrage.
        /// </summary>
        internal static string SettingActionName;

        #endregion Fields_Internal_State

        #region Properties

        /// <summary>
        /// Retourne le scroller interne a DataGrid.
        /// </summary>
        internal ScrollViewer InternalScrollViewer {
            get {
                // Template parts exist only once the template has been applied, so the lookup is
                // done on read instead of at construction. A null result is not cached, so each
                // read searches again until the part is found. After that, the first reference
                // found is returned without any further search.
                if (this.Template != null && this._internalScrollViewer == null) {
                    this._internalScrollViewer = this.Template.FindName(ExtendedDataGrid.ScrollViewerNameInTemplate, this) as System.Windows.Controls.ScrollViewer;
                }
                return this._internalScrollViewer;
            }
        }

        /// <summary>
        /// Retourne la partie de la colonne qui gère le regroupement des colonnes.
        /// </summary>
        internal Grid GroupExpanderButtonColumn {
            get {
                // This part and the parts below belong to the ScrollViewer's own template, not to
                // the grid's. They are therefore looked up with the ScrollViewer as templated
                // parent, and stay null until InternalScrollViewer resolves and has a template.
                // The `as` cast also yields null when an element with this name has a different
                // type.
                if (this.InternalScrollViewer != null && this.InternalScrollViewer.Template != null && this._groupExpanderButtonColumn == null) {
                    this._groupExpanderButtonColumn = this.InternalScrollViewer.Template.FindName(ExtendedDataGrid.GroupExpanderButtonColumnNameInTemplate, this.InternalScrollViewer) as System.Windows.Controls.Grid;
                }
                return this._groupExpanderButtonColumn;
            }
        }

        /// <summary>
        /// Retourne le scroller interne a DataGrid sur la section ligne.
        /// </summary>
        internal System.Windows.Controls.ScrollContentPresenter InternalScrollContentPresenterForDataGridItems {
            get {
                if (this.InternalScrollViewer != null && this.InternalScrollViewer.Template != null && this._internalScrollContentPresenterForDataGridItems == null) {
                    this._internalScrollContentPresenterForDataGridItems = this.InternalScrollViewer.Template.FindName(ExtendedDataGrid.ScrollContentPresenterNameInTemplate, this.InternalScrollViewer) as System.Windows.Controls.ScrollContentPresenter;
                }
                return this._internalScrollContentPresenterForDataGridItems;
            }
        }

        /// <summary>
        /// Retourne l'element qui englobe le scroller vertical.
        /// </summary>
        internal System.Windows.Controls.Border VerticalScrollBarBorderContainer {
            get {
                if (this.InternalScrollViewer != null && this.InternalScrollViewer.Template != null && this._verticalScrollBarBorderContainer == null) {
                    this._verticalScrollBarBorderContainer = this.InternalScrollViewer.Template.FindName(ExtendedDataGrid.VerticalScrollBarBorderContainerNameInTemplate, this.InternalScrollViewer) as System.Windows.Controls.Border;
                }
                return this._verticalScrollBarBorderContainer;
            }
        }

        /// <summary>
        /// Retourne l'element qui contient le <see cref="ScrollContentPresenter"/>.
        /// </summary>
        internal System.Windows.Controls.Border InternalScrollContentBorder {
            get {
                if (this.InternalScrollViewer != null && this.InternalScrollViewer.Template != null && this._internalScrollContentBorder == null) {
                    this._internalScrollContentBorder = this.InternalScrollViewer.Template.FindName(ExtendedDataGrid.ScrollContentBorderNameInTemplate, this.InternalScrollViewer) as System.Windows.Controls.Border;
                }
                return this._internalScrollContentBorder;
            }
        }

        /// <summary>
        /// Retourne le DataGridColumnHeadersPresenter interne a DataGrid.
        /// </summary>
        internal DataGridColumnHeadersPresenter InternalColumnHeadersPresenter {
            get {
                if (this.InternalScrollViewer != null && this.InternalScrollViewer.Template != null && this._internalColumnHeadersPresenter == null) {
                    this._internalColumnHeadersPresenter = this.InternalScrollViewer.Template.FindName(ExtendedDataGrid.ColumnHeadersPresenterNameInTemplate, this.InternalScrollViewer) as System.Windows.Controls.Primitives.DataGridColumnHeadersPresenter;
                }
                return this._internalColumnHeadersPresenter;
            }
        }

        /// <summary>
        /// Retourne le grid gauche de bas qui contient le header du DataGrid.
        /// </summary>
        internal Grid LeftGridForDataGridHeader {
            get {
                if (this.InternalScrollViewer != null && this.InternalScrollViewer.Template != null && this._leftGridForDataGridHeader == null) {
                    this._leftGridForDataGridHeader = this.InternalScrollViewer.Template.FindName(ExtendedDataGrid.LeftGridForDataGridHeaderNameInTemplate, this.InternalScrollViewer) as System.Windows.Controls.Grid;
                }
                return this._leftGridForDataGridHeader;
            }
        }

        /// <summary>
        /// Retourne le grid de bas qui contient le header du DataGrid.
        /// </summary>
        internal Grid BottomGridForDataGridHeader {
            get {
                if (this.InternalScrollViewer != null && this.InternalScrollViewer.Template != null && this._bottomGridForDataGridHeader == null) {
                    this._bottomGridForDataGridHeader = this.InternalScrollViewer.Template.FindName(ExtendedDataGrid.BottomGridForDataGridHeaderNameInTemplate, this.InternalScrollViewer) as System.Windows.Controls.Grid;
                }
                return this._bottomGridForDataGridHeader;
            }
        }

        /// <summary>
        /// Retourne le check box en haut a gauche de la colonne des selections.
        /// </summary>
        private System.Windows.Controls.CheckBox CheckBoxSelectedAll {
            get {
                if (this.InternalScrollViewer != null && this.InternalScrollViewer.Template != null && this._checkBoxSelectedAll == null) {
                    // This part is private, unlike the other template parts; it is looked up the
                    // same way, in the ScrollViewer's template.
                    this._checkBoxSelectedAll = this.InternalScrollViewer.Template.FindName(ExtendedDataGrid.CheckBoxSelectAllInTemplate, this.InternalScrollViewer) as System.Windows.Controls.CheckBox;
                }
                return this._checkBoxSelectedAll;
            }
        }
        #endregion Properties

        #region ExtendedDataGrid_Dependency_Properties_And_Events

        /// <summary>
        /// Identifie la propriété de dépendance de la couleur de fond en lecture seule.
        /// </summary>
        public static readonly DependencyProperty ReadOnlyBackgroundColorProperty;

        /// <summary>
        /// Content au dessus de l'entête des colonnes.
        /// </summary>
        public FrameworkElement HeaderContent {
            get { return (FrameworkElement)GetValue(ExtendedDataGrid.HeaderContentProperty); }
            set { SetValue(ExtendedDataGrid.HeaderContentProperty, value); }
        }

        /// <summary>
        /// Content au dessus du footer.
        /// </summary>
        public FrameworkElement FooterContent {
            get { return (FrameworkElement)GetValue(ExtendedDataGrid.FooterContentProperty); }
            set { SetValue(ExtendedDataGrid.FooterContentProperty, value); }
        }

        /// <summary>
        /// Content au dessus du DataGrid italique.
        /// </summary>
        public InternalExtendedDataGridOverColumnsRow OverColumnsContent {
            get { return (InternalExtendedDataGridOverColumnsRow)GetValue(ExtendedDataGrid.OverColumnsContentProperty); }
            set { SetValue(ExtendedDataGrid.OverColumnsContentProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit si le DataGrid peut indexer de manière différé.
        /// Cette propriété de dépendance permet au DataGrid d'indiquer a <see cref="ExtendedListCollectionView"/> qu'il est capable de gérer des indexes par page (True) ou ligne par ligne (False).
        /// Si <see cref="ExtendedListCollectionView"/> est <see cref="ICollectionViewDeferredIndexing"/> alors il va indexer les enregistrement par page au lieu de ligne par ligne par défaut.
        /// Si <see cref="ExtendedListCollectionView.CanDeferredIndexing"/> alors que le DataGrid n'est pas compatible <see cref="ExtendedDataGrid.CanDeferredIndexing"/> on obtient l'exception <see cref="ExtendedListCollectionView.CantCreateDataGridInDefferedIndexationException"/>.
        /// Si <see cref="ExtendedDataGrid.CanDeferredIndexing"/> est à True et que l'item source ne gère pas <see cref="ICollectionViewDeferredIndexing"/> backtracking sur ligne par ligne.
        /// Si <see cref="ExtendedDataGrid.CanDeferredIndexing"/> est à False et que l'item source est <see cref="ExtendedListCollectionView"/> et que <see cref="ExtendedListCollectionView.CanDeferredIndexing"/> est à True alors le DataGrid passera <see cref="ExtendedListCollectionView.CanDeferredIndexing"/> à False.
        /// Si <see cref="ExtendedDataGrid.CanDeferredIndexing"/> est à False et que l'item source n'est pas <see cref="ExtendedListCollectionView"/> alors pas d'impact. (Les valeurs sont tout de même appliquées sur la <see cref="ExtendedListCollectionView"/> si on en met une par la suite.)
        /// Si <see cref="ExtendedDataGrid.CanDeferredIndexing"/> est à False et que l'item source est <see cref="ExtendedListCollectionView"/> et que <see cref="ExtendedListCollectionView.CanDeferredIndexing"/> est à False alors pas d'impact.
        /// Si <see cref="ExtendedDataGrid.CanDeferredIndexing"/> est à True et que l'item source est <see cref="ExtendedListCollectionView"/> et que <see cref="ExtendedListCollectionView.CanDeferredIndexing"/> est à False le DataGrid passera <see cref="ExtendedListCollectionView.CanDeferredIndexing"/> à True.
        /// Si <see cref="ExtendedDataGrid.CanDeferredIndexing"/> est à True et que l'item source est <see cref="ExtendedListCollectionView"/> et que <see cref="ExtendedListCollectionView.CanDeferredIndexing"/> est à True alors pas d'impact.
        /// </summary>
        public bool CanDeferredIndexing {
            get { return (bool)GetValue(ExtendedDataGrid.CanDeferredIndexingProperty); }
            set { SetValue(ExtendedDataGrid.CanDeferredIndexingProperty, value); }
        }

        /// <summary>
        /// Callback interne pour détecter quand la propriété <see cref="ExtendedDataGrid.CanDeferredIndexingProperty"/> à changée.
        /// </summary>
        /// <param name="obj"><see cref="ExtendedDataGrid"/> en cours de changement de la valeur.</param>
        /// <param name="e"><see cref="DependencyPropertyChangedEventArgs"/>.</param>
        private static void CanDeferredIndexing_PropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
            ExtendedDataGrid thisObj = (ExtendedDataGrid)obj;
            // A bool dependency property's change callback always carries a bool, so the unboxing
            // cast cannot fail here.
            bool canDeferredIndexing = (bool)e.NewValue;

            // The flag is set on every effective change, even when there is no view to update.
            // Setting the property to the value it already holds, including the default, does not
            // run this callback, so the flag stays false in that case.
            thisObj._canDeferredIndexingFilled = true;

            // When the source is not a list collection view, only the flag above changes. The
            // view's own CanDeferredIndexing is pushed only when ItemsSourceAsListCollectionView
            // is not null.
            if (thisObj.ItemsSourceAsListCollectionView != null) {
                thisObj.ItemsSourceAsListCollectionView.CanDeferredIndexing = canDeferredIndexing;
            }
        }

        /// <summary>
        /// Retourne le runtime, ou définit la volonté interne a notifier les changements sur les <see cref="ISelectableObject.IsSelected"/>.
        /// Pas de notif monothread note : Je ne vois pas dans quel cas on pourrait appeler se call back dans un autre thread que le propre thread UI. Contrat a revoir si besoin.
        /// </summary>
        internal bool CanNotifyIsSelectedInternal {
            get { return (bool)GetValue(ExtendedDataGrid.CanNotifyIsSelectedInternalProperty); }
            set { SetValue(ExtendedDataGrid.CanNotifyIsSelectedInternalProperty, value); }
        }

        /// <summary>
        /// Le callback qui s'occupe de modifier la source de donnée lorsque <see cref="ExtendedDataGrid.CanNotifyIsSelectedInternalProperty"/> change.
        /// </summary>
        /// <param name="obj"><see cref="ExtendedDataGrid"/> concerné.</param>
        /// <param name="e"><see cref="DependencyPropertyChangedEventArgs"/>.</param>
        private static void CanNotifyIsSelectedChanged_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
            ExtendedDataGrid thisObj = (ExtendedDataGrid)obj;
            ISelectableList selectableObstacleItemsSource = thisObj.ItemsSource as ISelectableList;
            ISelectableListInternal sli = thisObj.ItemsSource as ISelectableListInternal;

            // Branches on the old value rather than the new one. A bool property's change callback
            // runs only when the effective value really changes, so an old value of true always
            // means notification is being switched off, and false means it is being switched on.
            if ((bool)e.OldValue) {
                // Subscribes at list level when the source is an ISelectableList. The exception is
                // an ISelectableListInternal whose CanListenToSelectionChangedEvent is false; in
                // that case, or when the source is not a selectable list, each item is watched
                // individually instead.
                if (selectableObstacleItemsSource != null && (sli == null || sli.CanListenToSelectionChangedEvent)) {
                    // Tests the same condition as the switch-on branch below, so that
                    // unsubscribing targets the same kind of subscription, list-level or per item,
                    // that was made earlier.
                    thisObj.UnPlugNotifySelectableList(selectableObstacleItemsSource);
                } else {
                    // Only the entries present in Items at this moment are unhooked. Entries that
                    // do not implement INotifyPropertyChanged are skipped, because nothing was
                    // hooked on them.
                    foreach (var item in thisObj.Items) {
                        INotifyPropertyChanged data = item as INotifyPropertyChanged;
                        if (data != null) {
                            thisObj.UnplugIsSelectedPropertyChanged(data);
                        }
                    }
                }
            } else {
                if (selectableObstacleItemsSource != null && (sli == null || sli.CanListenToSelectionChangedEvent)) {
                    thisObj.PlugNotifySelectableList(selectableObstacleItemsSource);
                } else {
                    // Hooks each notifying entry currently in Items. For example, with three
                    // entries of which one is a plain object, two handlers are added.
                    foreach (var item in thisObj.Items) {
                        INotifyPropertyChanged data = item as INotifyPropertyChanged;
                        if (data != null) {
                            thisObj.PlugIsSelectedPropertyChanged(data);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Retourne ou définit si il est possible de sélectionner quelque chose dans ce DataGrid.
        /// C'est différent du IsEnable, car si on définit un IsEnable a false, on n'a plus accès aux icônes de rows header.
        /// </summary>
        public bool CanActiveSelection {
            get { return (bool)GetValue(ExtendedDataGrid.CanActiveSelectionProperty); }
            set { SetValue(ExtendedDataGrid.CanActiveSelectionProperty, value); }
        }

        /// <summary>
        /// Callback interne pour détecter quand la propriété <see cref="ExtendedDataGrid.CanActiveSelectionProperty"/> à changée.
        /// </summary>
        /// <param name="sender"><see cref="DependencyObject"/> en cours de changement de la valeur.</param>
        /// <param name="e"><see cref="DependencyPropertyChangedEventArgs"/>.</param>
        private static void CanActiveSelectionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
            ExtendedDataGrid dataGrid = (ExtendedDataGrid)sender;

            // The selection is saved and restored only in Extended mode. In every other mode a
            // switch only re-coerces the dependent properties and reapplies the rights.
            if (dataGrid.SelectionMode == Microsoft.Windows.Controls.DataGridSelectionMode.Extended) {
                if (!(bool)e.NewValue && (bool)e.OldValue) {
                    // ToList takes a snapshot while selection is being switched off. Changes made
                    // to the live selection while it is disabled therefore do not alter what is
                    // restored when it is switched back on.
                    dataGrid._selectedItems = dataGrid._realSelectedItems.ToList();
                } else if ((bool)e.NewValue && !(bool)e.OldValue) {
                    // Clearing first makes the restored selection exactly match the saved
                    // snapshot, instead of merging it with whatever is selected at that moment.
                    dataGrid.SelectedItems.Clear();

                    foreach (object selectedItem in dataGrid._selectedItems) {
                        dataGrid.SelectedItems.Add(selectedItem);
                    }
                }
            }

            // CoerceValue re-runs the coerce callbacks of these three properties. WPF re-coerces a
            // property only when its own value is set, so without these calls their values would
            // not follow a change of CanActiveSelection. They run after the selection has been
            // restored, so they see the final selection.
            dataGrid.CoerceValue(IsSelectionLockedProperty);
            dataGrid.CoerceValue(Selector.IsSynchronizedWithCurrentItemProperty);
            dataGrid.CoerceValue(SelectedItemProperty);

            // On synchronise.
            ((IComponentFunction)dataGrid).UpdatedVisualRights(FunctionManager.GetEffectiveRightType(dataGrid).Value);
        }

        /// <summary>
        /// Retourne ou définit si les colonnes de regroupement ne doivent pas être affichées s'il n'y a qu'une colonne de visible. Par défaut a true.
        /// </summary>
        public bool IsColumnGroupHiddenIfOnlyOneColumnVisible {
            get { return (bool)GetValue(ExtendedDataGrid.IsColumnGroupHiddenIfOnlyOneColumnVisibleProperty); }
            set { SetValue(ExtendedDataGrid.IsColumnGroupHiddenIfOnlyOneColumnVisibleProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit si on peut ouvrir tous les groups (PIR 8815).
        /// </summary>
        public bool CanOpenAllGroups {
            get { return (bool)GetValue(ExtendedDataGrid.CanOpenAllGroupsProperty); }
            set { SetValue(ExtendedDataGrid.CanOpenAllGroupsProperty, value); }
        }

        /// <summary>
        /// Callback interne pour détecter quand la propriété <see cref="ExtendedDataGrid.CanOpenAllGroupsProperty"/> à changée.
        /// </summary>
        /// <param name="sender"><see cref="DependencyObject"/> en cours de changement de la valeur.</param>
        /// <param name="e"><see cref="DependencyPropertyChangedEventArgs"/>.</param>
        private static void CanOpenAllGroupsPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
            ExtendedDataGrid thisObj = sender as ExtendedDataGrid;

            // Any change of CanOpenAllGroups, in either direction, resets the contextual menu
            // builder. Nothing else reacts to this property here.
            thisObj._contextualMenuBuilder.Reset();
        }

        /// <summary>
        /// Specifies whether the sort and width state should be keep after clearing and setting new collection to the Items Source (PIR 3705).
        /// </summary>
        public bool CanSaveColumnParamFormatState {
            get { return (bool)GetValue(CanSaveColumnParamFormatStateProperty); }
            set { SetValue(CanSaveColumnParamFormatStateProperty, value); }
        }
        #endregion ExtendedDataGrid_Dependency_Properties_And_Events
    }
}
