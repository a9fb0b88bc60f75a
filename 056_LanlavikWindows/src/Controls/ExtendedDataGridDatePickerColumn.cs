using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonne de dates d'un <see cref="ExtendedDataGrid"/> : la cellule affiche la date courte, la
    /// saisie se fait dans un <see cref="ExtendedDatePicker"/> ; la colonne porte son filtre de dates.
    /// </summary>
    [RuntimeNameProperty("Name")]
    public class ExtendedDataGridDatePickerColumn : Microsoft.Windows.Controls.DataGridBoundColumn, IInternalExtendedDataGridColumn, IExtendedDataGridColumn,
        IExtendedDataGridColumnWithParam, IColumnWithDataTypeForFilter, IComponentFunction, IBindingOnUIModuleProvider
    {
        #region Style

        /// <summary>
        /// Identifie la propriété Style.
        /// </summary>
        public static readonly DependencyProperty StyleProperty =
            DependencyProperty.Register("Style", typeof(Style), typeof(ExtendedDataGridDatePickerColumn), new PropertyMetadata(null, (d, e) => ExtendedDataGridColumnStyleHelper.AppliquerStyle(d, (Style)e.NewValue)));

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
        /// Identifie la propriété IsAllowToDisplayCalendarOnLoading.
        /// </summary>
        public static readonly DependencyProperty IsAllowToDisplayCalendarOnLoadingProperty =
            DependencyProperty.Register("IsAllowToDisplayCalendarOnLoading", typeof(bool), typeof(ExtendedDataGridDatePickerColumn), new PropertyMetadata(false));

        /// <summary>
        /// Indique si le calendrier de la cellule peut s'ouvrir dès l'entrée en édition.
        /// </summary>
        public bool IsAllowToDisplayCalendarOnLoading
        {
            get { return (bool)GetValue(IsAllowToDisplayCalendarOnLoadingProperty); }
            set { SetValue(IsAllowToDisplayCalendarOnLoadingProperty, value); }
        }

        private readonly Collection<WeakReference> _cells = new Collection<WeakReference>();

        internal static readonly DependencyProperty ColumnParamProperty =
            DependencyProperty.Register("ColumnParam", typeof(ExtendedDataGridColumnParam), typeof(ExtendedDataGridDatePickerColumn), new PropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété IsColumnTabStop.
        /// </summary>
        public static readonly DependencyProperty IsColumnTabStopProperty =
            DependencyProperty.Register("IsColumnTabStop", typeof(bool), typeof(ExtendedDataGridDatePickerColumn), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Identifie la propriété IsRequired.
        /// </summary>
        public static readonly DependencyProperty IsRequiredProperty =
            DependencyProperty.Register("IsRequired", typeof(bool), typeof(ExtendedDataGridDatePickerColumn), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Identifie la propriété ShowCalendarButton.
        /// </summary>
        public static readonly DependencyProperty ShowCalendarButtonProperty =
            DependencyProperty.Register("ShowCalendarButton", typeof(bool), typeof(ExtendedDataGridDatePickerColumn), new FrameworkPropertyMetadata(true));

        static ExtendedDataGridDatePickerColumn()
        {
            var type = typeof(ExtendedDataGridDatePickerColumn);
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
        /// Obtient ou définit si le bouton du calendrier est affiché pendant la saisie.
        /// </summary>
        public bool ShowCalendarButton
        {
            get { return (bool)GetValue(ShowCalendarButtonProperty); }
            set { SetValue(ShowCalendarButtonProperty, value); }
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
        /// Les valeurs de la colonne se filtrent comme des dates.
        /// </summary>
        public DataTypeForFilter DataTypeForFilter
        {
            get { return DataTypeForFilter.Date; }
        }

        #region Cells

        /// <summary>
        /// Crée le texte affiché dans une cellule : la date courte de la culture courante.
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            ExtendedDataGridUtils.InitializeCellElement(cell, this);
            var textBlock = new TextBlock { Margin = new Thickness(2, 0, 2, 0) };
            ApplyStyle(textBlock, ElementStyle);
            var binding = Binding as Binding;
            if (binding != null && binding.StringFormat == null && binding.Converter == null)
            {
                var copyBinding = BindingHelper.GetCopyBinding(binding);
                copyBinding.StringFormat = "d";
                copyBinding.ConverterCulture = System.Globalization.CultureInfo.CurrentCulture;
                textBlock.SetBinding(TextBlock.TextProperty, copyBinding);
            }
            else
            {
                ApplyBinding(textBlock, TextBlock.TextProperty);
            }
            return textBlock;
        }

        /// <summary>
        /// Crée le sélecteur de date d'une cellule en saisie.
        /// </summary>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            ExtendedDataGridUtils.InitializeCellEditingElement(cell);
            var datePicker = new ExtendedDatePicker { ShowCalendarButton = ShowCalendarButton };
            ApplyStyle(datePicker, EditingElementStyle);
            ApplyBinding(datePicker, System.Windows.Controls.DatePicker.SelectedDateProperty);
            return datePicker;
        }

        /// <summary>
        /// Donne le focus à la zone de saisie du sélecteur ; la touche qui a ouvert la saisie remplace le texte.
        /// </summary>
        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            var datePicker = editingElement as ExtendedDatePicker;
            if (datePicker == null)
            {
                return null;
            }
            DateTime? originalValue = datePicker.SelectedDate;
            datePicker.ApplyTemplate();
            if (datePicker.TextBox != null)
            {
                datePicker.TextBox.Focus();
                var textArgs = editingEventArgs as System.Windows.Input.TextCompositionEventArgs;
                if (textArgs != null)
                {
                    datePicker.TextBox.Text = textArgs.Text;
                    datePicker.TextBox.Select(textArgs.Text.Length, 0);
                }
                else
                {
                    datePicker.TextBox.SelectAll();
                }
            }
            else
            {
                datePicker.Focus();
            }
            return originalValue;
        }

        /// <summary>
        /// Remet la date d'avant la saisie.
        /// </summary>
        protected override void CancelCellEdit(FrameworkElement editingElement, object uneditedValue)
        {
            var datePicker = editingElement as ExtendedDatePicker;
            if (datePicker != null)
            {
                datePicker.SelectedDate = uneditedValue as DateTime?;
            }
        }

        /// <summary>
        /// Enregistre la saisie dans la source si elle a changé.
        /// </summary>
        protected override bool CommitCellEdit(FrameworkElement editingElement)
        {
            if (!ExtendedDataGridUtils.NeedUpdateBindingExpression(editingElement))
            {
                return true;
            }
            var expression = editingElement.GetBindingExpression(System.Windows.Controls.DatePicker.SelectedDateProperty);
            if (expression != null)
            {
                expression.UpdateSource();
                return !expression.HasError;
            }
            return true;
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
            object converted = ExtendedDataGridUtils.GetConvertedValue(originalValue, this, typeof(DateTime?));
            return converted is DateTime ? ((DateTime)converted).ToString("d", System.Globalization.CultureInfo.CurrentCulture) : string.Empty;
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
