/*
 * Defines a grid column whose cells show a key as text and edit it through a Lookup. To display a
 * cell, TextBinding copies SelectedKeyBinding as a one-way binding. It then chains that binding's
 * converter with ValueToTextConverter, whose parameter carries the column and its Manager. The
 * Manager is built once, on first read after Kind is set, and later Kind changes are pushed into
 * it. To edit a cell, the column creates a Lookup bound to the same key binding and tracks it as
 * CurrentEditingLookup from creation until commit or cancel. Lookup event registration and the
 * IComponentFunction rights handling are passed on to the Manager and to shared grid helpers.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal.Events;
using Lanlavik.Windows.Lookups.Internal.Events.Providers;
using Lanlavik.Windows.Lookups.Internal.LookupKinds;
using Lanlavik.Windows.Lookups.Managers;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonne dont les cellules affichent le texte de la clé liée par <see cref="SelectedKeyBinding"/> et la
    /// saisissent par un <see cref="Lookup"/> du type <see cref="Kind"/>.
    /// </summary>
    [RuntimeNameProperty("Name")]
    public class ExtendedDataGridLookupColumn : Microsoft.Windows.Controls.DataGridBoundColumn, IInternalExtendedDataGridColumn, IExtendedDataGridColumn,
        IExtendedDataGridColumnWithParam, IComponentFunction, ILookupEventsProvider, ILookupManagerProvider
    {
        #region Style

        /// <summary>
        /// Identifie la propriété Style.
        /// </summary>
        public static readonly DependencyProperty StyleProperty =
            DependencyProperty.Register("Style", typeof(Style), typeof(ExtendedDataGridLookupColumn), new PropertyMetadata(null, (d, e) => ExtendedDataGridColumnStyleHelper.AppliquerStyle(d, (Style)e.NewValue)));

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
        /// Shared by every instance of the column; it is built and sealed on the first read of
        /// DefaultEditingElementStyle.
        /// </summary>
        private static Style _defaultEditingElementStyle;
        /// <summary>
        /// Returned as is by Cells; weak references let tracked cells be collected even while the
        /// column is still alive.
        /// </summary>
        private readonly Collection<WeakReference> _cells = new Collection<WeakReference>();
        /// <summary>
        /// Stays null until Manager is read with a non-null Kind; OnKindChanged only updates it
        /// once it exists.
        /// </summary>
        private LookupManagerBase _manager;
        /// <summary>
        /// Backing field of SelectedKeyBinding; its setter may also fill SortMemberPath.
        /// </summary>
        private Binding _selectedKeyBinding;

        #region Dependency properties

        /// <summary>
        /// Internal identifier with a null default; the public ColumnParam accessor reads and
        /// writes it.
        /// </summary>
        internal static readonly DependencyProperty ColumnParamProperty =
            DependencyProperty.Register("ColumnParam", typeof(ExtendedDataGridColumnParam), typeof(ExtendedDataGridLookupColumn), new PropertyMetadata(null));

        /// <summary>Identifie la propriété Kind (type de lookup des cellules).</summary>
        public static readonly DependencyProperty KindProperty =
            DependencyProperty.Register("Kind", typeof(LookupKindBase), typeof(ExtendedDataGridLookupColumn), new FrameworkPropertyMetadata(null, OnKindChanged));

        /// <summary>Identifie la propriété InputMode.</summary>
        public static readonly DependencyProperty InputModeProperty =
            DependencyProperty.Register("InputMode", typeof(LookupInputMode), typeof(ExtendedDataGridLookupColumn), new FrameworkPropertyMetadata(LookupInputMode.Auto));

        /// <summary>Identifie la propriété DisplayMode.</summary>
        public static readonly DependencyProperty DisplayModeProperty =
            DependencyProperty.Register("DisplayMode", typeof(LookupDisplayMode), typeof(ExtendedDataGridLookupColumn), new FrameworkPropertyMetadata(LookupDisplayMode.Default));

        /// <summary>
        /// Defaults to true, so the column takes part in tab navigation unless turned off.
        /// </summary>
        public static readonly DependencyProperty IsColumnTabStopProperty =
            DependencyProperty.Register("IsColumnTabStop", typeof(bool), typeof(ExtendedDataGridLookupColumn), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Defaults to false; the header asterisk depends on IsMarkedAsRequired, not on this flag.
        /// </summary>
        public static readonly DependencyProperty IsRequiredProperty =
            DependencyProperty.Register("IsRequired", typeof(bool), typeof(ExtendedDataGridLookupColumn), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Overriding Header and Visibility metadata for this type routes header changes to
        /// HeaderProperty_Changed and visibility changes to the shared grid handler.
        /// </summary>
        static ExtendedDataGridLookupColumn()
        {
            var type = typeof(ExtendedDataGridLookupColumn);
            ExtendedDataGridHelper.RegisterDependencyProperty(type);
            Microsoft.Windows.Controls.DataGridColumn.HeaderProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(HeaderProperty_Changed));
            Microsoft.Windows.Controls.DataGridColumn.VisibilityProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(ExtendedDataGridUtils.VisibilityPropertyChanged));
        }

        /// <summary>
        /// With IsMarkedAsRequired true, a header "Code" yields ConcatAsterisk("Code"), while a
        /// non-string header object passes through unchanged. The flag is read only when the header
        /// changes, so setting it later does not recompute DisplayHeader here.
        /// </summary>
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
        /// A null Kind is never pushed, so the manager keeps its previous kind; without a manager,
        /// the Manager getter picks up the current Kind on its first read.
        /// </summary>
        private static void OnKindChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var column = (ExtendedDataGridLookupColumn)d;
            var kind = e.NewValue as LookupKindBase;
            if (column._manager != null && kind != null)
            {
                column._manager.Kind = kind;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Obtient le style par défaut du lookup de saisie des cellules.
        /// </summary>
        public static Style DefaultEditingElementStyle
        {
            // Sealing makes the style read-only, so one instance can be applied to every editing
            // Lookup of every column.
            get
            {
                if (_defaultEditingElementStyle == null)
                {
                    var style = new Style(typeof(Lookup));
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
        /// The converter lets Kind be set from a string in XAML.
        /// </summary>
        [TypeConverter(typeof(LookupKindConverter))]
        public LookupKindBase Kind
        {
            get { return (LookupKindBase)GetValue(KindProperty); }
            set { SetValue(KindProperty, value); }
        }

        /// <summary>
        /// Column default is Auto, but GenerateEditingElement forwards it only when set locally on
        /// the column.
        /// </summary>
        public LookupInputMode InputMode
        {
            get { return (LookupInputMode)GetValue(InputModeProperty); }
            set { SetValue(InputModeProperty, value); }
        }

        public LookupDisplayMode DisplayMode
        {
            get { return (LookupDisplayMode)GetValue(DisplayModeProperty); }
            set { SetValue(DisplayModeProperty, value); }
        }

        /// <summary>
        /// Liaison de la clé sélectionnée de la ligne ; elle donne aussi le chemin de tri de la colonne.
        /// </summary>
        public Binding SelectedKeyBinding
        {
            get { return _selectedKeyBinding; }
            // The sort path is taken from the key path only while SortMemberPath is empty.
            // Example: SelectedProperty "Id" gives SortMemberPath "Id" unless a sort path was
            // already given, and replacing the binding later keeps the first path.
            set
            {
                _selectedKeyBinding = value;
                if (value != null && value.Path != null && string.IsNullOrEmpty(SortMemberPath))
                {
                    SortMemberPath = value.Path.Path;
                }
            }
        }

        /// <summary>
        /// Liaison de la sélection des cellules.
        /// </summary>
        public Binding SelectionBinding
        {
            // Same Binding object as SelectedKeyBinding, not a copy.
            get { return SelectedKeyBinding; }
        }

        /// <summary>
        /// Liaison du texte des cellules : la clé convertie en texte par le gestionnaire de la colonne.
        /// </summary>
        public Binding TextBinding
        {
            // Builds a new Binding and converter parameter on each read, so every cell that calls
            // it gets its own parameter object.
            get
            {
                if (SelectedKeyBinding == null)
                {
                    return null;
                }
                // A copy is changed here so that the mode and converter of SelectedKeyBinding
                // itself stay untouched.
                Binding textBinding = BindingHelper.GetCopyBinding(SelectedKeyBinding);
                // Text is display-only; one-way keeps it from ever writing back to the key.
                textBinding.Mode = BindingMode.OneWay;
                MultiValueConverter converter = new MultiValueConverter();
                converter.AddConverter(new ValueToTextConverter());
                if (SelectedKeyBinding.Converter != null)
                {
                    // Le convertisseur de la liaison s'applique d'abord (ordre du dernier au premier).
                    converter.AddConverter(SelectedKeyBinding.Converter);
                }
                textBinding.Converter = converter;
                // Manager is null when Kind is not yet set; GenerateElement later fills
                // UIComponent on this object.
                textBinding.ConverterParameter = new ValueToTextConverterDataObject { Manager = Manager, Column = this };
                return textBinding;
            }
        }

        /// <summary>
        /// Liaison de tri : le texte affiché.
        /// </summary>
        public Binding SortBinding
        {
            // Sorts by the displayed text through a fresh TextBinding, while SortMemberPath stays
            // the key path.
            get { return TextBinding; }
        }

        /// <summary>
        /// The four Cell*Binding properties are set on both the display TextBlock and the editing
        /// Lookup, and skipped when null.
        /// </summary>
        public BindingBase CellForegroundBinding { get; set; }

        public BindingBase CellBackgroundBinding { get; set; }

        public BindingBase CellFontStyleBinding { get; set; }

        public BindingBase CellFontWeightBinding { get; set; }

        public BindingBase CellOverrideRightTypeBinding { get; set; }

        /// <summary>
        /// Position du bouton d'ouverture du lookup de saisie.
        /// </summary>
        public ToggleButtonPosition ToggleButtonPosition { get; set; }

        /// <summary>
        /// Lookup de la cellule en cours de saisie.
        /// </summary>
        public Lookup CurrentEditingLookup { get; private set; }

        /// <summary>
        /// Vrai si le lookup de la cellule en cours de saisie a sa liste ouverte.
        /// </summary>
        public bool HasPopup
        {
            // False whenever no cell is being edited, since CurrentEditingLookup is then null.
            get { return CurrentEditingLookup != null && CurrentEditingLookup.HasPopup; }
        }

        /// <summary>
        /// Gestionnaire de la colonne, créé à la première lecture une fois le type connu.
        /// </summary>
        public LookupManagerBase Manager
        {
            get
            {
                // Reading this before Kind is set returns null and creates nothing.
                if (_manager == null && Kind != null)
                {
                    // DataGridOwner is null until the column belongs to a grid; the manager then
                    // gets a null module and keeps it, being built only once.
                    FrameworkElement owner = base.DataGridOwner;
                    _manager = LookupManagerHelper.GetManager(Kind, owner != null ? LookupManagerHelper.GetEditableModule(owner) : null);
                    // Links the manager back to this column after creation.
                    _manager.SetColumn(this);
                }
                return _manager;
            }
        }

        public ExtendedDataGridColumnParam ColumnParam
        {
            get { return (ExtendedDataGridColumnParam)GetValue(ColumnParamProperty); }
            set { SetValue(ColumnParamProperty, value); }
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
                // A non-Binding value, such as a MultiBinding, makes this return null.
                Binding binding = Binding as Binding;
                return binding != null && binding.Path != null ? binding.Path.Path : null;
            }
            // Example: "Label" becomes new Binding("Label"), while null or "" clears Binding.
            set { Binding = string.IsNullOrEmpty(value) ? null : new Binding(value); }
        }

        /// <summary>
        /// Libellé de la propriété affichée : c'est le libellé long (<see cref="LongHeader"/>) de la colonne.
        /// </summary>
        public string PropertyAccessText
        {
            // Reads and writes the same value as LongHeader; it has no storage of its own.
            get { return LongHeader; }
            set { LongHeader = value; }
        }

        /// <summary>
        /// Nom de remplacement de la propriété affichée (nom donné à la colonne dans les filtres et exports).
        /// </summary>
        public string PropertyAltName { get; set; }

        /// <summary>
        /// Propriété de la ligne qui porte la clé sélectionnée : elle donne la liaison <see cref="SelectedKeyBinding"/>.
        /// </summary>
        public string SelectedProperty
        {
            // Both accessors go through SelectedKeyBinding, so setting a name also fills an empty
            // SortMemberPath.
            get { return SelectedKeyBinding != null && SelectedKeyBinding.Path != null ? SelectedKeyBinding.Path.Path : null; }
            set { SelectedKeyBinding = string.IsNullOrEmpty(value) ? null : new Binding(value); }
        }

        /// <summary>
        /// Nom du contexte de base (source de données) des éléments proposés par la colonne.
        /// </summary>
        public string BaseContextName { get; set; }

        #endregion

        #region Cells

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            // Grid-level cell setup runs before the text block is built.
            ExtendedDataGridUtils.InitializeCellElement(cell, this);

            // The text block gets a 2-unit margin on the left and right.
            var textBlock = new ExtendedTextBlock { Margin = new Thickness(2, 0, 2, 0) };
            ExtendedDataGridUtils.ApplyStyle(this, false, false, textBlock);
            Binding textBinding = TextBinding;
            if (textBinding != null)
            {
                ((ValueToTextConverterDataObject)textBinding.ConverterParameter).UIComponent = textBlock;
                textBlock.SetBinding(TextBlock.TextProperty, textBinding);
            }
            // Set as local bindings, these win over values from the style applied just above.
            SetCellBinding(textBlock, TextBlock.ForegroundProperty, CellForegroundBinding);
            SetCellBinding(textBlock, TextBlock.BackgroundProperty, CellBackgroundBinding);
            SetCellBinding(textBlock, TextBlock.FontStyleProperty, CellFontStyleBinding);
            SetCellBinding(textBlock, TextBlock.FontWeightProperty, CellFontWeightBinding);
            return textBlock;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            // Grid-level setup of the editing cell runs before the Lookup is built.
            ExtendedDataGridUtils.InitializeCellEditingElement(cell);

            var lookup = new Lookup();
            // The default style gives the editing Lookup no border or padding and stretches it
            // vertically to fill the cell.
            ExtendedDataGridUtils.ApplyStyle(this, true, false, lookup, DefaultEditingElementStyle);
            lookup.Kind = Kind;
            lookup.DisplayMode = DisplayMode;
            // Only a locally set InputMode is copied, so an unset column leaves the Lookup with
            // its own default instead of pushing Auto.
            if (ReadLocalValue(InputModeProperty) != DependencyProperty.UnsetValue)
            {
                lookup.InputMode = InputMode;
            }
            if (SelectedKeyBinding != null)
            {
                // Every editing Lookup shares the column's SelectedKeyBinding object, so all of
                // them target the same key path.
                lookup.SetBinding(Lookup.SelectedKeyProperty, SelectedKeyBinding);
            }
            SetCellBinding(lookup, Control.ForegroundProperty, CellForegroundBinding);
            SetCellBinding(lookup, Control.BackgroundProperty, CellBackgroundBinding);
            SetCellBinding(lookup, Control.FontStyleProperty, CellFontStyleBinding);
            SetCellBinding(lookup, Control.FontWeightProperty, CellFontWeightBinding);
            // Recording the lookup here lets HasPopup answer as soon as the element exists.
            CurrentEditingLookup = lookup;
            return lookup;
        }

        /// <summary>
        /// Focusing and selecting all text lets typing replace the current key text. The returned
        /// SelectedKey is what the grid passes back to CancelCellEdit as the unedited value, and a
        /// non-Lookup element gives null.
        /// </summary>
        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            Lookup lookup = editingElement as Lookup;
            if (lookup != null)
            {
                CurrentEditingLookup = lookup;
                lookup.Focus();
                if (lookup.InternalTextBox != null)
                {
                    lookup.InternalTextBox.SelectAll();
                }
                return lookup.SelectedKey;
            }
            return null;
        }

        protected override bool CommitCellEdit(FrameworkElement editingElement)
        {
            try
            {
                // The source is written only when the shared helper says the binding needs it;
                // otherwise the commit succeeds without writing.
                if (ExtendedDataGridUtils.NeedUpdateBindingExpression(editingElement))
                {
                    Lookup lookup = editingElement as Lookup;
                    if (lookup != null)
                    {
                        BindingExpression bindingExpression = BindingOperations.GetBindingExpression(lookup, Lookup.SelectedKeyProperty);
                        if (bindingExpression != null)
                        {
                            bindingExpression.UpdateSource();
                            // A validation error after the source update makes the commit fail.
                            return !bindingExpression.HasError;
                        }
                    }
                }
                return true;
            }
            finally
            {
                // Runs on success, failure or exception, so no lookup is still tracked once a
                // commit attempt ends.
                CurrentEditingLookup = null;
            }
        }

        protected override void CancelCellEdit(FrameworkElement editingElement, object uneditedValue)
        {
            // Cleared before the base class restores the unedited value.
            CurrentEditingLookup = null;
            base.CancelCellEdit(editingElement, uneditedValue);
        }

        /// <summary>
        /// Contenu copié d'une cellule : le texte de la clé.
        /// </summary>
        public override object OnCopyingCellClipboardContent(object item)
        {
            // Without SelectedKeyBinding the base content is copied, otherwise the key is
            // evaluated against the item and turned into its displayed text.
            Binding textBinding = TextBinding;
            if (textBinding == null)
            {
                return base.OnCopyingCellClipboardContent(item);
            }
            return BindingValue(item, textBinding);
        }

        /// <summary>
        /// A null binding is skipped, so the property keeps its style or default value.
        /// </summary>
        private static void SetCellBinding(FrameworkElement element, DependencyProperty property, BindingBase binding)
        {
            if (binding != null)
            {
                element.SetBinding(property, binding);
            }
        }

        #endregion

        #region IExtendedDataGridColumnWithParam Members

        public void InitializeColumnParam()
        {
            // Same work as UpdateColumnParam.
            UpdateColumnParam();
        }

        /// <summary>
        /// Recalcule le paramétrage de la colonne (filtre, tri) à partir du chemin de la clé.
        /// </summary>
        public void UpdateColumnParam()
        {
            // Passes the key path, or null when there is no key binding or path.
            ExtendedDataGridColumnParam.ValueColumnParam(this, SelectedKeyBinding != null && SelectedKeyBinding.Path != null ? SelectedKeyBinding.Path.Path : null);
        }

        /// <summary>
        /// Converts originalValue with the converter chain directly, without evaluating the
        /// binding, so no UIComponent is set on the parameter. With no SelectedKeyBinding, 42 gives
        /// "42" and null gives "".
        /// </summary>
        public string GetVisualValue(object dataItem, object originalValue)
        {
            Binding textBinding = TextBinding;
            if (textBinding == null)
            {
                return originalValue != null ? originalValue.ToString() : string.Empty;
            }
            object text = textBinding.Converter.Convert(originalValue, typeof(string), textBinding.ConverterParameter, System.Globalization.CultureInfo.CurrentCulture);
            return text != null ? text.ToString() : string.Empty;
        }

        #endregion

        #region ILookupManagerProvider, ILookupEventsProvider

        /// <summary>
        /// Exposes the same lazily built Manager as the public property.
        /// </summary>
        LookupManagerBase ILookupManagerProvider.Manager
        {
            get { return Manager; }
        }

        /// <summary>
        /// Reading Manager here may create the manager first.
        /// </summary>
        void ILookupEventsProvider.RegisterEvents(Type lookupModuleType, ILookupEventsManager events)
        {
            ((ILookupEventsProvider)Manager).RegisterEvents(lookupModuleType, events);
        }

        void ILookupEventsProvider.UnregisterEvents(Type lookupModuleType)
        {
            ((ILookupEventsProvider)Manager).UnregisterEvents(lookupModuleType);
        }

        ILookupEventsManager ILookupEventsProvider.GetEvents(Type lookupModuleType)
        {
            return ((ILookupEventsProvider)Manager).GetEvents(lookupModuleType);
        }

        #endregion

        #region IComponentFunction Members

        /// <summary>
        /// Maps straight onto DataGridColumn.Visibility, so the overridden visibility handler still
        /// runs.
        /// </summary>
        Visibility IComponentFunction.Visibility
        {
            get { return Visibility; }
            set { Visibility = value; }
        }

        void IComponentFunction.SetDefaultState()
        {
            // Default rights state is applied by the shared grid helper.
            ExtendedDataGridUtils.SetDefaultStateRight(this);
        }

        void IComponentFunction.UpdatedVisualRights(RightType rightType)
        {
            ExtendedDataGridUtils.UpdatedVisualRights(this, rightType);
        }

        #endregion

        #region IExtendedDataGridColumn Members

        /// <summary>
        /// Handlers are reachable only through the internal interface, which stores them in the
        /// private event below.
        /// </summary>
        event EventHandler<ColumnVisibilityChangedEventArgs> IInternalExtendedDataGridColumn.VisibilityChanged
        {
            add { VisibilityChanged += value; }
            remove { VisibilityChanged -= value; }
        }

        private event EventHandler<ColumnVisibilityChangedEventArgs> VisibilityChanged;

        /// <summary>
        /// No handlers means nothing happens; the event args carry no data.
        /// </summary>
        void IInternalExtendedDataGridColumn.OnVisibilityChanged()
        {
            if (VisibilityChanged != null)
            {
                VisibilityChanged(this, new ColumnVisibilityChangedEventArgs());
            }
        }

        /// <summary>
        /// Editing is refused while Kind is null, since the editing Lookup needs a kind.
        /// </summary>
        public bool AuthorizesBeginEdit()
        {
            return Kind != null;
        }

        public bool IsColumnTabStop
        {
            get { return (bool)GetValue(IsColumnTabStopProperty); }
            set { SetValue(IsColumnTabStopProperty, value); }
        }

        public bool IsRequired
        {
            get { return (bool)GetValue(IsRequiredProperty); }
            set { SetValue(IsRequiredProperty, value); }
        }

        public bool CanUserDisplay
        {
            get { return (bool)GetValue(ExtendedDataGridHelper.CanUserDisplayProperty); }
            set { SetValue(ExtendedDataGridHelper.CanUserDisplayProperty, value); }
        }

        public bool CanCopyClipboard
        {
            get { return (bool)GetValue(ExtendedDataGridHelper.CanCopyClipboardProperty); }
            set { SetValue(ExtendedDataGridHelper.CanCopyClipboardProperty, value); }
        }

        public bool CanUserGroup
        {
            get { return (bool)GetValue(ExtendedDataGridHelper.CanUserGroupProperty); }
            set { SetValue(ExtendedDataGridHelper.CanUserGroupProperty, value); }
        }

        /// <summary>
        /// Stored through the grid helper; RuntimeNameProperty("Name") makes x:Name in XAML set
        /// this property.
        /// </summary>
        public string Name
        {
            get { return ExtendedDataGridHelper.GetName(this); }
            set { ExtendedDataGridHelper.SetName(this, value); }
        }

        public string LongHeader
        {
            get { return (string)GetValue(ExtendedDataGridHelper.LongHeaderProperty); }
            set { SetValue(ExtendedDataGridHelper.LongHeaderProperty, value); }
        }

        public object ToolTip
        {
            get { return ToolTipService.GetToolTip(this); }
            set { ToolTipService.SetToolTip(this, value); }
        }

        public bool IsFrozenReadOnly
        {
            get { return (bool)GetValue(ExtendedDataGridHelper.IsFrozenReadOnlyProperty); }
            set { SetValue(ExtendedDataGridHelper.IsFrozenReadOnlyProperty, value); }
        }

        public bool IsMarkedAsRequired
        {
            get { return (bool)GetValue(ExtendedDataGridHelper.IsMarkedAsRequiredProperty); }
            set { SetValue(ExtendedDataGridHelper.IsMarkedAsRequiredProperty, value); }
        }

        public object DisplayHeader
        {
            get { return GetValue(ExtendedDataGridHelper.DisplayHeaderProperty); }
            set { SetValue(ExtendedDataGridHelper.DisplayHeaderProperty, value); }
        }

        public object ClipboardHeaderContent
        {
            get { return GetValue(ExtendedDataGridHelper.ClipboardHeaderContentProperty); }
            set { SetValue(ExtendedDataGridHelper.ClipboardHeaderContentProperty, value); }
        }

        /// <summary>
        /// Returns the live collection, so callers add and remove entries directly.
        /// </summary>
        public Collection<WeakReference> Cells
        {
            get { return _cells; }
        }

        /// <summary>
        /// Maps the interface member onto the base CanUserSort.
        /// </summary>
        bool IExtendedDataGridColumn.CanUserSort
        {
            get { return CanUserSort; }
            set { CanUserSort = value; }
        }

        #endregion
    }
}
