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
using System.Windows.Documents;
using System.Windows.Navigation;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonne de liens d'un <see cref="ExtendedDataGrid"/> : la valeur liée est l'adresse ouverte au clic.
    /// </summary>
    [RuntimeNameProperty("Name")]
    public class ExtendedDataGridHyperlinkColumn : Microsoft.Windows.Controls.DataGridBoundColumn, IInternalExtendedDataGridColumn, IExtendedDataGridColumn,
        IComponentFunction, IBindingOnUIModuleProvider
    {
        private readonly Collection<WeakReference> _cells = new Collection<WeakReference>();

        /// <summary>
        /// Identifie la propriété IsColumnTabStop.
        /// </summary>
        public static readonly DependencyProperty IsColumnTabStopProperty =
            DependencyProperty.Register("IsColumnTabStop", typeof(bool), typeof(ExtendedDataGridHyperlinkColumn), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Identifie la propriété IsRequired.
        /// </summary>
        public static readonly DependencyProperty IsRequiredProperty =
            DependencyProperty.Register("IsRequired", typeof(bool), typeof(ExtendedDataGridHyperlinkColumn), new FrameworkPropertyMetadata(false));

        static ExtendedDataGridHyperlinkColumn()
        {
            var type = typeof(ExtendedDataGridHyperlinkColumn);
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
        /// Obtient ou définit la liaison du texte du lien (à défaut, l'adresse elle-même).
        /// </summary>
        public BindingBase ContentBinding { get; set; }

        #region Cells

        /// <summary>
        /// Crée le lien d'une cellule : l'adresse vient de la liaison de la colonne.
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            ExtendedDataGridUtils.InitializeCellElement(cell, this);
            return CreateHyperlink(false);
        }

        /// <summary>
        /// Le lien ne se saisit pas : la cellule en édition montre le même lien.
        /// </summary>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            ExtendedDataGridUtils.InitializeCellEditingElement(cell);
            return CreateHyperlink(true);
        }

        private TextBlock CreateHyperlink(bool isEditing)
        {
            var textBlock = new TextBlock { Margin = new Thickness(2, 0, 2, 0) };
            var hyperlink = new Hyperlink();
            var run = new Run();
            hyperlink.Inlines.Add(run);
            textBlock.Inlines.Add(hyperlink);
            ExtendedDataGridUtils.ApplyStyle(this, isEditing, true, textBlock);

            var binding = Binding as Binding;
            if (binding != null)
            {
                Binding uriBinding = BindingHelper.GetCopyBinding(binding);
                uriBinding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(hyperlink, Hyperlink.NavigateUriProperty, uriBinding);
            }
            BindingBase contentBinding = ContentBinding ?? Binding;
            if (contentBinding != null)
            {
                BindingOperations.SetBinding(run, Run.TextProperty, contentBinding is Binding ? CopyOneWay((Binding)contentBinding) : contentBinding);
            }
            hyperlink.RequestNavigate += Hyperlink_RequestNavigate;
            return textBlock;
        }

        private static Binding CopyOneWay(Binding binding)
        {
            Binding copy = BindingHelper.GetCopyBinding(binding);
            copy.Mode = BindingMode.OneWay;
            return copy;
        }

        private static void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Le lien s'ouvre dans l'application associée à son adresse (navigateur, messagerie...).
            if (e.Uri != null)
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
                e.Handled = true;
            }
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
