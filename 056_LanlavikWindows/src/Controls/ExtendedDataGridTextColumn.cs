using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using Lanlavik.Data.Totalization;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;
using DataGridTextColumn = Microsoft.Windows.Controls.DataGridTextColumn;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonne de texte d'un <see cref="ExtendedDataGrid"/> : la valeur s'affiche dans un
    /// ExtendedTextBlock, mise en forme selon son type (montant, date, durée...) et son format, et se
    /// saisit dans un ExtendedTextBox ; la colonne porte son filtre et peut afficher son total en pied
    /// de grille.
    /// </summary>
    [RuntimeNameProperty("Name")]
    public class ExtendedDataGridTextColumn : DataGridTextColumn, IInternalExtendedDataGridColumn, IExtendedDataGridColumn, IExtendedDataGridColumnWithParam,
        IColumnWithDataTypeForFilter, IComponentFunction, IBindingOnUIModuleProvider, IConvertedValueColumn, IDataReportProvider
    {
        #region Style

        /// <summary>
        /// Identifie la propriété Style.
        /// </summary>
        public static readonly DependencyProperty StyleProperty =
            DependencyProperty.Register("Style", typeof(Style), typeof(ExtendedDataGridTextColumn), new PropertyMetadata(null, (d, e) => ExtendedDataGridColumnStyleHelper.AppliquerStyle(d, (Style)e.NewValue)));

        /// <summary>
        /// Style de la colonne : les valeurs de ses setters sont posées sur la colonne.
        /// </summary>
        public Style Style
        {
            get { return (Style)GetValue(StyleProperty); }
            set { SetValue(StyleProperty, value); }
        }

        #endregion

        /// <summary>
        /// Chemin, depuis un élément d'information de la grille, des totaux de la liste affichée.
        /// </summary>
        internal const string DataTotalPathFromInformation = "DataGridOwner.ItemsSource.DataTotal";

        private static Style _defaultEditingElementStyle;
        private readonly Collection<WeakReference> _cells = new Collection<WeakReference>();

        #region Dependency properties

        /// <summary>
        /// Identifie la propriété TextType.
        /// </summary>
        public static readonly DependencyProperty TextTypeProperty =
            DependencyProperty.Register("TextType", typeof(TextType), typeof(ExtendedDataGridTextColumn), new FrameworkPropertyMetadata(TextType.Default));

        /// <summary>
        /// Identifie la propriété FormatText.
        /// </summary>
        public static readonly DependencyProperty FormatTextProperty =
            DependencyProperty.Register("FormatText", typeof(string), typeof(ExtendedDataGridTextColumn), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété InputFormatText.
        /// </summary>
        public static readonly DependencyProperty InputFormatTextProperty =
            DependencyProperty.Register("InputFormatText", typeof(string), typeof(ExtendedDataGridTextColumn), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété MaxLength (0 : longueur libre).
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.Register("MaxLength", typeof(int), typeof(ExtendedDataGridTextColumn), new FrameworkPropertyMetadata(0));

        /// <summary>
        /// Identifie la propriété SpinButtonsMinValue.
        /// </summary>
        public static readonly DependencyProperty SpinButtonsMinValueProperty =
            DependencyProperty.Register("SpinButtonsMinValue", typeof(object), typeof(ExtendedDataGridTextColumn), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété AutoDisplayTotal.
        /// </summary>
        public static readonly DependencyProperty AutoDisplayTotalProperty =
            DependencyProperty.Register("AutoDisplayTotal", typeof(bool), typeof(ExtendedDataGridTextColumn), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Identifie la propriété IsColumnTabStop.
        /// </summary>
        public static readonly DependencyProperty IsColumnTabStopProperty =
            DependencyProperty.Register("IsColumnTabStop", typeof(bool), typeof(ExtendedDataGridTextColumn), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Identifie la propriété IsRequired.
        /// </summary>
        public static readonly DependencyProperty IsRequiredProperty =
            DependencyProperty.Register("IsRequired", typeof(bool), typeof(ExtendedDataGridTextColumn), new FrameworkPropertyMetadata(false));

        internal static readonly DependencyProperty ColumnParamProperty =
            DependencyProperty.Register("ColumnParam", typeof(ExtendedDataGridColumnParam), typeof(ExtendedDataGridTextColumn), new PropertyMetadata(null));

        #endregion

        static ExtendedDataGridTextColumn()
        {
            var type = typeof(ExtendedDataGridTextColumn);
            ExtendedDataGridHelper.RegisterDependencyProperty(type);
            Microsoft.Windows.Controls.DataGridColumn.HeaderProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(HeaderProperty_Changed));
            Microsoft.Windows.Controls.DataGridColumn.VisibilityProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(ExtendedDataGridUtils.VisibilityPropertyChanged));
        }

        private static void HeaderProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var column = (IExtendedDataGridColumn)d;
            var newHeader = e.NewValue as string;
            // L'astérisque des colonnes obligatoires ne s'ajoute qu'à un en-tête texte non vide.
            column.DisplayHeader = column.IsMarkedAsRequired && !string.IsNullOrEmpty(newHeader)
                ? RequiredFieldHelper.ConcatAsterisk(newHeader)
                : e.NewValue;
        }

        #region Properties

        /// <summary>
        /// Obtient le style par défaut de la zone de saisie des cellules.
        /// </summary>
        public static Style DefaultEditingElementStyle
        {
            get
            {
                if (_defaultEditingElementStyle == null)
                {
                    var style = new Style(typeof(ExtendedTextBox));
                    style.Setters.Add(new Setter(Control.BorderThicknessProperty, new Thickness(0)));
                    style.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(0)));
                    style.Setters.Add(new Setter(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Stretch));
                    style.Seal();
                    _defaultEditingElementStyle = style;
                }
                return _defaultEditingElementStyle;
            }
        }

        /// <summary>
        /// Obtient ou définit le type du texte (montant, date, durée...).
        /// </summary>
        public TextType TextType
        {
            get { return (TextType)GetValue(TextTypeProperty); }
            set { SetValue(TextTypeProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit le format d'affichage.
        /// </summary>
        public string FormatText
        {
            get { return (string)GetValue(FormatTextProperty); }
            set { SetValue(FormatTextProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit le format de saisie.
        /// </summary>
        public string InputFormatText
        {
            get { return (string)GetValue(InputFormatTextProperty); }
            set { SetValue(InputFormatTextProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la longueur maximale saisie.
        /// </summary>
        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la valeur minimale des boutons d'incrément de la zone de saisie.
        /// </summary>
        public object SpinButtonsMinValue
        {
            get { return GetValue(SpinButtonsMinValueProperty); }
            set { SetValue(SpinButtonsMinValueProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si le total de la colonne s'affiche en pied de grille.
        /// </summary>
        public bool AutoDisplayTotal
        {
            get { return (bool)GetValue(AutoDisplayTotalProperty); }
            set { SetValue(AutoDisplayTotalProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si la colonne reçoit le focus à la tabulation.
        /// </summary>
        public bool IsColumnTabStop
        {
            get { return (bool)GetValue(IsColumnTabStopProperty); }
            set { SetValue(IsColumnTabStopProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si la saisie de la colonne est obligatoire.
        /// </summary>
        public bool IsRequired
        {
            get { return (bool)GetValue(IsRequiredProperty); }
            set { SetValue(IsRequiredProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la liaison d'une durée affichée selon le format (en remplacement de Binding).
        /// </summary>
        public BindingBase TimeBinding { get; set; }

        /// <summary>Liaison de la couleur du texte des cellules.</summary>
        public BindingBase CellForegroundBinding { get; set; }

        /// <summary>Liaison du fond des cellules.</summary>
        public BindingBase CellBackgroundBinding { get; set; }

        /// <summary>Liaison de la police des cellules.</summary>
        public BindingBase CellFontFamilyBinding { get; set; }

        /// <summary>Liaison de la taille de police des cellules.</summary>
        public BindingBase CellFontSizeBinding { get; set; }

        /// <summary>Liaison du style de police des cellules.</summary>
        public BindingBase CellFontStyleBinding { get; set; }

        /// <summary>Liaison de la graisse de police des cellules.</summary>
        public BindingBase CellFontWeightBinding { get; set; }

        /// <summary>Liaison de l'alignement du texte des cellules.</summary>
        public BindingBase CellTextAlignementBinding { get; set; }

        /// <summary>Liaison des décorations du texte des cellules.</summary>
        public BindingBase CellTextDecorationsBinding { get; set; }

        /// <summary>Liaison du droit imposé aux cellules.</summary>
        public BindingBase CellOverrideRightTypeBinding { get; set; }

        /// <summary>
        /// Obtient ou définit les paramètres (filtre) de la colonne.
        /// </summary>
        public ExtendedDataGridColumnParam ColumnParam
        {
            get { return (ExtendedDataGridColumnParam)GetValue(ColumnParamProperty); }
            set { SetValue(ColumnParamProperty, value); }
        }

        /// <summary>
        /// Type des valeurs filtrées, déduit du type du texte.
        /// </summary>
        public DataTypeForFilter DataTypeForFilter
        {
            get
            {
                switch (TextType)
                {
                    case TextType.Decimal:
                    case TextType.Double:
                    case TextType.Integer:
                        return DataTypeForFilter.Numeric;
                    case TextType.Date:
                        return DataTypeForFilter.Date;
                    case TextType.Time:
                        return DataTypeForFilter.Time;
                    default:
                        return DataTypeForFilter.StringOrList;
                }
            }
        }

        #endregion

        #region Propriétés décrites par nom

        /// <summary>
        /// Propriété de la ligne affichée par la colonne : elle donne la liaison (<see cref="Microsoft.Windows.Controls.DataGridBoundColumn.Binding"/>) des cellules.
        /// </summary>
        public string Property
        {
            get
            {
                Binding binding = Binding as Binding;
                return binding != null && binding.Path != null ? binding.Path.Path : null;
            }
            set { Binding = string.IsNullOrEmpty(value) ? null : new Binding(value); }
        }

        /// <summary>
        /// Libellé de la propriété affichée : c'est le libellé long (<see cref="LongHeader"/>) de la colonne.
        /// </summary>
        public string PropertyAccessText
        {
            get { return LongHeader; }
            set { LongHeader = value; }
        }

        /// <summary>
        /// Nom de remplacement de la propriété affichée (nom donné à la colonne dans les filtres et exports).
        /// </summary>
        public string PropertyAltName { get; set; }

        /// <summary>
        /// Format d'affichage sous le nom que le XAML emploie : c'est le format (<see cref="FormatText"/>) de la colonne.
        /// </summary>
        public string StringFormat
        {
            get { return FormatText; }
            set { FormatText = value; }
        }

        #endregion

        #region Cells

        /// <summary>
        /// Crée le texte affiché dans une cellule.
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            ExtendedDataGridUtils.InitializeCellElement(cell, this);

            var textBlock = new ExtendedTextBlock { Margin = new Thickness(2, 0, 2, 0) };
            ExtendedDataGridUtils.ApplyStyle(this, false, false, textBlock);
            ExtendedDataGridUtils.ApplyBinding(textBlock, ExtendedTextBlock.TextTypeProperty, new Binding(TextTypeProperty.Name) { Source = this });
            ApplyElementBinding(textBlock, TextBlock.TextProperty);
            ApplyCellBindings(textBlock);
            return textBlock;
        }

        /// <summary>
        /// Crée la zone de saisie d'une cellule.
        /// </summary>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            ExtendedDataGridUtils.InitializeCellEditingElement(cell);

            var textBox = new ExtendedTextBox();
            ExtendedDataGridUtils.ApplyStyle(this, true, false, textBox, DefaultEditingElementStyle);
            ExtendedDataGridUtils.ApplyBinding(textBox, ExtendedTextBox.TextTypeProperty, new Binding(TextTypeProperty.Name) { Source = this });
            ExtendedDataGridUtils.ApplyBinding(textBox, ExtendedTextBox.FormatTextProperty, new Binding(FormatTextProperty.Name) { Source = this });
            ExtendedDataGridUtils.ApplyBinding(textBox, ExtendedTextBox.InputFormatTextProperty, new Binding(InputFormatTextProperty.Name) { Source = this });
            if (ReadLocalValue(MaxLengthProperty) != DependencyProperty.UnsetValue)
            {
                ExtendedDataGridUtils.ApplyBinding(textBox, TextBox.MaxLengthProperty, new Binding(MaxLengthProperty.Name) { Source = this });
            }
            if (ReadLocalValue(SpinButtonsMinValueProperty) != DependencyProperty.UnsetValue)
            {
                ExtendedDataGridUtils.ApplyBinding(textBox, ExtendedTextBox.SpinButtonsMinValueProperty, new Binding(SpinButtonsMinValueProperty.Name) { Source = this });
            }

            MultiBinding timeBinding = ExtendedDataGridUtils.GenerateTimeBindingInternal(this);
            if (timeBinding != null)
            {
                ExtendedDataGridUtils.ApplyMultiBinding(textBox, TextBox.TextProperty, timeBinding);
            }
            else
            {
                ExtendedDataGridUtils.SetTextBoxBinding(textBox, this);
            }
            if (Increment != null)
            {
                textBox.ButtonKinds |= ButtonKinds.SpinButtons;
                textBox.SpinHandler = action => Increment?.Invoke(this, new IncrementRoutedEventArgs(action, null, textBox));
            }
            ApplyCellBindings(textBox);
            return textBox;
        }

        /// <summary>
        /// Se produit quand les boutons de défilement de la zone de saisie demandent d'incrémenter ou de décrémenter la valeur.
        /// </summary>
        public event EventHandler<IncrementRoutedEventArgs> Increment;

        /// <summary>
        /// Lie une propriété d'un texte à la valeur de la colonne, mise en forme selon le format de la colonne.
        /// </summary>
        /// <param name="textBlock">Le texte.</param>
        /// <param name="property">La propriété liée.</param>
        protected internal void ApplyElementBinding(ExtendedTextBlock textBlock, DependencyProperty property)
        {
            MultiBinding timeBinding = ExtendedDataGridUtils.GenerateTimeBindingInternal(this);
            if (timeBinding != null)
            {
                ExtendedDataGridUtils.ApplyMultiBinding(textBlock, property, timeBinding);
                return;
            }

            var binding = Binding as Binding;
            if (binding != null && binding.Converter == null && !string.IsNullOrEmpty(FormatText))
            {
                Binding formatBinding = BindingHelper.GetCopyBinding(binding);
                formatBinding.Mode = BindingMode.OneWay;
                formatBinding.Converter = new DataLinkFormatTextConverter(new DataLinkFormatTextConverterParams(textBlock, property, FormatText));
                ExtendedDataGridUtils.ApplyBinding(textBlock, property, formatBinding);
            }
            else
            {
                ExtendedDataGridUtils.ApplyBinding(this, textBlock, property);
            }
        }

        private void ApplyCellBindings(FrameworkElement element)
        {
            bool isTextBox = element is TextBox;
            SetCellBinding(element, isTextBox ? Control.ForegroundProperty : TextBlock.ForegroundProperty, CellForegroundBinding);
            SetCellBinding(element, isTextBox ? Control.BackgroundProperty : TextBlock.BackgroundProperty, CellBackgroundBinding);
            SetCellBinding(element, isTextBox ? Control.FontFamilyProperty : TextBlock.FontFamilyProperty, CellFontFamilyBinding);
            SetCellBinding(element, isTextBox ? Control.FontSizeProperty : TextBlock.FontSizeProperty, CellFontSizeBinding);
            SetCellBinding(element, isTextBox ? Control.FontStyleProperty : TextBlock.FontStyleProperty, CellFontStyleBinding);
            SetCellBinding(element, isTextBox ? Control.FontWeightProperty : TextBlock.FontWeightProperty, CellFontWeightBinding);
            SetCellBinding(element, isTextBox ? TextBox.TextAlignmentProperty : TextBlock.TextAlignmentProperty, CellTextAlignementBinding);
            SetCellBinding(element, isTextBox ? TextBox.TextDecorationsProperty : TextBlock.TextDecorationsProperty, CellTextDecorationsBinding);
        }

        private static void SetCellBinding(FrameworkElement element, DependencyProperty property, BindingBase binding)
        {
            if (binding != null)
            {
                element.SetBinding(property, binding);
            }
        }

        /// <summary>
        /// Enregistre la saisie dans la source si elle a changé.
        /// </summary>
        protected override bool CommitCellEdit(FrameworkElement editingElement)
        {
            if (ExtendedDataGridUtils.NeedUpdateBindingExpression(editingElement))
            {
                return base.CommitCellEdit(editingElement);
            }
            return true;
        }

        #endregion

        #region Total

        /// <summary>
        /// Affiche en pied de grille le total de la colonne : la somme de la propriété liée est ajoutée
        /// aux totaux de la liste, et une cellule d'information de la colonne la montre.
        /// </summary>
        public void CreateAutoTotal()
        {
            var dataGrid = DataGridOwner as ExtendedDataGrid;
            var binding = Binding as Binding;
            string path = binding != null && binding.Path != null ? binding.Path.Path : null;
            if (dataGrid == null || string.IsNullOrEmpty(path) || string.IsNullOrEmpty(Name))
            {
                return;
            }

            var listView = dataGrid.ItemsSource as IListView;
            DataTotal dataTotal = listView != null ? listView.DataTotal : null;
            if (dataTotal != null && dataTotal.AddSum(path))
            {
                dataTotal.InitTotals(dataGrid.ItemsSource);
            }

            if (dataGrid.FooterDescription == null)
            {
                dataGrid.FooterDescription = new ExtendedDataGridFooterDescription();
            }
            ExtendedDataGridFooterDescription footer = dataGrid.FooterDescription;
            ExtendedDataGridInformationRow row = footer.SummaryLines.FirstOrDefault();
            if (row == null)
            {
                row = new ExtendedDataGridInformationRow();
                footer.SummaryLines.Add(row);
            }
            if (row.Informations.OfType<ExtendedDataGridInformationCell>().Any(c => c.ColumnName == Name))
            {
                return;
            }

            var cell = new ExtendedDataGridInformationCell { ColumnName = Name, TextAlignment = TextAlignment.Right };
            row.Informations.Add(cell);
            cell.TextDataTotalLink = new DataTotalLink { TotalKey = path, Path = DataTotalPathFromInformation, DisplayZeroWhenNull = true };
            row.RefreshSummaryLineControl();
        }

        #endregion

        #region IExtendedDataGridColumnWithParam Members

        /// <summary>
        /// Crée les paramètres (filtre) de la colonne sur le chemin de sa liaison.
        /// </summary>
        public void InitializeColumnParam()
        {
            var binding = Binding as Binding ?? TimeBinding as Binding;
            ExtendedDataGridColumnParam.ValueColumnParam(this, binding != null && binding.Path != null ? binding.Path.Path : null);
        }

        /// <summary>
        /// Renvoie le texte affiché pour une valeur.
        /// </summary>
        public string GetVisualValue(object dataItem, object originalValue)
        {
            object converted = ExtendedDataGridUtils.GetConvertedValue(originalValue, this, typeof(string));
            string text = converted != null ? converted.ToString() : string.Empty;
            return string.IsNullOrEmpty(FormatText) ? text : VisualStringFormatHelper.BuildFormatedText(text, FormatText, TextType);
        }

        #endregion

        #region IBindingOnUIModuleProvider Members

        BindingOnUIModule IBindingOnUIModuleProvider.GetBindingOnUIModule(IBindingLink dataLink, BindingOnUIModuleProviderParams parameters)
        {
            return ExtendedDataGridUtils.GetBindingOnUIModule(dataLink, parameters);
        }

        #endregion

        #region IComponentFunction Members

        Visibility IComponentFunction.Visibility
        {
            get { return Visibility; }
            set { Visibility = value; }
        }

        void IComponentFunction.SetDefaultState()
        {
            ExtendedDataGridUtils.SetDefaultStateRight(this);
        }

        void IComponentFunction.UpdatedVisualRights(RightType rightType)
        {
            ExtendedDataGridUtils.UpdatedVisualRights(this, rightType);
        }

        #endregion

        #region IExtendedDataGridColumn Members

        event EventHandler<ColumnVisibilityChangedEventArgs> IInternalExtendedDataGridColumn.VisibilityChanged
        {
            add { VisibilityChanged += value; }
            remove { VisibilityChanged -= value; }
        }

        private event EventHandler<ColumnVisibilityChangedEventArgs> VisibilityChanged;

        void IInternalExtendedDataGridColumn.OnVisibilityChanged()
        {
            if (VisibilityChanged != null)
            {
                VisibilityChanged(this, new ColumnVisibilityChangedEventArgs());
            }
        }

        /// <summary>
        /// La saisie d'une cellule de texte peut commencer.
        /// </summary>
        public bool AuthorizesBeginEdit()
        {
            return true;
        }

        /// <summary>Obtient ou définit si l'utilisateur peut afficher ou masquer la colonne.</summary>
        public bool CanUserDisplay
        {
            get { return (bool)GetValue(ExtendedDataGridHelper.CanUserDisplayProperty); }
            set { SetValue(ExtendedDataGridHelper.CanUserDisplayProperty, value); }
        }

        /// <summary>Obtient ou définit si la colonne se copie dans le presse-papiers.</summary>
        public bool CanCopyClipboard
        {
            get { return (bool)GetValue(ExtendedDataGridHelper.CanCopyClipboardProperty); }
            set { SetValue(ExtendedDataGridHelper.CanCopyClipboardProperty, value); }
        }

        /// <summary>Obtient ou définit si l'utilisateur peut regrouper sur la colonne.</summary>
        public bool CanUserGroup
        {
            get { return (bool)GetValue(ExtendedDataGridHelper.CanUserGroupProperty); }
            set { SetValue(ExtendedDataGridHelper.CanUserGroupProperty, value); }
        }

        /// <summary>Obtient ou définit si les cellules sont en lecture seule.</summary>
        public bool IsCellReadOnly
        {
            get { return (bool)GetValue(ExtendedDataGridHelper.IsCellReadOnlyProperty); }
            set { SetValue(ExtendedDataGridHelper.IsCellReadOnlyProperty, value); }
        }

        /// <summary>Obtient ou définit le nom de la colonne.</summary>
        public string Name
        {
            get { return ExtendedDataGridHelper.GetName(this); }
            set { ExtendedDataGridHelper.SetName(this, value); }
        }

        /// <summary>Obtient ou définit le libellé long de la colonne.</summary>
        public string LongHeader
        {
            get { return (string)GetValue(ExtendedDataGridHelper.LongHeaderProperty); }
            set { SetValue(ExtendedDataGridHelper.LongHeaderProperty, value); }
        }

        /// <summary>Obtient ou définit l'info-bulle de la colonne.</summary>
        public object ToolTip
        {
            get { return ToolTipService.GetToolTip(this); }
            set { ToolTipService.SetToolTip(this, value); }
        }

        /// <summary>Obtient ou définit si la colonne reste en lecture seule quelle que soit la ligne.</summary>
        public bool IsFrozenReadOnly
        {
            get { return (bool)GetValue(ExtendedDataGridHelper.IsFrozenReadOnlyProperty); }
            set { SetValue(ExtendedDataGridHelper.IsFrozenReadOnlyProperty, value); }
        }

        /// <summary>Obtient ou définit si l'en-tête porte la marque des colonnes obligatoires.</summary>
        public bool IsMarkedAsRequired
        {
            get { return (bool)GetValue(ExtendedDataGridHelper.IsMarkedAsRequiredProperty); }
            set { SetValue(ExtendedDataGridHelper.IsMarkedAsRequiredProperty, value); }
        }

        /// <summary>Obtient ou définit l'en-tête affiché.</summary>
        public object DisplayHeader
        {
            get { return GetValue(ExtendedDataGridHelper.DisplayHeaderProperty); }
            set { SetValue(ExtendedDataGridHelper.DisplayHeaderProperty, value); }
        }

        /// <summary>Obtient ou définit l'en-tête copié dans le presse-papiers.</summary>
        public object ClipboardHeaderContent
        {
            get { return GetValue(ExtendedDataGridHelper.ClipboardHeaderContentProperty); }
            set { SetValue(ExtendedDataGridHelper.ClipboardHeaderContentProperty, value); }
        }

        /// <summary>Obtient les cellules de la colonne (références faibles).</summary>
        public Collection<WeakReference> Cells
        {
            get { return _cells; }
        }

        bool IExtendedDataGridColumn.CanUserSort
        {
            get { return CanUserSort; }
            set { CanUserSort = value; }
        }

        #endregion

        #region IConvertedValueColumn Members

        object IConvertedValueColumn.GetConvertedValue(object value)
        {
            object converted = ExtendedDataGridUtils.GetConvertedValue(value, this, typeof(string));
            string text = converted != null ? converted.ToString() : string.Empty;
            return string.IsNullOrEmpty(FormatText) ? text : VisualStringFormatHelper.BuildFormatedText(text, FormatText, TextType);
        }

        object IConvertedValueColumn.GetConvertedValueWithoutFormat(object value)
        {
            return ExtendedDataGridUtils.GetConvertedValue(value, this, typeof(object));
        }

        #endregion

        #region IDataReportProvider Members

        object IDataReportProvider.FormatDataReport(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return string.IsNullOrEmpty(FormatText) ? FormatData(value) : VisualStringFormatHelper.BuildFormatedText(value.ToString(), FormatText, TextType);
        }

        object IDataReportProvider.GetDataReport(object dataItem, DataReportTarget target)
        {
            return GetData(dataItem, ExtendedDataGridUtils.ToDataExportTarget(target));
        }

        #endregion
    }
}
