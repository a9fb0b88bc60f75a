using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Lanlavik.Data.Expressions;
using Lanlavik.Data.Query;
using Lanlavik.Data.Query.Internal;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Controls.Lookups.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Descriptor;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Internal.Containers;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Themes;
using Microsoft.Windows.Controls;
using DataGrid = Microsoft.Windows.Controls.DataGrid;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;
using DataGridTextColumn = Microsoft.Windows.Controls.DataGridTextColumn;
using DataGridGridLinesVisibility = Microsoft.Windows.Controls.DataGridGridLinesVisibility;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Plugin pour les filtres
    /// </summary>
    public class FilterPlugin : QueryPlugin
    {
        /// <summary>
        /// Indique si la petite liste du lookup indiqué est ouverte
        /// </summary>
        public static bool IsShowingSmallList(Lookup lookup)
        {
            // A null lookup, or one whose kind has no FilterPlugin, counts as closed.
            if (lookup == null) { return false; }
            FilterPlugin plugin = GetFilterPluginFromLookup(lookup);
            if (plugin == null) { return false; }
            return (plugin.OnLookup as FilterPluginOnLookup).IsShowingSmallList(lookup);
        }

        /// <summary>
        /// Ferme la petite liste (si présente) et commit l'élément sélectionné
        /// </summary>
        internal static bool CloseAndCommitLookup(Lookup lookup)
        {
            FilterPlugin plugin = GetFilterPluginFromLookup(lookup);
            if (plugin == null) { return false; }
            return (plugin.OnLookup as FilterPluginOnLookup).CloseAndCommitLookup();
        }

        /// <summary>
        /// Extrait du lookup le FilterPlugin
        /// </summary>
        private static FilterPlugin GetFilterPluginFromLookup(Lookup lookup)
        {
            FilterPlugin plugin = null;
            // The first FilterPlugin in the kind's plugin list is used. The result is null when
            // there is none.
            foreach (IQueryPlugin currPlugin in lookup.Kind.Plugins)
            {
                plugin = currPlugin as FilterPlugin;
                if (plugin != null) { break; }
            }
            return plugin;
        }

        /// <summary>
        /// Collection des colonnes à affichager pour l'affichage de la petite liste de résultats
        /// </summary>
        public ObservableCollection<DataGridColumn> DisplayColumns
        {
            get { return _displayColumns; }
        }
        /// <summary>
        /// Colonnes à affichager pour l'affichage de la petite liste de résultats
        /// </summary>
        private readonly ObservableCollection<DataGridColumn> _displayColumns = new ObservableCollection<DataGridColumn>(); 

        /// <summary>
        /// Comportement du plugin sur un Lookup
        /// </summary>
        protected override QueryPluginOnLookup OnLookup
        {
            get
            {
                // The behaviour objects are created lazily, once per plugin, and shared by all
                // attached controls.
                if (_onLookup == null)
                {
                    _onLookup = new FilterPluginOnLookup(this);
                }
                return _onLookup;
            }
        }

        /// <summary>
        /// Comportement du plugin sur un QueryControl
        /// </summary>
        protected override QueryPluginOnQueryControl OnQueryControl
        {
            get
            {
                if (_onQueryControl == null)
                {
                    _onQueryControl = new FilterPluginOnQueryControl(this);
                }
                return _onQueryControl;
            }
        }

        private FilterPluginOnLookup _onLookup = null;
        private FilterPluginOnQueryControl _onQueryControl = null;
      
        /// <summary>
        /// Propriété que l'on va utiliser pour binder le nombre max de résultats de la petite liste.
        /// </summary>
        public static readonly DependencyProperty CountMaxProperty = DependencyProperty.Register("CountMax", typeof(int?), typeof(FilterPlugin), new UIPropertyMetadata(5));

        /// <summary>
        /// Accesseur de la valeur CountMax
        /// </summary>
        public int? CountMax
        {
            get { return (int?)GetValue(CountMaxProperty); }
            set { SetValue(CountMaxProperty, value); }
        }

        /// <summary>
        /// Propriété que l'on va utiliser pour binder l'affichage uniquent des résultats réguliers.
        /// </summary>
        public static readonly DependencyProperty ShowOnlyCountMaxValuesProperty = DependencyProperty.Register("ShowOnlyCountMaxValues", typeof(bool), typeof(FilterPlugin), new UIPropertyMetadata(false));

        /// <summary>
        /// Propriété pour obtenir ou définir s'il faut afficher QUE les x premiers éléments trouvés.
        /// </summary>
        public bool ShowOnlyCountMaxValues
        {
            get { return (bool)GetValue(ShowOnlyCountMaxValuesProperty); }
            set { SetValue(ShowOnlyCountMaxValuesProperty, value); }
        }

        /// <summary>
        /// Propriété que l'on va utiliser pour binder le resolver utilisé pour établir les résultats
        /// de la petite liste.
        /// </summary>
        public static readonly DependencyProperty ResolverProperty = DependencyProperty.Register("Resolver", typeof(IFilterResolver), typeof(FilterPlugin), new UIPropertyMetadata(null));
        /// <summary>
        /// Resolver utilisé pour établir les résultats
        /// de la petite liste.
        /// </summary>
        public IFilterResolver Resolver
        {
            get { return (IFilterResolver)GetValue(ResolverProperty); }
            set { SetValue(ResolverProperty, value); }
        }

        /// <summary>
        /// Propriété que l'on va utiliser pour binder le mode d'affichage des elements dans la petite liste
        /// </summary>
        public static readonly DependencyProperty DisplayModeProperty = DependencyProperty.Register("DisplayMode", typeof(FilterPluginDisplayMode), typeof(FilterPlugin), new UIPropertyMetadata(FilterPluginDisplayMode.Columns));
        /// <summary>
        /// Mode d'affichage des éléments dans la petite liste
        /// </summary>
        public FilterPluginDisplayMode DisplayMode
        {
            get { return (FilterPluginDisplayMode)GetValue(DisplayModeProperty); }
            set { SetValue(DisplayModeProperty, value); }
        }

        #region Bindings d'attributs de ligne

        /// <summary>
        /// Binding sur l'alignement du texte
        /// </summary>
        public BindingBase TextAlignementBinding
        {
            get { return _textAlignementBinding; }
            set { _textAlignementBinding = value; }
        }

        /// <summary>
        /// Binding sur les décorations de texte (souligné, rayé, etc)
        /// </summary>
        public BindingBase TextDecorationsBinding
        {
            get { return _textDecorationsBinding; }
            set { _textDecorationsBinding = value; }
        }

        /// <summary>
        /// Binding sur la couleur de premier plan
        /// </summary>
        public BindingBase ForegroundBinding
        {
            get { return _foregroundBinding; }
            set { _foregroundBinding = value; }
        }

        /// <summary>
        /// Binding sur la couleur d'arrière plan
        /// </summary>
        public BindingBase BackgroundBinding
        {
            get { return _backgroundBinding; }
            set { _backgroundBinding = value; }
        }

        /// <summary>
        /// Binding sur la graisse de la police
        /// </summary>
        public BindingBase FontWeightBinding
        {
            get { return _fontWeightBinding; }
            set { _fontWeightBinding = value; }
        }

        /// <summary>
        /// Binding sur le style de la police
        /// </summary>
        public BindingBase FontStyleBinding
        {
            get { return _fontStyleBinding; }
            set { _fontStyleBinding = value; }
        }

        /// <summary>
        /// Binding sur la taille de la police
        /// </summary>
        public BindingBase FontSizeBinding
        {
            get { return _fontSizeBinding; }
            set { _fontSizeBinding = value; }
        }

        /// <summary>
        /// Binding sur la police
        /// </summary>
        public BindingBase FontFamilyBinding
        {
            get { return _fontFamilyBinding; }
            set { _fontFamilyBinding = value; }
        }

        private BindingBase _textAlignementBinding = null;
        private BindingBase _textDecorationsBinding = null;
        private BindingBase _foregroundBinding = null;
        private BindingBase _backgroundBinding = null;
        private BindingBase _fontWeightBinding = null;
        private BindingBase _fontStyleBinding = null;
        private BindingBase _fontSizeBinding = null;
        private BindingBase _fontFamilyBinding = null;

        #endregion

        /// <summary>
        /// Attache le plugin au contrôle ; le resolver est pris dans le DataContext s'il n'est pas défini
        /// </summary>
        protected override void AttachControl(UIElement control)
        {
            // When no Resolver is set, it is taken from the control's DataContext when that
            // implements IFilterResolver. It is not replaced if the DataContext changes later.
            if (Resolver == null)
            {
                Resolver = (control as FrameworkElement).DataContext as IFilterResolver;
            }
            base.AttachControl(control);
        }

        /// <summary>
        /// Propage le changement d'option au comportement sur QueryControl
        /// </summary>
        protected override void OptionChanged(DependencyProperty property, object newValue)
        {
            // The base runs first, then the QueryControl behaviour sees the same option change.
            base.OptionChanged(property, newValue);
            OnQueryControl.OptionChanged(property, newValue);
        }

        #region Statics

        /// <summary>
        /// Classe de container utilitaire pour la construction de la petite liste
        /// </summary>
        internal class UIFilterLookupContainer : UIComboBoxLookupContainerBase
        {
            /// <summary>
            /// Convertisseur de minwidth du popup.
            /// </summary>
            private class UIFilterLookupContainerDataItemsControlMinWidthConverter : IValueConverter
            {
                /// <summary>
                /// Convertisseur de minwidth du popup.
                /// </summary>
                public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
                {
                    // Minimum popup width is the lookup width minus the left and right border. For
                    // example, 200 with a border of 1 and 1 gives 198. The result is clamped at 0
                    // for very narrow lookups.
                    double controlWidth = (double)value;
                    Thickness border = (Thickness)parameter;

                    double popupWidth = controlWidth - (border.Left + border.Right);
                    if (popupWidth < 0) popupWidth = 0;

                    return popupWidth;
                }

                /// <summary>
                /// Convertisseur de minwidth du popup.
                /// </summary>
                public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
                {
                    throw new NotSupportedException();
                }
            }

            /// <summary>
            /// Créé un container d'autocomplétion
            /// </summary>
            internal UIFilterLookupContainer(FilterPluginOnLookup pluginOnLookup, Lookup lookup, IEnumerable itemsSource)
                : base(lookup.Kind is UILookupKind ? (lookup.Kind as UILookupKind).ControlDescriptor : null, lookup.Kind)
            {
                Lookup = lookup;
                if (Lookup != null)
                {
                    IsVirtualizing = Lookup.IsVirtualizing;
                }

                DataItemsControl.Name = "DDIC_UIFilterList";

                // Au niveau du filtre, on associe le nombre max de valeurs à afficher
                FilterPlugin filter = pluginOnLookup.Owner as FilterPlugin;
                // NbMaxElements set to 0 means no limit on the list. That is the case when no cap
                // is set, or when the cap was already applied by the query in
                // ShowOnlyCountMaxValues mode. For example, CountMax 5 without that mode gives 5.
                if (filter.ShowOnlyCountMaxValues || filter.CountMax == null)
                {
                    // On met 0, car pas de valeur ou choix de n'afficher que les valeurs
                    NbMaxElements = 0;
                }
                else
                {
                    NbMaxElements = (int)filter.CountMax;
                }

                // Pour on renseigne le minwidth avec l'actualwidth moins les bordures du popup et le datagrid
                Thickness border = (Thickness)ThemeHelper.FindResource("InternalComboBoxLookupControlBorderThickness");
                // The binding follows the lookup's ActualWidth, so the list widens when the lookup
                // is resized.
                var minWidthBinding = new Binding(FrameworkElement.ActualWidthProperty.Name);
                minWidthBinding.Source = Lookup;
                minWidthBinding.Converter = new UIFilterLookupContainerDataItemsControlMinWidthConverter();
                minWidthBinding.ConverterParameter = border;
                DataItemsControl.SetBinding(FrameworkElement.MinWidthProperty, minWidthBinding);

                // On cache le grid lines pour le data items control - demande 2964
                DataItemsControl.GridLinesVisibility = DataGridGridLinesVisibility.None;

                // apparemment, la molette de la souris permet d'incrementer/decrementer la selection du datagrid
                // probleme: il ne se passe pas la meme chose que lors d'un appuis sur les touches clavier haut/bas:
                // 1. par molette, le datagrid garde le focus, ce qui implique qu'un appuis sur TAB / SHIFT+TAB va passer a l'element suivant/precedent
                // 2. OU par clavier, le datagrid perd le focus, ce qui implique qu'un appuis sur TAB / SHIFT+TAB a deux comportements distinct selon que l'etape 1 a eu lieu ou non
                // bref: desactiver la molette permet a l'utilisateur d'avoir un comportement "normal" avec le datagrid
                DataItemsControl.NavigateOnMouseWheel = false;

                // demande 2888 : on positionne un DataContext 
                // sur le DataItemsControl pour permettre l'utilisation du bouton d'affichage de format
                var uiLookupKind = lookup.Manager as UILookupManager;
                if (uiLookupKind != null)
                {
                    DataItemsControl.DataContext = uiLookupKind.Module;
                }
                else
                {
                    var externalLookupManager = lookup.Manager as Windows.Lookups.Managers.ExternalLookupManager;
                    if (externalLookupManager != null)
                    {
                        DataItemsControl.DataContext = externalLookupManager.Module;
                    }
                }

                // demande 2888 : lors du binding sur la colonne Label principale
                // si le parametre du converter est un int de valeur 546812 alors on reset le binding 
                var dgColumn = DataItemsControl.Columns[0] as DataGridTextColumn;
                if (dgColumn != null)
                {
                    var columnBinding = dgColumn.Binding as Binding;
                    if (columnBinding != null)
                    {
                        // A text column whose converter parameter is 546812 is rebound to the
                        // whole item, with the lookup manager as converter. The default column
                        // built in CreateDisplayDataItemsControl carries this same marker.
                        var intValue = columnBinding.ConverterParameter as int?;
                        if (intValue != null && intValue.Value == 546812)
                        {
                            dgColumn.Binding = new Binding()
                            {
                                Converter = this.Lookup.Manager,
                                ConverterParameter = 546812,
                                Mode = BindingMode.OneWay,
                            };
                        }
                    }
                }

                SetItemsSource(itemsSource);
                // A cache length of 0 and 0 means rows outside the viewport are not kept realized
                // when virtualizing.
                VirtualizingPanel.SetCacheLength(DataItemsControl, new System.Windows.Controls.VirtualizationCacheLength(0, 0));
            }
            /// <summary>
            /// Création des colonnes de la petite liste
            /// </summary>
            protected override DisplayDataItemsControl CreateDisplayDataItemsControl(ControlDescriptor descriptor, LookupKindBase kind)
            {
                // Demande 2554
                // pour déterminer colonnes à afficher dans la petite liste
                // 3 possibilités, dans l'ordre:
                // 1. si le query plugin KeyFilters est parametré avec des colonnes, on utilise celles ci!
                // 2. sinon si le descripteur de lookup existe on prend les colonnes du mode combobox avec la propriété [IsFilter] a True
                FilterPluginDisplayMode displayMode = FilterPluginDisplayMode.Columns;
                DisplayDataItemsControl displayDataItemsControl = null;
                Lanlavik.Windows.Controls.FilterPlugin filterPlugin = null;

                // Permet d'obtenir le mode d'affichage
                foreach (IQueryPlugin currPlugin in kind.Plugins)
                {
                    filterPlugin = currPlugin as Lanlavik.Windows.Controls.FilterPlugin;
                    if (filterPlugin != null)
                    {
                        displayMode = filterPlugin.DisplayMode;
                        break;
                    }
                }

                if (displayMode == FilterPluginDisplayMode.Columns)
                {
                    ICollection<DataGridColumn> columns = null;
                    // Tentative d'obtention des colonnes attachées puis du descripteur de lookup.
                    if (filterPlugin.DisplayColumns.Count == 0)
                    {
                        if (descriptor != null && (descriptor.Mode == LookupUIMode.ComboBox || descriptor.Mode == LookupUIMode.Form) && descriptor.Columns.Count > 0)
                        {
                            columns = new List<DataGridColumn>();
                            foreach (DataGridColumn col in descriptor.Columns)
                            {
                                if (QueryManager.GetIsVisibleInFilterList(col))
                                    columns.Add(col);
                            }
                        }
                    }
                    else
                    {
                        columns = filterPlugin.DisplayColumns;
                    }

                    if (columns != null) { displayDataItemsControl = UIDescriptableControlHelper.CreateDisplayDataItemsControl(columns, kind, false); }
                }

                if (displayDataItemsControl == null)
                {
                    displayDataItemsControl = new DisplayDataItemsControl();
                    DisplayDataTextColumn dataGridTextColumn = new DisplayDataTextColumn()
                    {
                        Binding = new Binding() { ConverterParameter = 546812 },
                        Header = string.Empty,
                        CellBackgroundBinding = filterPlugin.BackgroundBinding,
                        CellFontFamilyBinding = filterPlugin.FontFamilyBinding,
                        CellFontSizeBinding = filterPlugin.FontSizeBinding,
                        CellFontStyleBinding = filterPlugin.FontStyleBinding,
                        CellFontWeightBinding = filterPlugin.FontWeightBinding,
                        CellTextAlignementBinding = filterPlugin.TextAlignementBinding,
                        CellForegroundBinding = filterPlugin.ForegroundBinding,
                        CellTextDecorationsBinding = filterPlugin.TextDecorationsBinding,
                    };

                    // On force le type de droit pour la colonne par défaut.
                    dataGridTextColumn.SetValue(FunctionManager.OverrideRightTypeProperty, Lanlavik.Rights.RightType.None);
                    displayDataItemsControl.Columns.Add(dataGridTextColumn);
                }

                // demande 2833
                // On positionne pour toutes les colonnes génériques un couleur de fond fixe
                // et ce dans le cas où aucune couleur est spécifiée dans les columns spécifiques utilisateur
                foreach (var column in displayDataItemsControl.Columns)
                {
                    if (column.ReadLocalValue(TextElement.ForegroundProperty) == DependencyProperty.UnsetValue)
                    {
                        var gridColumn = column as ExtendedDataGridTextColumn;
                        if (gridColumn != null)
                        {
                            gridColumn.CellForegroundBinding = new Binding("IsSelected") { Converter = new FilterPlugin.ForegroundConverter(), Mode = BindingMode.TwoWay };
                        }
                    }
                    column.SetValue(TextElement.BackgroundProperty, new SolidColorBrush((Color)ThemeHelper.FindResource("Color119")));
                }
                return displayDataItemsControl;
            }

            /// <summary>
            /// Permet de gérer le previewKeyDown de la grille du lookup
            /// </summary>
            protected override void OnDataItemsControlPreviewKeyDown(object sender, KeyEventArgs e)
            {
                LookupBindingBehavior bindingBehavior = BindingBehavior.GetBindingBehavior(Lookup) as LookupBindingBehavior;

                // Dans le cas des modes multiples (comme la recherche),
                // la touche Tab pose des problèmes pour ajouter un deuxième élément.
                // On ne ferme donc le lookup que dans les cas suivants :
                // - touche Enter ou
                // - touche Tab + pas de mode multiple
                if (e.Key == Key.Enter || (e.Key == Key.Tab && bindingBehavior == null))
                {
                    TraceLookup.OnPreviewKeyDown_Begin(this, e.Key);
                    try
                    {
                        CloseAndCommitLookup(true);
                        if (e.Key == Key.Enter)
                        {
                            e.Handled = true;
                        }
                    }
                    finally
                    {
                        TraceLookup.OnPreviewKeyDown_End(this, e.Key);
                    }
                }

                base.OnDataItemsControlPreviewKeyDown(sender, e);
            }

            /// <summary>
            /// Envoie la sélection au lookup et ferme la petite liste si demandé
            /// </summary>
            internal override bool SendSelectionToLookup(bool canClose = true)
            {
                bool result = base.SendSelectionToLookup(canClose);

                // The selection is sent first, and only then is the small list closed. Closing
                // first would clear the items source the selection comes from.
                if (Lookup.Plugins.Count > 0)
                {
                    FilterPlugin.FilterPluginOnLookup pluginOnFilter = Lookup.Plugins[0].GetRealPlugin(Lookup) as FilterPlugin.FilterPluginOnLookup;
                    if (canClose && pluginOnFilter.IsShowingSmallList(Lookup))
                    {
                        pluginOnFilter.CloseSmallList(Lookup);
                    }
                }
                return result;
            }

            /// <summary>
            /// Ferme le container
            /// </summary>
            protected internal override void Close()
            {
                if (Lookup.Plugins.Count > 0)
                {
                    FilterPlugin.FilterPluginOnLookup pluginOnFilter = Lookup.Plugins[0].GetRealPlugin(Lookup) as FilterPlugin.FilterPluginOnLookup;
                    pluginOnFilter.CloseSmallList(Lookup);
                }
            }

            /// <summary>
            /// Modification du comportement par défaut : aucun élément courant n'est positionné
            /// </summary>
            protected override void SetDataGridCurrentItem()
            {
            }
        }


        public class ForegroundConverter : IValueConverter
        {
            #region IValueConverter Members

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // value must be a bool. A selected row gets FontColor25 and any other row gets
                // FontColor36.
                bool value2 = (bool)value;

                if (value2)
                    return ThemeHelper.FindResource("FontColor25") as System.Windows.Media.SolidColorBrush;
                else
                    return ThemeHelper.FindResource("FontColor36") as System.Windows.Media.SolidColorBrush;
            }


            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }

            #endregion
        }

        /// <summary>
        /// Classe contenant le comportement du FilterPlugin sur un Lookup.
        /// </summary>
        internal class FilterPluginOnLookup : QueryPluginOnLookup
        {
            #region Properties

            /// <summary>
            /// Popup des résultats.
            /// </summary>
            private IUILookupHost _popup;

            /// <summary>
            /// ListBox des résultats.
            /// </summary>
            private UIFilterLookupContainer _list;

            #endregion

            #region Ctor

            /// <summary>
            /// Créé le comportement du FilterPlugin sur un Lookup.
            /// </summary>
            internal FilterPluginOnLookup(FilterPlugin owner)
                : base(owner)
            {
            }

            #endregion

            #region Public Methods

            /// <summary>
            /// Méthode indiquant si la petite liste du lookup indiqué est ouverte
            /// </summary>
            public bool IsShowingSmallList(Lookup lookup)
            {
                // The list counts as shown only if the popup is open and anchored to this very
                // lookup. The same FilterPluginOnLookup can serve several lookups.
                return _popup != null && _popup.IsShow && (_popup as LookupPopup).PlacementTarget == lookup;
            }

            #endregion

            #region Internal Methods

            protected override void AttachControl(Lookup control)
            {
                base.AttachControl(control);

                // HACK: On force Lookup à être en OnlyKnownValue pour casser la directive
                control.Kind.DefaultInputMode |= LookupInputMode.OnlyKnownValue;

                _popup = null;
                _list = null;
            }

            protected override void DetachControl(Lookup control)
            {
                // The Closed handler is removed before closing. The close is then handled here
                // directly, not again through LookupPopup_Closed.
                if (_popup is Lanlavik.Windows.Lookups.Internal.Containers.LookupPopup)
                {
                    ((Lanlavik.Windows.Lookups.Internal.Containers.LookupPopup)_popup).Closed -= LookupPopup_Closed;
                    if (control.HasPopup == true)
                        CloseSmallList(control);
                }
                _list = null;
                _popup = null;
                base.DetachControl(control);
            }

            /// <summary>
            /// HACK: Permet de modifier la valeur de sélection du lookup seulement lors de la validation texte ou si le Lookup
            /// est en mode engine recherche ouvert et coche d'affichage des éléments sélectionnés.
            /// </summary>
            internal override void SetNewSelectedItem(Lookup lookup, object newSelectedItem)
            {
                // The selection is updated only when the text has not been edited since the last
                // label management. The other case is a ComboBox-mode lookup whose manager is
                // open. Otherwise, typed text would be overwritten by an item the user did not
                // pick.
                if (!GetTextInputModifiedSinceLastManageLabel(lookup) || lookup.Kind.UIMode == LookupUIMode.ComboBox && lookup.Manager.IsOpened)
                {
                    base.SetNewSelectedItem(lookup, newSelectedItem);
                }
            }

            /// <summary>
            /// Surcharge pour déterminer un élément à partir du texte entré
            /// </summary>
            protected override object DefaultItemResolverFromText(Lookup lookup, ManageLabelOptions trigger, string inText, bool isLastText, out string outText)
            {
                // After Delete or Backspace, the text is left as typed and no item is resolved,
                // unless the lookup allows plugins after deletion. Otherwise autocompletion would
                // put back the characters just removed.
                if (lookup != null && !lookup.LaunchPluginAfterTextIsDeleted && (lookup.LastKey == Key.Delete || lookup.LastKey == Key.Back))
                {
                    outText = inText;
                    return null;
                }

                if (!isLastText)
                {
                    // Si on est pas sur la dernière sélection on prend le comportement
                    // par défaut sans chercher plus loin
                    return base.DefaultItemResolverFromText(lookup, trigger, inText, isLastText, out outText);
                }

                // On PrepareCommit with unchanged text, the item currently highlighted in the open
                // small list is used as the selection. If the list is closed, the base resolution
                // applies.
                if ((trigger & ManageLabelOptions.PrepareCommit) == ManageLabelOptions.PrepareCommit)
                {
                    // Si le texte a été modifié, on prend le comportement
                    // par défaut sans chercher plus loin
                    if (GetTextInputModifiedSinceLastManageLabel(lookup))
                    {
                        return base.DefaultItemResolverFromText(lookup, trigger, inText, isLastText, out outText);
                    }
                    // Si un élément est sélectionné dans la LV, on utilise celui ci qui
                    //est sauvegardé dans MonCurrentItem en prioritaire ou s'il y a rien alors la LV
                    if (this.NewSelectedItem == null)
                    {
                        if (_popup != null && _popup.IsShow == true)
                        {
                            this.NewSelectedItem = _list.DataItemsControl.Items.CurrentItem;
                        }
                        else
                        {
                            // Si le texte n'a pas bougé on prend le comportement
                            // par défaut sans chercher plus loin...
                            return base.DefaultItemResolverFromText(lookup, trigger, inText, isLastText, out outText);
                        }
                    }
                }

                // Si un élément est déjà défini via LastSelectedItem
                if (this.NewSelectedItem != null)
                {
                    object selectedItem = this.NewSelectedItem;
                    // demande 2803 : on renseigne autocompletion à plus d'importance
                    try
                    {
                        // The displayed text becomes the matched value of the selected item, so
                        // the entry is autocompleted to the item's search column.
                        outText = Convert.ToString(QueryHelper.GetQueryMatchValue(selectedItem, this.CreateSearchParam(lookup, inText)), CultureInfo.CurrentCulture);
                    }
                    catch (MemberAccessException)
                    {
                        // demande 2952 : si la colonne de recherche n'existe pas dans l'element retourné
                        outText = inText;
                    }

                    return selectedItem;
                }
                else
                {
                    // Sinon on demande au serveur d'appliquer le filtre actuel.
                    IEnumerable enumerableItems = this.Filter(lookup, inText, out outText);

                    if (enumerableItems != null)
                    {
                        // Only the first element is read: it becomes the resolved item, and the
                        // whole sequence feeds the small list. An empty or null result closes the
                        // list and resolves nothing.
                        IEnumerator itemsEnumerator = enumerableItems.GetEnumerator();

                        if (itemsEnumerator.MoveNext())
                        {
                            // When the lookup's own manager is open, that view shows the results,
                            // so the small list is not opened on top of it.
                            if (!lookup.Manager.IsOpened)
                            {
                                this.ShowSmallList(lookup, enumerableItems);
                            }
                            return itemsEnumerator.Current;
                        }
                        else
                        {
                            this.CloseSmallList(lookup);
                        }
                    }
                    else
                    {
                        this.CloseSmallList(lookup);
                    }
                    return null;
                }
            }

            #endregion

            #region Private Methods

            /// <summary>
            /// Non utilisé.
            /// </summary>
            protected override void RegisterPugin(IControlWithPlugins control)
            {
            }


            /// <summary>
            /// Non utilisé.
            /// </summary>
            protected override void UnregisterPugin(IControlWithPlugins control)
            {
            }

            /// <summary>
            /// Surcharge permettant d'afficher la colonne 0 des items de la listbox si les items de la listbox sont affichés
            /// </summary>
            protected override bool BeforeManageLabel(Lookup lookup, ManageLabelOptions trigger)
            {
                if (!base.BeforeManageLabel(lookup, trigger))
                    return false;

                // Pour la petite liste on utilise pour les paramètres d'affichage celles de la seule colonne affichée si le manager est ouvert
                if (lookup.Manager.IsOpened)
                    return this.SetOwnerColumnDescriptionFromFirstColumn(lookup);
                else
                    return this.SetOwnerColumnDescriptions(lookup, column => QueryManager.GetIsFilter(column));
            }

            protected override void AfterManageLabel(Lookup lookup, StringBuilder builder, IList selectedKeys, ManageLabelOptions trigger, int oldErrorCount)
            {
                // on va inhiber ce que nous faisons dans notre ItemResolver en reinitialisant Newselecteditem
                this.NewSelectedItem = null;

                base.AfterManageLabel(lookup, builder, selectedKeys, trigger, oldErrorCount);
            }

            protected override QuerySearchParams CreateSearchParam(Lookup lookup, string inText)
            {
                QuerySearchParams par = new QuerySearchParams();

                par.Criteria = inText;
                // When the manager is open the operator is forced to starts-with. Otherwise the
                // plugin's default operator applies. The same rule is used in CreateFilterParam.
                par.Operator = lookup.Manager.IsOpened ? OperatorType.StartWith : Owner.DefaultOperator;
                par.Paths = Owner.GetDefaultPaths();
                par.Orientation = Owner.Orientation;
                par.ShouldInitialize = true;

                return par;
            }

            protected QueryFilterParams CreateFilterParam(Lookup lookup, string inText)
            {
                FilterPlugin filter = (FilterPlugin)this.Owner;

                // The CountMax cap is sent to the query only in ShowOnlyCountMaxValues mode. In
                // the other mode the cap is applied by the small list through NbMaxElements
                // instead.
                int? countMax = null;
                if (filter.ShowOnlyCountMaxValues)
                {
                    countMax = filter.CountMax;
                }

                QueryFilterParams par = new QueryFilterParams();

                par.Criteria = inText;
                par.Operator = lookup.Manager.IsOpened ? OperatorType.StartWith : Owner.DefaultOperator;
                par.Paths = Owner.GetDefaultPaths();
                par.CountMax = countMax;

                return par;
            }

            protected override void ManageLabel(Lookup lookup, StringBuilder builder, IList selectedKeys, ItemResolver itemResolver, ManageLabelOptions trigger)
            {
                // la resolution des valeurs passe par la petite liste
                base.ManageLabel(lookup, builder, selectedKeys, delegate(string inText, bool isLastText, out  string outText)
                {
                    return this.DefaultItemResolverFromText(lookup, trigger, inText, isLastText, out outText);
                }, trigger);
            }

            /// <summary>
            /// Filters the items with the filter resolver of the lookup.
            /// </summary>
            public IEnumerable Filter(Lookup lookup, string text, out string autoCompletion)
            {
                QueryFilterParams param = this.CreateFilterParam(lookup, text);

                // demande 2803 : auto complétion en popup
                // -> on vérifie aussi la propriété AutoCompletion du plugin
                QueryFilterOptions options = new QueryFilterOptions() { WithAutoCompletion = lookup.Manager.IsOpened || this.Owner.AutoCompletion, WithErrorMessage = true };

                IEnumerable itemsSource = ((IFilterResolver)lookup).Filter(param, options, out autoCompletion);
                // affectation du WithErroMessage du plugin suite à l'utilisation de la copie sur le param
                this.Owner.WithErrorMessage = options.WithErrorMessage;
                return itemsSource;
            }

            /// <summary>
            /// Displays the small list and fill it wit the itemsSource.
            /// </summary>
            private void ShowSmallList(Lookup control, IEnumerable itemsSource)
            {
                // On affiche le popup s'il ne l'est pas déjà.
                if (this._list == null || this._popup == null || ((LookupPopup)this._popup).PlacementTarget != control)
                {
                    this._list = new UIFilterLookupContainer(this, control, itemsSource);
                    LookupPopup popup = new LookupPopup(control, _list);

                    _popup = popup;

                    popup.Closed += LookupPopup_Closed;
                }
                else
                {
                    this._list.SetItemsSource(itemsSource);
                }
                // HasPopup is set before Show. CloseSmallList clears it first, so the flag always
                // follows the last request.
                control.HasPopup = true;
                if (this._popup.IsShow != true)
                {
                    this._popup.Show();
                }
            }

            /// <summary>
            /// Closes the small list.
            /// </summary>
            internal void CloseSmallList(Lookup control, bool keepUncommitedSelectedKeys = false)
            {
                // On ferme la liste seulement si elle est ouverte
                control.HasPopup = false;
                if (this._popup != null && this._popup.IsShow == true)
                {
                    this._popup.Close();
                }

                // Si la liste existe on retire la source d'élements
                if (this._list != null)
                {
                    // demande 2864 : On fait une copie des éléments sélectionnés au cas où un ou plusieurs
                    // sont décochés (pour qu'ils ne soient pas réinitialisés car pas ré-affichés)
                    List<object> temp = new List<object>();
                    if (keepUncommitedSelectedKeys && control.Manager.UncommitedSelectedKeys.Count > 0)
                    {
                        foreach (object o in control.Manager.UncommitedSelectedKeys)
                        {
                            temp.Add(o);
                        }
                    }

                    this._list.SetItemsSource(null);

                    // demande 2864 : On remet les éléments pour pouvoir les afficher
                    if (keepUncommitedSelectedKeys && temp.Count > 0)
                    {
                        foreach (object o in temp)
                        {
                            if (!control.Manager.UncommitedSelectedKeys.Contains(o))
                            {
                                control.Manager.UncommitedSelectedKeys.Add(o);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Ferme la petite liste (si présente) et commit l'élément sélectionné
            /// </summary>
            internal bool CloseAndCommitLookup()
            {
                if (this._list != null)
                {
                    return _list.CloseAndCommitLookup(true);
                }
                return false;
            }
            #endregion

            #region Events

            /// <summary>
            /// Gère les raccourcis clavier dans le lookup.
            /// </summary>
            protected override void OnTextPreviewKeyDown(object sender, KeyEventArgs e)
            {
                Lookup control = sender as Lookup;

                if (control != null)
                {
                    if (this._popup != null && this._popup.IsShow == true)  // Si le popup est ouvert
                    {
                        switch (e.Key)
                        {
                            // on ferme le popup des résultats si l'utilisateur fait des actions autres que les auto fléchés
                            case Key.Escape:
                            case Key.F4:
                                this.CloseSmallList(control, true); // demande 2864 : on indique que les valeurs cochées doivent rester
                                break;
                        }
                    }
                }

                base.OnTextPreviewKeyDown(sender, e);
            }

            /// <summary>
            /// Met à jour l'indicateur indiquant que les selectionKeys viennent de la petite liste lorsque cette dernière est fermée.
            /// </summary>
            void LookupPopup_Closed(object sender, EventArgs e)
            {
                // Closing the popup by any means, for example by clicking away, goes through
                // CloseSmallList. HasPopup and the items source then stay consistent.
                this.CloseSmallList((Lookup)((LookupPopup)sender).PlacementTarget);
            }

            #endregion
        }
        #endregion

        /// <summary>
        /// Classe contenant le comportement du FilterPlugin sur un QueryControl.
        /// </summary>
        private class FilterPluginOnQueryControl : QueryPluginOnQueryControl
        {
            #region Properties

            /// <summary>
            /// Obtient le FilterPlugin propriétaire
            /// </summary>
            protected FilterPlugin Owner
            {
                get { return base.Owner as FilterPlugin; }
            }

            /// <summary>
            /// Définit le prédicat du datagrid attaché
            /// </summary>
            private Predicate<object> _innerPredicate = null;

            /// <summary>
            /// Stocke les descriptions de colonnes depuis la grille
            /// </summary>
            private bool _columnDescriptionsFromGrid = false;

            #endregion

            #region Ctor

            /// <summary>
            /// Créé le comportement du FilterPlugin sur un QueryControl.
            /// </summary>
            internal FilterPluginOnQueryControl(FilterPlugin owner)
                : base(owner)
            {
            }

            #endregion

            #region Override Methods

            /// <summary>
            /// Ajout le comportement
            /// </summary>
            protected override void AttachControl(QueryControl control)
            {
                // KeyDown is subscribed once, through AddHandler with handledEventsToo set to
                // true, so Up and Down reach control_KeyDown even when a child already marked them
                // handled. DetachControl must remove it.
                base.AttachControl(control);
                control.AddHandler(UIElement.KeyDownEvent, new RoutedEventHandler(control_KeyDown), true);

                IFilterPredicateProvider dataGrid = control.DataContext as IFilterPredicateProvider;
                if (dataGrid != null)
                {
                    dataGrid.InnerFilterPredicate = AttachedDataGridFilterPredicate;
                }


                control.DataContextChanged += new DependencyPropertyChangedEventHandler(control_DataContextChanged);
            }

            /// <summary>
            /// Supprime le comportement
            /// </summary>
            protected override void DetachControl(QueryControl control)
            {
                // Unsubscribing from DataContextChanged first stops a context change during detach
                // from reattaching the predicate.
                control.DataContextChanged -= control_DataContextChanged;
                IFilterPredicateProvider dataGrid = control.DataContext as IFilterPredicateProvider;
                if (dataGrid != null)
                {
                    dataGrid.InnerFilterPredicate = null;
                }

                // The delegate is recreated here, but it still matches the one added in
                // AttachControl, because delegate removal compares target and method.
                control.RemoveHandler(UIElement.KeyDownEvent, new RoutedEventHandler(control_KeyDown));

                // Clearing InnerPredicate refreshes the grids still listed in Controls before the
                // base detach removes the control.
                this.InnerPredicate = null;
                base.DetachControl(control);
            }

            /// <summary>
            /// Gère le changement de contexte (le grid)
            /// </summary>
            private void control_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
            {
                // The predicate is moved from the old DataContext to the new one. The previous
                // grid must not keep filtering through this plugin.
                IFilterPredicateProvider queryGrid = e.OldValue as IFilterPredicateProvider;
                if (queryGrid != null)
                {
                    queryGrid.InnerFilterPredicate = null;
                }

                IFilterPredicateProvider dataGrid = e.NewValue as IFilterPredicateProvider;
                if (dataGrid != null)
                {
                    dataGrid.InnerFilterPredicate = AttachedDataGridFilterPredicate;
                }
            }

            #endregion

            #region Private Methods

            /// <summary>
            /// Définit le prédicat du datagrid attaché
            /// </summary>
            private Predicate<object> InnerPredicate
            {
                get
                {
                    return this._innerPredicate;
                }
                // The setter refreshes every attached grid only when the reference actually
                // changes. Assigning the same delegate, or null twice, costs nothing. Any new
                // delegate from QueryHelper.Filter triggers a refresh.
                set
                {
                    if (this._innerPredicate != value)
                    {
                        this._innerPredicate = value;
                        this.RefreshFilter();
                    }
                }
            }

            /// <summary>
            /// Refresh tous les filtres pour les liens actifs de filtres
            /// </summary>
            private void RefreshFilter()
            {
                // Every attached QueryControl whose DataContext provides a predicate is refreshed,
                // not just the one that triggered the change.
                IFilterPredicateProvider dataGrid = null;
                foreach (QueryControl control in Controls)
                {
                    dataGrid = control.DataContext as IFilterPredicateProvider;
                    if (dataGrid != null)
                    {
                        dataGrid.RefreshFilter();
                    }
                }
            }

            /// <summary>
            /// Permet de purger l'affichage des éléments cochés
            /// </summary>
            private void ClearShowOnlySelectedItems()
            {
                IUILookupModule module = null;
                // utilisation du ConcreteLookupControl sur le DataContext
                foreach (QueryControl control in Controls)
                {
                    // Only DataContexts that implement IUILookupModule are affected.
                    module = control.DataContext as IUILookupModule;
                    if (module != null)
                        module.ShowOnlySelectedItems = false;
                }
            }

            /// <summary>
            /// Predicate handed to the attached grid's IFilterPredicateProvider. It reads
            /// InnerPredicate on every call rather than capturing it, so a later Execute changes
            /// the grid's filter without reassigning the delegate. With no predicate set, every row
            /// passes.
            /// </summary>
            private bool AttachedDataGridFilterPredicate(object item)
            {
                // Si aucune donnée correspond on ne met pas de predicate dans le DataGrid
                if (InnerPredicate == null)
                {
                    return true;
                }
                return InnerPredicate(item);
            }

            private void control_KeyDown(object sender, RoutedEventArgs e)
            {
                KeyEventArgs ke = e as KeyEventArgs;
                QueryControl control = sender as QueryControl;

                if (control.AttachedDataGrid != null)
                {
                    ItemCollection itemsSource = control.AttachedDataGrid.Items;
                    // Down and Up move the grid's current item only while it stays inside the
                    // bounds. For example, with 3 rows, Down at position 2 does nothing. The key
                    // is marked handled only when the position actually moved, so at either end it
                    // keeps its normal meaning.
                    switch (ke.Key)
                    {
                        case Key.Down:
                            // On ajoute pas le Handle au keyDown homonyme de réaliser le comportement attendu
                            if (itemsSource.CurrentPosition < itemsSource.Count - 1)
                            {
                                itemsSource.MoveCurrentToNext();
                                e.Handled = true;
                            }
                            break;
                        case Key.Up:
                            if (itemsSource.CurrentPosition > 0)
                            {
                                // On ajoute pas le Handle au keyDown homonyme de réaliser le comportement attendu
                                itemsSource.MoveCurrentToPrevious();
                                e.Handled = true;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            #endregion

            #region Override Methods
            /// <summary>
            /// Ajout l'expression de filtre dans les paramètres de la requête à exécuter.
            /// </summary>
            protected override void Execute(QueryControl control, QueryControlExecuteEventArgs e)
            {
                // Permet d'implémenter un filtre en dehors des query manager, on ne se sert pas du critère, du champ ou encore de l'opérateur
                if (control.AttachedDataGrid == null) return;

                // Without a resolver the grid filter is dropped and every row shows.
                if (Owner.Resolver == null)
                {
                    this.InnerPredicate = null;
                    return;
                }

                string[] paths = this.GetCurrentPaths(control);

                // No paths, or a null or empty criteria, clears the grid filter so that all rows
                // show again. The selection and ShowOnlySelectedItems are left untouched in that
                // case.
                if (paths == null || paths.Length == 0 || string.IsNullOrEmpty(control.Criteria))
                {
                    this.InnerPredicate = null;
                    return;
                }
                // Génération du critère
                QueryFilterParams filterParams = new QueryFilterParams()
                {
                    Criteria = control.Criteria,
                    Operator = control.Operator,
                    Paths = paths,
                    CountMax = Owner.CountMax,
                };

                // Selection and the show-only-selected flag are cleared before the new predicate
                // is set. The refresh triggered by InnerPredicate then runs on a grid with no
                // stale selection.
                this.ClearSelection(); // demande 2864 : permet d'enlever les sélections en cours
                this.ClearShowOnlySelectedItems();
                // Génération du prédicat à partir du critère.
                this.InnerPredicate = QueryHelper.Filter(filterParams);

                // The completed value is taken from the first grid row after the refresh done by
                // the InnerPredicate setter. This is only done for starts-with searches, where the
                // first match can extend the typed text.
                if (e.WithAutoCompletion == true && control.Operator == OperatorType.StartWith &&
                    control.AttachedDataGrid.Items != null && control.AttachedDataGrid.Items.Count > 0)
                {
                    e.CompletedValue = Convert.ToString(QueryHelper.GetQueryMatchValue(control.AttachedDataGrid.Items[0], filterParams), CultureInfo.CurrentCulture);
                }

            }

            /// <summary>
            /// Attache un datagrid
            /// </summary>
            protected internal override void AttachDataGrid(DataGrid grid)
            {
                // On détecte les descriptions de colonne depuis la grille si elles ne sont pas déjà spécifiées dans le filter plugin
                if (Owner.ColumnDescriptions.Count == 0)
                {
                    IEnumerable<QueryColumnDescription> columnDescriptions = null;
                    columnDescriptions = grid.Columns.Where(column => QueryManager.GetIsFilter(column)).Select(column => new QueryColumnDescription
                    {
                        Index = QueryManager.GetIndex(column),
                        IsDefault = QueryManager.GetIsDefault(column),
                        Label = Convert.ToString(column.Header, CultureInfo.CurrentCulture),
                        Binding = QueryColumnDescriptionHelper.GetBindingOfColumn(column),
                        CanUserChoose = QueryManager.GetCanUserChoose(column)
                    });

                    if (columnDescriptions != null)
                    {
                        // Descriptions are ordered by each column's QueryManager index, not by the
                        // grid's column order.
                        columnDescriptions = columnDescriptions.OrderBy(description => description.Index);
                        Owner.SetColumnDescriptions(columnDescriptions);
                        this._columnDescriptionsFromGrid = true;
                    }
                }

                base.AttachDataGrid(grid);
            }

            /// <summary>
            /// Détache un datagrid
            /// </summary>
            protected internal override void DetachDataGrid(DataGrid grid)
            {
                base.DetachDataGrid(grid);

                // On retire les descriptions de colonnes
                if (this._columnDescriptionsFromGrid == true)
                {
                    Owner.SetColumnDescriptions(null);
                    this._columnDescriptionsFromGrid = false;
                }
            }

            /// <summary>
            /// Non utilisé.
            /// </summary>
            protected override void RegisterPugin(IControlWithPlugins control)
            {
            }

            /// <summary>
            /// Non utilisé.
            /// </summary>
            protected override void UnregisterPugin(IControlWithPlugins control)
            {
            }
            #endregion
        }
    }
}
