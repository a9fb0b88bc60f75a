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
    /// Colonne de cases à cocher d'un <see cref="ExtendedDataGrid"/>, liée à une valeur booléenne ; la
    /// colonne porte son filtre (vrai, faux).
    /// </summary>
    [RuntimeNameProperty("Name")]
    public class ExtendedDataGridCheckBoxColumn : Microsoft.Windows.Controls.DataGridCheckBoxColumn, IInternalExtendedDataGridColumn, IExtendedDataGridColumn,
        IExtendedDataGridColumnWithParam, IColumnWithDataTypeForFilter, IComponentFunction, IBindingOnUIModuleProvider
    {
        #region Style

        /// <summary>
        /// Identifie la propriété Style.
        /// </summary>
        public static readonly DependencyProperty StyleProperty =
            DependencyProperty.Register("Style", typeof(Style), typeof(ExtendedDataGridCheckBoxColumn), new PropertyMetadata(null, (d, e) => ExtendedDataGridColumnStyleHelper.AppliquerStyle(d, (Style)e.NewValue)));

        /// <summary>
        /// Style de la colonne : les valeurs de ses setters sont posées sur la colonne.
        /// </summary>
        public Style Style
        {
            get { return (Style)GetValue(StyleProperty); }
            set { SetValue(StyleProperty, value); }
        }

        #endregion

        private readonly Collection<WeakReference> _cells = new Collection<WeakReference>();

        internal static readonly DependencyProperty ColumnParamProperty =
            DependencyProperty.Register("ColumnParam", typeof(ExtendedDataGridColumnParam), typeof(ExtendedDataGridCheckBoxColumn), new PropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété IsColumnTabStop.
        /// </summary>
        public static readonly DependencyProperty IsColumnTabStopProperty =
            DependencyProperty.Register("IsColumnTabStop", typeof(bool), typeof(ExtendedDataGridCheckBoxColumn), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Identifie la propriété IsRequired.
        /// </summary>
        public static readonly DependencyProperty IsRequiredProperty =
            DependencyProperty.Register("IsRequired", typeof(bool), typeof(ExtendedDataGridCheckBoxColumn), new FrameworkPropertyMetadata(false));

        static ExtendedDataGridCheckBoxColumn()
        {
            var type = typeof(ExtendedDataGridCheckBoxColumn);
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
        /// Les valeurs de la colonne se filtrent comme des booléens.
        /// </summary>
        public DataTypeForFilter DataTypeForFilter
        {
            get { return DataTypeForFilter.Boolean; }
        }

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
        /// Modèle des cellules : quand il est donné, il remplace la case à cocher affichée.
        /// </summary>
        public DataTemplate CellTemplate { get; set; }

        #endregion

        #region Cells

        /// <summary>
        /// Crée la case affichée dans une cellule.
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            ExtendedDataGridUtils.InitializeCellElement(cell, this);
            if (CellTemplate != null)
            {
                return new ContentPresenter { Content = dataItem, ContentTemplate = CellTemplate };
            }

            return base.GenerateElement(cell, dataItem);
        }

        /// <summary>
        /// Crée la case modifiable d'une cellule.
        /// </summary>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            ExtendedDataGridUtils.InitializeCellEditingElement(cell);
            return base.GenerateEditingElement(cell, dataItem);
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
            object converted = ExtendedDataGridUtils.GetConvertedValue(originalValue, this, typeof(bool?));
            return converted != null ? converted.ToString() : string.Empty;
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
