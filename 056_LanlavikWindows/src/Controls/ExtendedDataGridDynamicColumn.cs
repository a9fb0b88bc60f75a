using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonne d'un <see cref="ExtendedDataGrid"/> dont chaque cellule est une cellule dynamique
    /// (<see cref="IDynamicCellBase"/>) : sa liaison désigne la cellule, la valeur affichée est celle
    /// de la cellule ; l'élément de chaque cellule peut être fourni par
    /// <see cref="GeneratingCustomElement"/>, sinon il suit le type de la cellule.
    /// </summary>
    [RuntimeNameProperty("Name")]
    public class ExtendedDataGridDynamicColumn : Microsoft.Windows.Controls.DataGridBoundColumn, IInternalExtendedDataGridColumn, IExtendedDataGridColumn,
        IExtendedDataGridColumnWithParam, IColumnWithDataTypeForFilter, IComponentFunction, IBindingOnUIModuleProvider
    {
        private readonly Collection<WeakReference> _cells = new Collection<WeakReference>();

        internal static readonly DependencyProperty ColumnParamProperty =
            DependencyProperty.Register("ColumnParam", typeof(ExtendedDataGridColumnParam), typeof(ExtendedDataGridDynamicColumn), new PropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété IsColumnTabStop.
        /// </summary>
        public static readonly DependencyProperty IsColumnTabStopProperty =
            DependencyProperty.Register("IsColumnTabStop", typeof(bool), typeof(ExtendedDataGridDynamicColumn), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Identifie la propriété IsRequired.
        /// </summary>
        public static readonly DependencyProperty IsRequiredProperty =
            DependencyProperty.Register("IsRequired", typeof(bool), typeof(ExtendedDataGridDynamicColumn), new FrameworkPropertyMetadata(false));

        static ExtendedDataGridDynamicColumn()
        {
            var type = typeof(ExtendedDataGridDynamicColumn);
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
        /// Levé à la création de l'élément d'une cellule ; l'élément affecté à CustomElement remplace celui par défaut.
        /// </summary>
        public event EventHandler<DynamicColumnCustomElementEventArgs> GeneratingCustomElement;

        /// <summary>
        /// Liaison sur la valeur des cellules dynamiques (chemin de la liaison de la colonne suivi de Value).
        /// </summary>
        public BindingBase DynamicBinding
        {
            get
            {
                var binding = Binding as Binding;
                if (binding == null || binding.Path == null)
                {
                    return null;
                }
                var dynamicBinding = BindingHelper.GetCopyBinding(binding);
                dynamicBinding.Path = new PropertyPath(string.IsNullOrEmpty(binding.Path.Path) ? "Value" : binding.Path.Path + ".Value");
                return dynamicBinding;
            }
        }

        /// <summary>
        /// Obtient ou définit le retour à la ligne de l'en-tête.
        /// </summary>
        public TextWrapping HeaderTextWrapping
        {
            get { return (TextWrapping)GetValue(ExtendedDataGridHelper.HeaderTextWrappingProperty); }
            set { SetValue(ExtendedDataGridHelper.HeaderTextWrappingProperty, value); }
        }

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
        /// Les valeurs des cellules dynamiques se filtrent comme du texte.
        /// </summary>
        public DataTypeForFilter DataTypeForFilter
        {
            get { return DataTypeForFilter.StringOrList; }
        }

        /// <summary>
        /// Crée une liaison bidirectionnelle sur la propriété de l'objet de référence qui porte la valeur de la cellule.
        /// </summary>
        public Binding CreateBindingOnRealProperty(IDynamicCellBase dynamicCell)
        {
            if (dynamicCell == null)
            {
                throw new ArgumentNullException("dynamicCell");
            }
            return new Binding(dynamicCell.GetValuePropertyName())
            {
                Source = dynamicCell.ReferenceObject,
                Mode = BindingMode.TwoWay,
                ValidatesOnDataErrors = true
            };
        }

        #region Cells

        /// <summary>
        /// Crée l'élément affiché dans une cellule.
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            ExtendedDataGridUtils.InitializeCellElement(cell, this);
            return GenerateCellElement(dataItem, false);
        }

        /// <summary>
        /// Crée l'élément modifiable d'une cellule.
        /// </summary>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            ExtendedDataGridUtils.InitializeCellEditingElement(cell);
            return GenerateCellElement(dataItem, true);
        }

        /// <summary>
        /// Donne le focus à l'élément de saisie.
        /// </summary>
        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            if (editingElement != null)
            {
                editingElement.Focus();
                var textBox = editingElement as TextBox;
                if (textBox != null)
                {
                    textBox.SelectAll();
                }
            }
            return null;
        }

        /// <summary>
        /// Enregistre dans la source les liaisons bidirectionnelles de l'élément de saisie.
        /// </summary>
        protected override bool CommitCellEdit(FrameworkElement editingElement)
        {
            if (editingElement == null || !ExtendedDataGridUtils.NeedUpdateBindingExpression(editingElement))
            {
                return true;
            }
            bool result = true;
            LocalValueEnumerator values = editingElement.GetLocalValueEnumerator();
            while (values.MoveNext())
            {
                BindingExpression expression = BindingOperations.GetBindingExpression(editingElement, values.Current.Property);
                if (expression != null && expression.ParentBinding.Mode == BindingMode.TwoWay)
                {
                    expression.UpdateSource();
                    result &= !expression.HasError;
                }
            }
            return result;
        }

        /// <summary>
        /// Élément d'une cellule : celui fourni par GeneratingCustomElement, sinon un élément selon
        /// le type de la cellule dynamique (case à cocher, sélecteur de date, zone de saisie ou texte).
        /// </summary>
        private FrameworkElement GenerateCellElement(object dataItem, bool isEditing)
        {
            IDynamicCellBase dynamicCell = Binding != null ? BindingValue(dataItem, Binding) as IDynamicCellBase : dataItem as IDynamicCellBase;
            if (dynamicCell == null)
            {
                return new TextBlock();
            }

            var args = new DynamicColumnCustomElementEventArgs(dynamicCell, this, dataItem, isEditing);
            EventHandler<DynamicColumnCustomElementEventArgs> handler = GeneratingCustomElement;
            if (handler != null)
            {
                handler(this, args);
                if (args.CustomElement != null)
                {
                    return args.CustomElement;
                }
            }

            Binding valueBinding = CreateBindingOnRealProperty(dynamicCell);
            switch (dynamicCell.CellType)
            {
                case DynamicDataType.Boolean:
                    var checkBox = new CheckBox { IsEnabled = isEditing, HorizontalAlignment = HorizontalAlignment.Center };
                    checkBox.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, valueBinding);
                    return checkBox;
                case DynamicDataType.Date:
                case DynamicDataType.DateTime:
                    if (isEditing)
                    {
                        var datePicker = new ExtendedDatePicker();
                        datePicker.SetBinding(System.Windows.Controls.DatePicker.SelectedDateProperty, valueBinding);
                        return datePicker;
                    }
                    valueBinding.Mode = BindingMode.OneWay;
                    valueBinding.StringFormat = "d";
                    valueBinding.ConverterCulture = System.Globalization.CultureInfo.CurrentCulture;
                    break;
                default:
                    if (isEditing)
                    {
                        var textBox = new ExtendedTextBox();
                        textBox.SetBinding(TextBox.TextProperty, valueBinding);
                        return textBox;
                    }
                    valueBinding.Mode = BindingMode.OneWay;
                    break;
            }
            var textBlock = new TextBlock { Margin = new Thickness(2, 0, 2, 0) };
            textBlock.SetBinding(TextBlock.TextProperty, valueBinding);
            return textBlock;
        }

        #endregion

        #region IExtendedDataGridColumnWithParam Members

        /// <summary>
        /// Crée les paramètres (filtre) de la colonne sur le chemin de sa liaison.
        /// </summary>
        public void InitializeColumnParam()
        {
            var binding = Binding as Binding;
            ExtendedDataGridColumnParam.ValueColumnParam(this, binding != null && binding.Path != null ? binding.Path.Path : null);
        }

        /// <summary>
        /// Renvoie le texte de la valeur (celui que les filtres proposent).
        /// </summary>
        public string GetVisualValue(object dataItem, object originalValue)
        {
            IDynamicCellBase dynamicCell = originalValue as IDynamicCellBase;
            object value = dynamicCell != null ? dynamicCell.Value : originalValue;
            return value != null ? value.ToString() : string.Empty;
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
        /// La saisie d'une cellule de la colonne peut commencer.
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

    }
}
