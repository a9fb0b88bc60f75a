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
    /// Colonne d'images d'un <see cref="ExtendedDataGrid"/> : la valeur liée nomme l'image affichée.
    /// </summary>
    [RuntimeNameProperty("Name")]
    public class ExtendedDataGridImageColumn : Microsoft.Windows.Controls.DataGridBoundColumn, IInternalExtendedDataGridColumn, IExtendedDataGridColumn,
        IComponentFunction, IBindingOnUIModuleProvider
    {
        #region Style

        /// <summary>
        /// Identifie la propriété Style.
        /// </summary>
        public static readonly DependencyProperty StyleProperty =
            DependencyProperty.Register("Style", typeof(Style), typeof(ExtendedDataGridImageColumn), new PropertyMetadata(null, (d, e) => ExtendedDataGridColumnStyleHelper.AppliquerStyle(d, (Style)e.NewValue)));

        /// <summary>
        /// Style de la colonne : les valeurs de ses setters sont posées sur la colonne.
        /// </summary>
        public Style Style
        {
            get { return (Style)GetValue(StyleProperty); }
            set { SetValue(StyleProperty, value); }
        }

        #endregion

        #region Images

        /// <summary>
        /// Identifie la propriété Converter.
        /// </summary>
        public static readonly DependencyProperty ConverterProperty =
            DependencyProperty.Register("Converter", typeof(IValueConverter), typeof(ExtendedDataGridImageColumn), new PropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété DefaultImageSource.
        /// </summary>
        public static readonly DependencyProperty DefaultImageSourceProperty =
            DependencyProperty.Register("DefaultImageSource", typeof(System.Windows.Media.ImageSource), typeof(ExtendedDataGridImageColumn), new PropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété SelectedImageSource.
        /// </summary>
        public static readonly DependencyProperty SelectedImageSourceProperty =
            DependencyProperty.Register("SelectedImageSource", typeof(System.Windows.Media.ImageSource), typeof(ExtendedDataGridImageColumn), new PropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété IsBestFitAmongWhile.
        /// </summary>
        public static readonly DependencyProperty IsBestFitAmongWhileProperty =
            DependencyProperty.Register("IsBestFitAmongWhile", typeof(bool), typeof(ExtendedDataGridImageColumn), new PropertyMetadata(true));

        /// <summary>
        /// Identifie la propriété LookupIdMemberPath.
        /// </summary>
        public static readonly DependencyProperty LookupIdMemberPathProperty =
            DependencyProperty.Register("LookupIdMemberPath", typeof(string), typeof(ExtendedDataGridImageColumn), new PropertyMetadata(null));

        /// <summary>
        /// Convertit la valeur de la ligne en état de l'image : vrai montre <see cref="SelectedImageSource"/>,
        /// faux <see cref="DefaultImageSource"/>.
        /// </summary>
        public IValueConverter Converter
        {
            get { return (IValueConverter)GetValue(ConverterProperty); }
            set { SetValue(ConverterProperty, value); }
        }

        /// <summary>
        /// Image d'une ligne dont l'état est faux.
        /// </summary>
        public System.Windows.Media.ImageSource DefaultImageSource
        {
            get { return (System.Windows.Media.ImageSource)GetValue(DefaultImageSourceProperty); }
            set { SetValue(DefaultImageSourceProperty, value); }
        }

        /// <summary>
        /// Image d'une ligne dont l'état est vrai.
        /// </summary>
        public System.Windows.Media.ImageSource SelectedImageSource
        {
            get { return (System.Windows.Media.ImageSource)GetValue(SelectedImageSourceProperty); }
            set { SetValue(SelectedImageSourceProperty, value); }
        }

        /// <summary>
        /// Indique si la colonne prend part à l'ajustement automatique des largeurs.
        /// </summary>
        public bool IsBestFitAmongWhile
        {
            get { return (bool)GetValue(IsBestFitAmongWhileProperty); }
            set { SetValue(IsBestFitAmongWhileProperty, value); }
        }

        /// <summary>
        /// Chemin, dans les données, de l'identifiant lu pour la ligne (tri et état de l'image).
        /// </summary>
        public string LookupIdMemberPath
        {
            get { return (string)GetValue(LookupIdMemberPathProperty); }
            set { SetValue(LookupIdMemberPathProperty, value); }
        }

        #endregion

        private readonly Collection<WeakReference> _cells = new Collection<WeakReference>();

        /// <summary>
        /// Identifie la propriété IsColumnTabStop.
        /// </summary>
        public static readonly DependencyProperty IsColumnTabStopProperty =
            DependencyProperty.Register("IsColumnTabStop", typeof(bool), typeof(ExtendedDataGridImageColumn), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Identifie la propriété IsRequired.
        /// </summary>
        public static readonly DependencyProperty IsRequiredProperty =
            DependencyProperty.Register("IsRequired", typeof(bool), typeof(ExtendedDataGridImageColumn), new FrameworkPropertyMetadata(false));

        static ExtendedDataGridImageColumn()
        {
            var type = typeof(ExtendedDataGridImageColumn);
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

        #endregion

        #region Cells

        /// <summary>
        /// Crée l'image d'une cellule : la valeur liée est le nom d'une image (fichier ou ressource du thème).
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            ExtendedDataGridUtils.InitializeCellElement(cell, this);
            return CreateImage(false);
        }

        /// <summary>
        /// Une image ne se saisit pas : la cellule en édition montre la même image.
        /// </summary>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            ExtendedDataGridUtils.InitializeCellEditingElement(cell);
            return CreateImage(true);
        }

        private Image CreateImage(bool isEditing)
        {
            var image = new Image { Stretch = System.Windows.Media.Stretch.None, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
            ExtendedDataGridUtils.ApplyStyle(this, isEditing, true, image);
            var binding = Binding as Binding;
            if (binding != null)
            {
                Binding imageBinding = BindingHelper.GetCopyBinding(binding);
                imageBinding.Mode = BindingMode.OneWay;
                imageBinding.Converter = new ImageSourceConverter(binding.Converter);
                ExtendedDataGridUtils.ApplyBinding(image, Image.SourceProperty, imageBinding);
            }
            return image;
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
        /// Les cellules de la colonne ne se saisissent pas.
        /// </summary>
        public bool AuthorizesBeginEdit()
        {
            return false;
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
